namespace QuaviVan.Commons.Enums
{
    /// <summary>
    /// 登录相关枚举
    /// </summary>
    public class LoginEnum
    {
        /// <summary>
        /// 用户状态
        /// </summary>
        public enum UserStatus
        {
            Enable = 1
        }

        /// <summary>
        /// 小程序用户角色
        /// </summary>
        public enum WxUserRole
        {
            User = 1,
            Teacher = 2,
            Parent = 3
        }
    }
}
