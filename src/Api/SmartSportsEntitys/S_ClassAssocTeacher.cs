/*
 * Records which teacher is assigned to which class, one row per pairing, plus who created and last
 * changed the row and when. The class and teacher are held only as int Ids without navigation
 * properties, so reaching either one means a separate lookup by Id.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using QuaviVan.Api.Entitys;

namespace QuaviVan.Api.SmartSportsEntitys
{
    /// <summary>
    /// 班级管理老师
    /// </summary>
    [TableAttribute("S_ClassAssocTeacher")]
    public class S_ClassAssocTeacher : EntityBase
    {
        /// <summary>
        /// Database-generated identity key. Creator and Modifier below are non-nullable ints and
        /// stay 0 unless set, while the two dates are nullable and stay null until assigned.
        /// </summary>
        [Key]
        [Display(Description = "主键Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Comment("Id")]
        public int Id { get; set; }

        /// <summary>
        /// 班级Id
        /// </summary>
        [Display(Name = "班级Id")]
        [Comment("班级Id")]
        [Column(TypeName = "int")]
        public int ClassId { get; set; }
        /// <summary>
        /// 老师Id
        /// </summary>
        [Display(Name = "老师Id")]
        [Comment("老师Id")]
        [Column(TypeName = "int")]
        public int TeacherId { get; set; }

        /// <summary>
        /// CreateID
        /// </summary>
        [Display(Name = "创建人")]
        [Comment("创建人")]
        [Column(TypeName = "int")]
        public int Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Display(Name = "创建时间")]
        [Comment("创建时间")]
        [Column(TypeName = "datetime")]
        [Editable(true)]
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// ModifyID
        /// </summary>
        [Display(Name = "修改人")]
        [Comment("修改人")]
        [Column(TypeName = "int")]
        public int Modifier { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [Display(Name = "修改时间")]
        [Comment("修改时间")]
        [Column(TypeName = "datetime")]
        public DateTime? ModifyDate { get; set; }
    }
}
