/*
 * Builds the signed bearer tokens the API hands out at login. IssueJwt packs user fields into
 * claims and signs them with HMAC-SHA256 using SecurityKey. Program gives the same key to the
 * bearer handler, so a token issued here validates only while the issuer, audience and JWT secret
 * in AppSettings stay unchanged.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using TALTALIX.NetworkFreight.SeckillAggregateServices.Pos.UserService;

namespace QuaviVan.Api.Utilities
{
    /// <summary>
    /// 生成Token,声明与UserLoginContext读取的一致
    /// </summary>
    public static class JwtHelper
    {
        /// <summary>
        /// 签名密钥,签发与校验共用
        /// </summary>
        public static SymmetricSecurityKey SecurityKey => new SymmetricSecurityKey(Encoding.UTF8.GetBytes(AppSettings.Secret.JWT));

        public static string IssueJwt(UserInfoDto userInfo)
        {
            // Claim values may not be null, so missing strings go in as empty text, and the ids
            // travel as decimal text: User_Id 15 becomes "15".
            var claims = new[]
            {
                new Claim(JwtRegisteredClaimNames.Jti, userInfo.User_Id.ToString()),
                new Claim(JwtRegisteredClaimNames.Sid, userInfo.SchoolCode ?? ""),
                new Claim(JwtRegisteredClaimNames.Typ, userInfo.Role_Id.ToString()),
                new Claim("nickname", userInfo.UserTrueName ?? ""),
                new Claim("name", userInfo.UserName ?? ""),
                new Claim("phone_number", userInfo.PhoneNo ?? "")
            };
            // HMAC-SHA256 needs a key of at least 32 bytes, so a shorter JWT secret makes signing
            // fail.
            var credentials = new SigningCredentials(SecurityKey, SecurityAlgorithms.HmacSha256);
            // ExpMinutes is text read as minutes: "120" sets expiry two hours from now, and
            // non-numeric text throws FormatException.
            var token = new JwtSecurityToken(AppSettings.Secret.Issuer, AppSettings.Secret.Audience, claims,
                expires: DateTime.Now.AddMinutes(double.Parse(AppSettings.ExpMinutes)), signingCredentials: credentials);
            return new JwtSecurityTokenHandler().WriteToken(token);
        }
    }
}
