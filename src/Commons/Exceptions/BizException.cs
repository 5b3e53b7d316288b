/*
 * Carries a message that Program's middleware returns to the caller as a 400 plain-text reply.
 */
namespace QuaviVan.Commons.Exceptions
{
    /// <summary>
    /// 业务异常,消息直接返回给调用方
    /// </summary>
    public class BizException : Exception
    {
        public BizException(string message) : base(message)
        {
        }
    }
}
