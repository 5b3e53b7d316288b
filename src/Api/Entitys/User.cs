using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace QuaviVan.Api.Entitys
{
    /// <summary>
    /// 小程序用户表
    /// </summary>
    [TableAttribute("User")]
    public class User
    {
        /// <summary>
        /// User_Id
        /// </summary>
        [Key]
        [Display(Name = "User_Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(TypeName = "int")]
        public int User_Id { get; set; }
        /// <summary>
        /// 帐号
        /// </summary>
        [Display(Name = "帐号")]
        [MaxLength(100)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(100)")]
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        [Display(Name = "密码")]
        [JsonIgnore]
        [MaxLength(200)]
        [Column(TypeName = "nvarchar(200)")]
        public string UserPwd { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [Display(Name = "姓名")]
        [MaxLength(100)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(100)")]
        public string UserTrueName { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [Display(Name = "手机号")]
        [MaxLength(20)]
        [Column(TypeName = "nvarchar(20)")]
        public string PhoneNo { get; set; }
        /// <summary>
        /// 角色
        /// </summary>
        [Display(Name = "角色")]
        [Editable(true)]
        [Column(TypeName = "int")]
        public int Role_Id { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        [Display(Name = "角色名称")]
        [MaxLength(200)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(200)")]
        public string RoleName { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        [Display(Name = "头像")]
        [MaxLength(2000)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(2000)")]
        public string HeadImageUrl { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [Display(Name = "地址")]
        [MaxLength(200)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(200)")]
        public string Address { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        [Display(Name = "性别")]
        [Editable(true)]
        [Column(TypeName = "int")]
        public int? Gender { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        [Display(Name = "Email")]
        [MaxLength(100)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(100)")]
        public string Email { get; set; }
        /// <summary>
        /// 学校编号
        /// </summary>
        [Display(Name = "学校编号")]
        [MaxLength(100)]
        [Editable(true)]
        [Column(TypeName = "nvarchar(100)")]
        public string SchoolCode { get; set; }
        /// <summary>
        /// 是否可用
        /// </summary>
        [Display(Name = "是否可用")]
        [Editable(true)]
        [Column(TypeName = "tinyint(1)")]
        public bool Enable { get; set; }
        /// <summary>
        /// 关联账户Id
        /// </summary>
        [Display(Name = "关联账户Id")]
        [Column(TypeName = "char(36)")]
        public Guid RelevanceId { get; set; }
        /// <summary>
        /// 微信OpenID
        /// </summary>
        [Display(Name = "微信OpenID")]
        [MaxLength(100)]
        [Column(TypeName = "nvarchar(100)")]
        public string wx_OpenID { get; set; }
        /// <summary>
        /// 微信UnionID
        /// </summary>
        [Display(Name = "微信UnionID")]
        [MaxLength(100)]
        [Column(TypeName = "nvarchar(100)")]
        public string wx_UnionID { get; set; }
        /// <summary>
        /// 微信昵称
        /// </summary>
        [Display(Name = "微信昵称")]
        [MaxLength(100)]
        [Column(TypeName = "nvarchar(100)")]
        public string wx_NickName { get; set; }
        /// <summary>
        /// 微信头像
        /// </summary>
        [Display(Name = "微信头像")]
        [MaxLength(2000)]
        [Column(TypeName = "nvarchar(2000)")]
        public string wx_HeadImgUrl { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        [Display(Name = "出生日期")]
        [Editable(true)]
        [Column(TypeName = "datetime")]
        public DateTime? BirthDate { get; set; }
        /// <summary>
        /// 身高
        /// </summary>
        [Display(Name = "身高")]
        [Editable(true)]
        [Column(TypeName = "decimal(18,2)")]
        public decimal? Height { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        [Display(Name = "体重")]
        [Editable(true)]
        [Column(TypeName = "decimal(18,2)")]
        public decimal? Weight { get; set; }
        /// <summary>
        /// 注册时间
        /// </summary>
        [Display(Name = "注册时间")]
        [Column(TypeName = "datetime")]
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [Display(Name = "修改时间")]
        [Column(TypeName = "datetime")]
        public DateTime? ModifyDate { get; set; }
    }
}
