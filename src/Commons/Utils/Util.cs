/*
 * Turns text into an int without throwing.
 */
namespace QuaviVan.Commons.Utils
{
    public static class Util
    {
        /// <summary>
        /// 转换为int,无法转换时为0
        /// </summary>
        public static int GetInt(string value)
        {
            // "42" gives 42; null, "4x" and "3000000000" (past the int range) all give 0.
            return int.TryParse(value, out var result) ? result : 0;
        }
    }
}
