namespace JaldeDor.IoT.Core.Http
{
    /// <summary>
    /// Http类型
    /// </summary>
    public enum ProtocolType
    {
        /// <summary>
        /// The transport scheme used for requests.
        /// </summary>
        HTTP
        , HTTPS
    }

}
