/*
 * One student in a class list, as returned by the class lookup.
 */
namespace QuaviVan.Commons.Dto.School
{
    /// <summary>
    /// 班级学生
    /// </summary>
    public class StudentListDto
    {
        public string StudentNo { get; set; }
        public string StudentName { get; set; }
        public int Sex { get; set; }
        public string Photo { get; set; }
    }
}
