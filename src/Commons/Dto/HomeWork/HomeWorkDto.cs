/*
 * Data shapes for adding homework and for listing a teacher's homework records, passed between the
 * homework controller and its service.
 */
namespace QuaviVan.Commons.Dto.HomeWork
{
    /// <summary>
    /// 新增作业,学校编号、老师手机号和作业状态由服务填写
    /// </summary>
    public class AddHomeWorkDto
    {
        public string WorkName { get; set; }
        public string WorkText { get; set; }
        public int WorkType { get; set; }
        public int StudentScope { get; set; }
        public int TeacherId { get; set; }
        public string TeacherName { get; set; }
        public int GradeId { get; set; }
        public string GradeName { get; set; }
        public int ClassId { get; set; }
        public string ClassName { get; set; }
        /// <summary>
        /// Non-nullable, so a request that leaves out a time binds to DateTime.MinValue.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    /// <summary>
    /// 作业记录
    /// </summary>
    public class HomeWorkRecordDto
    {
        public int Id { get; set; }
        public string WorkName { get; set; }
        /// <summary>
        /// A freshly added homework reads back with status 1 in the tests.
        /// </summary>
        public int WorkStatus { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
