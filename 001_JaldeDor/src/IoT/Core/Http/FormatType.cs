/*
 * Names the formats a response body can be read as.
 */
namespace JaldeDor.IoT.Core.Http
{
    /// <summary>
    /// 响应类型
    /// </summary>
    public enum FormatType
    {
        XML
        , JSON
        , FORM
        , RAW
    }
}
