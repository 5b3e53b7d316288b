/*
 * Maps a school class to the S_Class table with EF Core, storing its school code, grade Id and
 * grade name alongside the class name; the grade is kept as a plain Id and name, with no
 * navigation property to follow.
 */
using QuaviVan.Api.Entitys;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// 班级
    /// </summary>
    [TableAttribute("S_Class")]
    public class S_Class : EntityBase
    {
        /// <summary>
        /// Identity key: the database assigns the value on insert, so a new instance should leave
        /// it at 0.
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
        /// 年级Id
        /// </summary>
        [Display(Name = "年级Id")]
        [Comment("年级Id")]
        [Column(TypeName = "int")]
        public int GradeId { get; set; }
        /// <summary>
        /// 年级名称
        /// </summary>
        [Display(Name = "年级名称")]
        [Comment("年级名称")]
        [Column(TypeName = "nvarchar(100)")]
        public string GradeName { get; set; }

        /// <summary>
        ///  班级名称
        /// </summary>
        [Display(Name = "班级名称")]
        [Comment("班级名称")]
        [Column(TypeName = "nvarchar(100)")]
        public string ClassName { get; set; }


    }
}
