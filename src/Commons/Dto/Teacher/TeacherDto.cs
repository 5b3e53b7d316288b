/*
 * Request and response bodies for the teacher endpoints; the profile type serves both reading and
 * updating.
 */
namespace QuaviVan.Commons.Dto.Teacher
{
    /// <summary>
    /// 老师资料
    /// </summary>
    public class TeacherProfileDto
    {
        public string UserTrueName { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? Gender { get; set; }
        public string HeadImageUrl { get; set; }
        public decimal? Height { get; set; }
        public decimal? Weight { get; set; }
    }

    /// <summary>
    /// 修改老师密码
    /// </summary>
    public class ModifyTeacherPwdDto
    {
        public string OldPwd { get; set; }
        /// <summary>
        /// Must equal ConfirmPwd, or the change is refused with a 400.
        /// </summary>
        public string NewrPwd { get; set; }
        public string ConfirmPwd { get; set; }
    }
}
