/*
 * Holds the application's settings in static properties, which Init fills from an IConfiguration.
 * Named sections are bound onto the nested config classes, and single keys are read as raw
 * strings. Every property stays null until Init runs, and each call to Init overwrites all of
 * them.
 */
using Microsoft.Extensions.Configuration;

namespace QuaviVan.Api.Utilities
{
    /// <summary>
    /// 读取配置文件
    /// </summary>
    public static class AppSettings
    {
        public static LoggingConfig Logging { get; set; }
        public class LoggingConfig
        {
            public LogLevelConfig LogLevel { get; set; }
        }

        public class LogLevelConfig
        {
            public string Default { get; set; }
            public string Microsoft { get; set; }
            public string MicrosoftHostingLifetime { get; set; }
        }

        public static VirtualPathConfig VirtualPath { get; set; }


        public class VirtualPathConfig
        {
            public string StaticFile { get; set; }
            public string FolderName { get; set; }
        }

        public static SecretConfig Secret { get; set; }
        public class SecretConfig
        {
            public string JWT { get; set; }
            public string Audience { get; set; }
            public string Issuer { get; set; }
            public string User { get; set; }
            public string DB { get; set; }
            public string Redis { get; set; }
        }

        /// <summary>
        /// token有效期
        /// </summary>
        public static string ExpMinutes { get; set; }

        /// <summary>
        /// 数据库链接-开发环境
        /// </summary>
        public static string DbConnectionString { get; set; }


        public static string SmartSportsString { get; set; }

      
        public static string[] CorsUrls { get; set; }


        public static WeChatConfig WeChat { get; set; }

        public class WeChatConfig
        {
            public string Appid { get; set; }
            public string Secret { get; set; }
            /// <summary>
            /// 微信接口地址
            /// </summary>
            public string BaseUrl { get; set; }
        }


        /// <summary>
        /// Must run before any property is read. Sections bind through Get&lt;T&gt;, which yields
        /// null when a section is absent, and top-level keys are read by name through the indexer.
        /// </summary>
        public static void Init(IConfiguration configuration)
        {
            Logging = configuration.GetSection("Logging").Get<LoggingConfig>();

            VirtualPath = configuration.GetSection("VirtualPath").Get<VirtualPathConfig>();

            Secret = configuration.GetSection("Secret").Get<SecretConfig>();

            // Kept as the raw string, so callers must parse the minute count themselves.
            ExpMinutes = configuration["ExpMinutes"];

            DbConnectionString = configuration["DbConnectionString"];

            SmartSportsString = configuration["SmartSportsString"];

            // Splits on commas without trimming or dropping empty entries, so "a,b" gives two
            // origins and "a, b" keeps a leading space on the second. The key must be present,
            // because Split is called directly on the value read.
            CorsUrls = configuration["CorsUrls"].Split(',');


            WeChat = configuration.GetSection("WeChat").Get<WeChatConfig>();
        }
    }
}
