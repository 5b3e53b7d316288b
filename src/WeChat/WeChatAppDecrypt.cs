/*
 * Turns a mini-program login into WeChat user data. Decrypt first trades the code for a session
 * key at jscode2session, then checks the SHA-1 signature of rawData, and only then decrypts
 * encryptedData with AES-CBC. It returns null when WeChat sends no session key or the signature
 * differs. Bad base64 or decryption errors throw.
 */
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuaviVan.Api.Utilities;
using QuaviVan.Commons.Dto.UserDto;
using QuaviVan.WeChat.Lib;

namespace QuaviVan.WeChat
{
    /// <summary>
    /// 小程序登录:以code换取session_key,校验签名并解密用户数据
    /// </summary>
    public class WeChatAppDecrypt
    {
        /// <summary>
        /// One shared client for all calls and instances, so connections are reused rather than
        /// opened per login.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        public WechatUserInfo Decrypt(WechatLoginInfo loginInfo)
        {
            // The values are escaped into the query; Uri.EscapeDataString throws on null, so appid
            // and secret must be set, while a null code is sent as empty text.
            var url = $"{AppSettings.WeChat.BaseUrl}/sns/jscode2session?appid={Uri.EscapeDataString(loginInfo.appid)}&secret={Uri.EscapeDataString(loginInfo.secret)}"
                    + $"&js_code={Uri.EscapeDataString(loginInfo.code ?? "")}&grant_type=authorization_code";
            // Blocks until the reply arrives; a non-success HTTP status throws, and a reply that
            // is not JSON makes Parse throw.
            var session = JObject.Parse(Client.GetStringAsync(url).GetAwaiter().GetResult());
            // WeChat's error answer (errcode, errmsg) carries no session_key.
            var sessionKey = (string)session["session_key"];
            if (string.IsNullOrEmpty(sessionKey))
                return null;

            // Lowercase hex and a case-sensitive comparison, so an uppercase signature fails even
            // when the hash is the same.
            var signature = Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(loginInfo.rawData + sessionKey)));
            if (signature != loginInfo.signature)
                return null;

            using var aes = Aes.Create();
            // The base64 session key sets the AES key size: 16 bytes give AES-128.
            aes.Key = Convert.FromBase64String(sessionKey);
            // Uses PKCS7 padding by default, and the iv must decode to 16 bytes.
            var plain = aes.DecryptCbc(Convert.FromBase64String(loginInfo.encryptedData), Convert.FromBase64String(loginInfo.iv));
            return JsonConvert.DeserializeObject<WechatUserInfo>(Encoding.UTF8.GetString(plain));
        }
    }
}
