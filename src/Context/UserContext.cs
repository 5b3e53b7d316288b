/*
 * Entity Framework Core context exposing the TestTable and User sets, configured only by the
 * options its constructor passes on to DbContext.
 */
using Microsoft.EntityFrameworkCore;
using QuaviVan.Api.Entitys;
using QuaviVan.Entitys;

namespace QuaviVan.Context
{
    /// <summary>
    ///上下文
    /// </summary>
    public class UserContext : DbContext
    {
        public UserContext(DbContextOptions<UserContext> options) : base(options)
        {

        }


        #region 小程序实体

        public DbSet<TestTable> TestTable { get; set; }

        public DbSet<User> Users { get; set; }

        #endregion
    }
}
