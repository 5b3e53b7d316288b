/*
 * Inputs for WeChatAppDecrypt: the mini-program's login payload, plus the app id and secret sent
 * to jscode2session.
 */
namespace QuaviVan.WeChat.Lib
{
    /// <summary>
    /// 小程序登录凭证与加密数据
    /// </summary>
    public class WechatLoginInfo
    {
        public string code { get; set; }
        public string encryptedData { get; set; }
        public string iv { get; set; }
        public string rawData { get; set; }
        public string signature { get; set; }
        public string appid { get; set; }
        public string secret { get; set; }
    }
}
