/*
 * Holds a homework assignment set for a school, with its name, text, type, status, student scope
 * and the time window from StartTime to EndTime. Teacher, grade and class are stored both as Ids
 * and as copied names, plus the teacher's phone number, so a listing needs no join, but nothing in
 * the entity keeps those copies in step with their source records. Unlike S_Class, it does not
 * derive from EntityBase and carries no audit columns. Each assignment owns S_HomeWorkStudents
 * rows through HomeWorkStudents, which pairs with the HomeWork reference on that class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// 教学作业
    /// </summary>
    [TableAttribute("S_HomeWork")]
    public class S_HomeWork
    {
        /// <summary>
        /// Identity key generated by the database; the per-student rows refer back to it through
        /// the one-to-many relationship declared below.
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
        /// 作业名称
        /// </summary>
        [Display(Name = "作业名称")]
        [Comment("作业名称")]
        [Column(TypeName = "nvarchar(200)")]
        public string WorkName { get; set; }
        /// <summary>
        /// 作业内容
        /// </summary>
        [Display(Name = "作业内容")]
        [Comment("作业内容")]
        [Column(TypeName = "longtext")]
        public string WorkText { get; set; }
        /// <summary>
        /// 作业类型
        /// </summary>
        [Display(Name = "作业类型")]
        [Comment("作业类型")]
        [Column(TypeName = "int")]
        public int WorkType { get; set; }
        /// <summary>
        /// 作业状态
        /// </summary>
        [Display(Name = "作业状态")]
        [Comment("作业状态")]
        [Column(TypeName = "int")]
        public int WorkStatus { get; set; }
        /// <summary>
        /// 学生范围
        /// </summary>
        [Display(Name = "学生范围")]
        [Comment("学生范围")]
        [Column(TypeName = "int")]
        public int StudentScope { get; set; }
        /// <summary>
        /// 老师Id
        /// </summary>
        [Display(Name = "老师Id")]
        [Comment("老师Id")]
        [Column(TypeName = "int")]
        public int TeacherId { get; set; }
        /// <summary>
        /// 老师名称
        /// </summary>
        [Display(Name = "老师名称")]
        [Comment("老师名称")]
        [Column(TypeName = "nvarchar(100)")]
        public string TeacherName { get; set; }
        /// <summary>
        /// 老师手机号
        /// </summary>
        [Display(Name = "老师手机号")]
        [Comment("老师手机号")]
        [Column(TypeName = "nvarchar(100)")]
        public string TeacherPhoneNo { get; set; }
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
        /// 班级Id
        /// </summary>
        [Display(Name = "班级Id")]
        [Comment("班级Id")]
        [Column(TypeName = "int")]
        public int ClassId { get; set; }
        /// <summary>
        /// 班级名称
        /// </summary>
        [Display(Name = "班级名称")]
        [Comment("班级名称")]
        [Column(TypeName = "nvarchar(100)")]
        public string ClassName { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [Display(Name = "开始时间")]
        [Comment("开始时间")]
        [Column(TypeName = "datetime")]
        [Editable(true)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Display(Name = "结束时间")]
        [Comment("结束时间")]
        [Column(TypeName = "datetime")]
        [Editable(true)]
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Collection side of a one-to-many with S_HomeWorkStudents.HomeWork. S_HomeWorkStudents
        /// declares no foreign key property, so EF Core by convention adds a shadow HomeWorkId
        /// column to that table. The list is not initialized here: it is null on a new object, and
        /// on a query result unless the student rows are loaded, for example with Include, or are
        /// already tracked.
        /// </summary>
        public  List<S_HomeWorkStudents> HomeWorkStudents { get; set; } 
    }
}
