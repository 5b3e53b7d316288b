/*
 * Request and response shapes for logging in. LoginInfo covers password logins for teachers and
 * parents, WXLoginPo carries the WeChat mini-program payload, and UserInfoDto is what both logins
 * return, token included. RelevanceId links several logins of one person: the tests pass a first
 * login's RelevanceId into a second login, and RelatedAccounts then lists both.
 */
namespace TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService
{
    /// <summary>
    /// 登录参数
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// 角色Id:2老师,3家长
        /// </summary>
        public int RoleId { get; set; }
        /// <summary>
        /// 老师为手机号,家长为学生姓名
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 老师为小程序密码,家长为学生学号
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 关联账户Id
        /// </summary>
        public Guid? RelevanceId { get; set; }
    }

    /// <summary>
    /// 微信小程序登录参数
    /// </summary>
    public class WXLoginPo
    {
        /// <summary>
        /// Single-use login code that is traded at jscode2session for a session key; a second
        /// exchange of the same code fails.
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// Base64 AES-CBC ciphertext of the user JSON, decrypted with the session key and the
        /// base64 16-byte iv.
        /// </summary>
        public string encryptedData { get; set; }
        public string iv { get; set; }
        /// <summary>
        /// rawData followed by the session key, hashed with SHA-1 and written as lowercase hex,
        /// must equal signature, or decryption is never attempted.
        /// </summary>
        public string rawData { get; set; }
        public string signature { get; set; }
        /// <summary>
        /// 关联账户Id
        /// </summary>
        public Guid? RelevanceId { get; set; }
    }

    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class UserInfoDto
    {
        public int User_Id { get; set; }
        public string UserName { get; set; }
        public string UserTrueName { get; set; }
        public string PhoneNo { get; set; }
        public int Role_Id { get; set; }
        public string RoleName { get; set; }
        public string SchoolCode { get; set; }
        public bool Enable { get; set; }
        /// <summary>
        /// Group id shared by linked accounts; the tests read it from one login and pass it to the
        /// next.
        /// </summary>
        public Guid RelevanceId { get; set; }
        /// <summary>
        /// Signed JWT from JwtHelper.IssueJwt, sent back as a Bearer header on later calls.
        /// </summary>
        public string Token { get; set; }
    }

    /// <summary>
    /// 新建用户的数据
    /// </summary>
    public class UserModelDataDto
    {
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string PhoneNo { get; set; }
        public int? Gender { get; set; }
        public string HeadImageUrl { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string SchoolCode { get; set; }
        public Guid RelevanceId { get; set; }
        public string RoleName { get; set; }
        public int RoleId { get; set; }
    }

    /// <summary>
    /// 关联账户
    /// </summary>
    public class RelatedAccountsDto
    {
        public int RoleId { get; set; }
        /// <summary>
        /// True only for the entry that is the caller's own account, as the tests check.
        /// </summary>
        public bool IsCurrentLogin { get; set; }
        public string Key { get; set; }
        public string UserPwd { get; set; }
        public string OpenId { get; set; }
    }
}
