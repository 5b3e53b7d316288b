using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaviVan.Api.Entitys;
using Microsoft.EntityFrameworkCore;
namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// S_SubmittedAssignments
    /// </summary>
    [Table("S_SubmittedAssignments")]
    public class S_SubmittedAssignments
    {
        #region 属性

        /// <summary>
        /// 主键Id
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key, Display(Description = "主键Id"), Comment("Id")]
        public int Id { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "学校编号")]
        [Comment("学校编号")]
        public string? SchoolCode { get; set; }

        /// <summary>
        /// 作业Id
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "作业Id")]
        [Comment("作业Id")]
        public int HomeWorkId { get; set; }

        /// <summary>
        /// 学生学号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "学生学号")]
        [Comment("学生学号")]
        public string? StudentNo { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "文件类型")]
        [Comment("文件类型")]
        public int FileType { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "文件大小")]
        [Comment("文件大小")]
        public int? FileSize { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [Column(TypeName = "nvarchar(200)"), Display(Name = "文件名称")]
        [Comment("文件名称")]
        public string? FileName { get; set; }

        /// <summary>
        /// 文件地址
        /// </summary>
        [Column(TypeName = "nvarchar(2000)"), Display(Name = "文件地址")]
        [Comment("文件地址")]
        public string? FilePath { get; set; }
        #endregion 属性
    }
}
