/*
 * Defines the TestTable entity, which data annotations map to a table with an identity key and two
 * nvarchar(100) text columns. It also defines JsonDeta, a plain shape that holds its times as
 * strings and carries three double values.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaviVan.Entitys
{

    /// <summary>
    /// 
    /// 测试数据交互表
    /// 
    /// </summary>
    [Table("TestTable")]
    public class TestTable
    {
        [Key]
        [Display(Description = "主键Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Comment("Id")]
        public int Id { get; set; }

        [Display(Name = "Name")]
        [Column(TypeName = "nvarchar(100)")]
        [Comment("Name")]
        public string Name { get; set; }

        /// <summary>
        /// The column type caps this at 100 characters, so any JSON text stored here must fit that
        /// length.
        /// </summary>
        [Display(Name = "Json")]
        [Column(TypeName = "nvarchar(100)")]
        [Comment("Json")]
        public string Json { get; set; }
    }


    public class JsonDeta
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CreateTime { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public double Value3 { get; set; }
        public string Remark { get; set; }
    }



}
