/*
 * Enumerates the HTTP methods that a request can declare for sending.
 */
namespace JaldeDor.IoT.Core.Http
{
    /// <summary>
    /// Http类型
    /// </summary>
    public enum MethodType
    {
        GET
        , PUT
        , POST
        , DELETE
        , HEAD
        , OPTIONS
        , PATCH
    }

}
