using Microsoft.EntityFrameworkCore;
using QuaviVan.Api.Entitys;
using QuaviVan.Api.SmartSportsEntitys;

namespace QuaviVan.Context
{
    /// <summary>
    ///上下文SmartSports
    /// </summary>
    public class SmartSportsContext : DbContext
    {
        /// <summary>
        /// Options come from dependency injection and are typed to this context, so its connection
        /// is configured apart from UserContext. Login reads Teacher and Student here to check
        /// credentials and status, but new accounts are written to UserContext.
        /// </summary>
        public SmartSportsContext(DbContextOptions<SmartSportsContext> options) : base(options)
        {

        }

         /// <summary>
        /// 班级信息表
        /// </summary>
        public DbSet<S_Class> Class { get; set; }

         /// <summary>
        /// 负责班级的老师表
        /// </summary>
        public DbSet<S_ClassAssocTeacher> ClassAssocTeacher { get; set; }

         /// <summary>
        /// 作业统计表（暂未使用）
        /// </summary>
        public DbSet<S_HomeWork> HomeWork { get; set; }

         /// <summary>
        /// 作业完成信息表
        /// </summary>
        public DbSet<S_HomeWorkStudents> HomeWorkStudents { get; set; }

         /// <summary>
        /// 学生资料表
        /// </summary>
        public DbSet<S_Student> Student { get; set; }

         /// <summary>
        /// 作业提交明细表
        /// </summary>
        public DbSet<S_SubmittedAssignments> SubmittedAssignments { get; set; }

         /// <summary>
        /// 教师资料表
        /// </summary>
        public DbSet<S_Teacher> Teacher { get; set; }

         /// <summary>
        /// 教师账户表
        /// </summary>
        public DbSet<Sys_User> Sys_User { get; set; }

    }
}
