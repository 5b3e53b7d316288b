using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaviVan.Api.Entitys;
using Microsoft.EntityFrameworkCore;

namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// S_Teacher
    /// </summary>
    [Table("S_Teacher")]
    public class S_Teacher : EntityBase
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
        /// 教师名称
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "教师名称")]
        [Comment("教师名称")]
        public string? TeacherName { get; set; }

        /// <summary>
        /// 教师年龄
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "教师年龄")]
        [Comment("教师年龄")]
        public int Age { get; set; }

        /// <summary>
        /// 教师性别
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "教师性别")]
        [Comment("教师性别")]
        public int Sex { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "状态")]
        [Comment("状态")]
        public int TeacherStatus { get; set; }

        /// <summary>
        /// 老师照片
        /// </summary>
        [Column(TypeName = "nvarchar(2000)"), Display(Name = "老师照片")]
        [Comment("老师照片")]
        public string? TeacherPhoto { get; set; }

        /// <summary>
        /// 入职日期
        /// </summary>
        [Column(TypeName = "datetime"), Display(Name = "入职日期")]
        [Comment("入职日期")]
        public DateTime InductionDate { get; set; }

        /// <summary>
        /// 老师联系方式
        /// </summary>
        [Column(TypeName = "nvarchar(20)"), Display(Name = "老师联系方式")]
        [Comment("老师联系方式")]
        public string? TeacherPhoneNo { get; set; }

        /// <summary>
        /// 老师学科
        /// </summary>
        [Column(TypeName = "nvarchar(20)"), Display(Name = "老师学科")]
        [Comment("老师学科")]
        public string? Ology { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(TypeName = "text"), Display(Name = "备注")]
        [Comment("备注")]
        public string? Remarks { get; set; }

        /// <summary>
        /// 授课次数
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "授课次数")]
        [Comment("授课次数")]
        public int? AccumulatedTeachingTimes { get; set; }

        /// <summary>
        /// 小程序密码
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "小程序密码")]
        [Comment("小程序密码")]
        public string? AppletPwd { get; set; }
        #endregion 属性
    }
}
