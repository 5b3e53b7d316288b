/*
 * Fetches IHttpContextAccessor from the root service provider and hands it to the static
 * HttpContext, returning the builder for chaining, and throws if no accessor is registered.
 */
using QuaviVan.Api.Utilities;

namespace QuaviVan.Extensions
{
    public static class StaticHttpContextExtensions
    {
        public static IApplicationBuilder UseStaticHttpContext(this IApplicationBuilder app)
        {
            var httpContextAccessor = app.ApplicationServices.GetRequiredService<IHttpContextAccessor>();
            QuaviVan.Api.Utilities.HttpContext.Configure(httpContextAccessor);
            return app;
        }
    }
}
