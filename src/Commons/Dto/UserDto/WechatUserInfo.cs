/*
 * The user fields read from WeChat's decrypted JSON; the property names match that JSON's keys,
 * and keys with no matching property are ignored.
 */
namespace QuaviVan.Commons.Dto.UserDto
{
    /// <summary>
    /// 微信解密后的用户信息
    /// </summary>
    public class WechatUserInfo
    {
        public string openId { get; set; }
        public string unionId { get; set; }
        public string nickName { get; set; }
        public string avatarUrl { get; set; }
        public string phoneNumber { get; set; }
    }
}
