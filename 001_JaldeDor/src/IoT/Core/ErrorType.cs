namespace JaldeDor.IoT.Core
{
    public enum ErrorType
    {
        /// <summary>
        /// 用户端错误
        /// </summary>
        Client,

        /// <summary>
        /// 服务端错误
        /// </summary>
        Server,

        /// <summary>
        /// 流控错误
        /// </summary>
        Throttling,
        /// <summary>
        /// Used for failures that fit none of the kinds above.
        /// </summary>
        Unknown
    }
}
