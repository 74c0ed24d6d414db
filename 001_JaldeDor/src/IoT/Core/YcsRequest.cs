using System;
using System.Collections.Generic;
using JaldeDor.IoT.Core.Http;

namespace JaldeDor.IoT.Core
{
    /// <summary>
    /// A request to the platform: the client sends it to /{Version}/{ActionName} and hands the reply
    /// to GetResponse.
    /// </summary>
    public abstract class YcsRequest<T> where T : YcsResponse
    {
        public string Version { get; set; }
        public string ActionName { get; set; }
        public MethodType Method { get; set; }

        /// <summary>
        /// Sent URL-encoded in the query string.
        /// </summary>
        public Dictionary<string, string> QueryParameters { get; set; }

        /// <summary>
        /// Sent as one JSON object in the body of POST, PUT and PATCH; a value beginning with "@"
        /// is written raw without the "@".
        /// </summary>
        public Dictionary<string, string> BodyParameters { get; set; }

        public YcsRequest(string version, string actionName)
        {
            Version = version;
            ActionName = actionName;
            Method = MethodType.GET;
            QueryParameters = new Dictionary<string, string>();
            BodyParameters = new Dictionary<string, string>();
        }

        public abstract T GetResponse(UnmarshallerContext unmarshallerContext);
    }

    public abstract class RpcYcsRequest<T> : YcsRequest<T> where T : YcsResponse
    {
        public RpcYcsRequest(string version, string actionName) : base(version, actionName)
        {
        }
    }

    public class YcsResponse
    {
        public HttpResponse HttpResponse { get; set; }
    }

    /// <summary>
    /// A non-2xx reply, read from the keys under "Error".
    /// </summary>
    public class YcsError
    {
        public string RequestId { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public HttpResponse HttpResponse { get; set; }
    }

    /// <summary>
    /// The only exception DefaultYcsClient throws: error replies, connection failures and
    /// unreadable replies alike.
    /// </summary>
    public class ClientException : Exception
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string RequestId { get; set; }

        public ClientException(string errorCode, string errorMessage, string requestId = "") : base(errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
            RequestId = requestId;
        }
    }
}
