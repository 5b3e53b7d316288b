using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaviVan.Api.Entitys;
using Microsoft.EntityFrameworkCore;
namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// S_Student
    /// </summary>
    [Table("S_Student")]
    public class S_Student : EntityBase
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
        /// 班级Id
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "班级Id")]
        [Comment("班级Id")]
        public int ClassId { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "班级名称")]
        [Comment("班级名称")]
        public string? ClassName { get; set; }

        /// <summary>
        /// 学生学号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "学生学号")]
        [Comment("学生学号")]
        public string? StudentNo { get; set; }

        /// <summary>
        /// 学籍号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "学籍号")]
        [Comment("学籍号")]
        public string? SchoolRollNo { get; set; }

        /// <summary>
        /// 地方学籍号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "地方学籍号")]
        [Comment("地方学籍号")]
        public string? PlaceSchoolRollNo { get; set; }

        /// <summary>
        /// 心率设备正面编号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "心率设备正面编号")]
        [Comment("心率设备正面编号")]
        public string? HeartRateFrontNo { get; set; }

        /// <summary>
        /// 心率设备ID
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "心率设备ID")]
        [Comment("心率设备ID")]
        public string? HeartRateId { get; set; }

        /// <summary>
        /// 心率设备二维码编号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "心率设备二维码编号")]
        [Comment("心率设备二维码编号")]
        public string? HeartRateQRCode { get; set; }

        /// <summary>
        /// 跳绳编号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "跳绳编号")]
        [Comment("跳绳编号")]
        public string? RopeSkipQRCode { get; set; }

        /// <summary>
        /// 跳绳二维码编号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "跳绳二维码编号")]
        [Comment("跳绳二维码编号")]
        public string? RopeSkipNo { get; set; }

        /// <summary>
        /// 中长跑芯片编号
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "中长跑芯片编号")]
        [Comment("中长跑芯片编号")]
        public string? RunChipNo { get; set; }

        /// <summary>
        /// 训练时长
        /// </summary>
        [Column(TypeName = "float"), Display(Name = "训练时长")]
        [Comment("训练时长")]
        public float? TotalTrainTime { get; set; }

        /// <summary>
        /// 训练次数
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "训练次数")]
        [Comment("训练次数")]
        public int? TotalTrainNumber { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        [Column(TypeName = "nvarchar(50)"), Display(Name = "身份证")]
        [Comment("身份证")]
        public string? IDCard { get; set; }

        /// <summary>
        /// 学生名族
        /// </summary>
        [Column(TypeName = "nvarchar(50)"), Display(Name = "学生名族")]
        [Comment("学生名族")]
        public string? StudentNation { get; set; }

        /// <summary>
        /// 学生名称
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "学生名称")]
        [Comment("学生名称")]
        public string? StudentName { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "年龄")]
        [Comment("年龄")]
        public int Age { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "性别")]
        [Comment("性别")]
        public int Sex { get; set; }

        /// <summary>
        /// 学生照片
        /// </summary>
        [Column(TypeName = "nvarchar(2000)"), Display(Name = "学生照片")]
        [Comment("学生照片")]
        public string? Photo { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [Column(TypeName = "nvarchar(20)"), Display(Name = "民族")]
        [Comment("民族")]
        public string? Nation { get; set; }

        /// <summary>
        /// 家庭住址
        /// </summary>
        [Column(TypeName = "nvarchar(200)"), Display(Name = "家庭住址")]
        [Comment("家庭住址")]
        public string? HomeAddress { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "状态")]
        [Comment("状态")]
        public int StudentStatus { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        [Column(TypeName = "datetime"), Display(Name = "出生日期")]
        [Comment("出生日期")]
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// 家长姓名
        /// </summary>
        [Column(TypeName = "nvarchar(20)"), Display(Name = "家长姓名")]
        [Comment("家长姓名")]
        public string? ParentName { get; set; }

        /// <summary>
        /// 家长联系方式
        /// </summary>
        [Column(TypeName = "nvarchar(20)"), Display(Name = "家长联系方式")]
        [Comment("家长联系方式")]
        public string? ParentPhoneNo { get; set; }
        /// <summary>
        /// 小程序密码
        /// </summary>
        [Column(TypeName = "nvarchar(100)"), Display(Name = "小程序密码")]
        [Comment("小程序密码")]
        public string? AppletPwd { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(TypeName = "text"), Display(Name = "备注")]
        [Comment("备注")]
        public string? Remarks { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "创建人")]
        [Comment("创建人")]
        public int Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Column(TypeName = "datetime"), Editable(true), Display(Name = "创建时间")]
        [Comment("创建时间")]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [Column(TypeName = "int"), Display(Name = "修改人")]
        [Comment("修改人")]
        public int Modifier { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [Column(TypeName = "datetime"), Display(Name = "修改时间")]
        [Comment("修改时间")]
        public DateTime? ModifyDate { get; set; }
        #endregion 属性
    }
}
