/*
 * Links one student to one homework assignment, copying the student's school code, number, name,
 * sex and photo into the row and keeping that student's own work status apart from the
 * assignment's WorkStatus.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// 教学作业关联学生
    /// </summary>
    [TableAttribute("S_HomeWorkStudents")]
    public class S_HomeWorkStudents
    {

        /// <summary>
        /// Database-generated identity key for the per-student row; each student of an assignment
        /// gets a separate row.
        /// </summary>
        [Key]
        [Display(Description = "主键Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Comment("Id")]
        public int Id { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        [Display(Name = "学校编号")]
        [Comment("学校编号")]
        [Column(TypeName = "nvarchar(100)")]
        public string SchoolCode { get; set; }
        /// <summary>
        /// 学生学号
        /// </summary>
        [Display(Name = "学生学号")]
        [Comment("学生学号")]
        [Column(TypeName = "nvarchar(100)")]
        public string StudentNo { get; set; }
        /// <summary>
        /// 学生名称
        /// </summary>
        [Display(Name = "学生名称")]
        [Comment("学生名称")]
        [Column(TypeName = "nvarchar(100)")]
        public string StudentName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        [Display(Name = "性别")]
        [Comment("性别")]
        [Column(TypeName = "int")]
        public int Sex { get; set; }
        /// <summary>
        /// 学生照片
        /// </summary>
        [Display(Name = "学生照片")]
        [Comment("学生照片")]
        [Column(TypeName = "nvarchar(2000)")]
        public string Photo { get; set; }
        /// <summary>
        /// 学生作业状态
        /// </summary>
        [Display(Name = "学生作业状态")]
        [Comment("学生作业状态")]
        [Column(TypeName = "int")]
        public int WorkStatus { get; set; }
       
        /// <summary>
        /// Reference side of the one-to-many with S_HomeWork.HomeWorkStudents. The foreign key
        /// behind it is a shadow property, so setting this reference, or adding the row to the
        /// parent's list, is how the link gets saved.
        /// </summary>
        public S_HomeWork HomeWork { get; set; }
    }
}
