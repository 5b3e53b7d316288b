/*
 * Lets static code reach the current request's HttpContext through a stored accessor, so Configure
 * must run before Current is read.
 */
namespace QuaviVan.Api.Utilities
{
    /// <summary>
    /// http上下文
    /// </summary>
    public static class HttpContext
    {
        private static IHttpContextAccessor _accessor;

        public static Microsoft.AspNetCore.Http.HttpContext Current => _accessor.HttpContext;

        internal static void Configure(IHttpContextAccessor accessor)
        {
            _accessor = accessor;
        }
    }
}
