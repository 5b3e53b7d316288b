/*
 * Gives the signed-in user's Id, school code, role and names, re-read from the current request's
 * claims on every property access.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using QuaviVan.Commons.Utils;

namespace QuaviVan.Api.Utilities
{
    public class UserLoginContext
    {
        /// <summary>
        /// Needs UserLoginContext registered in request services, or the as-cast returns null.
        /// </summary>
        public static UserLoginContext Current { get { return Context.RequestServices.GetService(typeof(UserLoginContext)) as UserLoginContext; } }
        private static Microsoft.AspNetCore.Http.HttpContext Context { get { return Utilities.HttpContext.Current; } }
        /// <summary>
        /// The user Id comes from the jti claim and the role from typ; both pass through
        /// Util.GetInt.
        /// </summary>
        public int UserId { get { return Util.GetInt(Context.User.FindFirstValue(JwtRegisteredClaimNames.Jti)); } }
        public string SchoolCode { get { return Context.User.FindFirstValue(JwtRegisteredClaimNames.Sid); } }
        public int RoleId { get { return Util.GetInt(Context.User.FindFirstValue(JwtRegisteredClaimNames.Typ)); } }

        public string UserTrueName { get { return Context.User.FindFirstValue("nickname"); } }
        public string UserName { get { return Context.User.FindFirstValue("name"); } }
        public string PhoneNo { get { return Context.User.FindFirstValue("phone_number"); } }
    }
}
