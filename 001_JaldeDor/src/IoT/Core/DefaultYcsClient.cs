/*
 * Sends signed HTTP requests built from a YcsRequest and turns the replies into typed responses or
 * a ClientException. GetYcsResponse calls DoAction, which builds a fresh web request with
 * CreateWebRequest on each attempt and copies the reply into an HttpResponse with ReadResponse.
 * The reply body is then flattened by the shared JsonReader into an UnmarshallerContext. Non-2xx
 * replies are read under the "Error" key and thrown. 2xx replies are read under the request's
 * ActionName and passed to request.GetResponse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;
using Newtonsoft.Json;

namespace JaldeDor.IoT.Core
{
    /// <summary>
    /// Sends requests to http://{WebServer}/{Version}/{ActionName}, signed with the access key.
    /// Every failure reaches the caller as ClientException.
    /// </summary>
    public class DefaultYcsClient : IYcsClient
    {
        public string WebServer { get; set; }
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }

        /// <summary>
        /// Kept for the life of the client and used with array member names hidden, so array
        /// elements are keyed directly under their parent's key.
        /// </summary>
        private IReader reader = new Utils.JsonReader();

        public DefaultYcsClient(string webServer, string accessKeyId, string accessKeySecret)
        {
            WebServer = webServer;
            AccessKeyId = accessKeyId;
            AccessKeySecret = accessKeySecret;
        }

        public T GetYcsResponse<T>(YcsRequest<T> request) where T : YcsResponse
        {
            return GetYcsResponse(request, false, 0);
        }

        public T GetYcsResponse<T>(YcsRequest<T> request, bool autoRetry, int maxRetryCounts) where T : YcsResponse
        {
            HttpResponse httpResponse = DoAction(request, autoRetry, maxRetryCounts);
            UnmarshallerContext context = new UnmarshallerContext();
            context.HttpResponse = httpResponse;
            // Only 200 to 299 counts as success; a 404 or 500 takes this branch and always ends in
            // a throw.
            if (httpResponse.Status < 200 || httpResponse.Status >= 300)
            {
                try
                {
                    // A body that is not JSON leaves an empty dictionary, so error details come
                    // out blank instead of a parse error replacing the HTTP failure.
                    context.ResponseDictionary = reader.ReadForHideArrayItem(httpResponse.Content, "Error");
                }
                catch (Exception)
                {
                    context.ResponseDictionary = new Dictionary<string, string>();
                }
                YcsError error = YcsErrorUnmarshaller.Unmarshall(context);
                // When no error code came back, the status number is used instead, so an empty
                // code on a 503 becomes "503".
                throw new ClientException(error.ErrorCode.Length > 0 ? error.ErrorCode : httpResponse.Status.ToString(), error.ErrorMessage, error.RequestId);
            }
            try
            {
                // Any failure here is rewrapped as SDK.InvalidResponse, including exceptions
                // thrown inside GetResponse; only the message of the original exception is kept.
                context.ResponseDictionary = reader.ReadForHideArrayItem(httpResponse.Content, request.ActionName);
                return request.GetResponse(context);
            }
            catch (Exception ex)
            {
                throw new ClientException("SDK.InvalidResponse", "服务器返回数据无法解析：" + ex.Message);
            }
        }

        public HttpResponse DoAction<T>(YcsRequest<T> request) where T : YcsResponse
        {
            return DoAction(request, false, 0);
        }

        /// <summary>
        /// With autoRetry, a request that cannot reach the server is sent again up to
        /// maxRetryCounts times.
        /// </summary>
        public HttpResponse DoAction<T>(YcsRequest<T> request, bool autoRetry, int maxRetryCounts) where T : YcsResponse
        {
            // i counts failed attempts. With autoRetry and maxRetryCounts 2, attempts 0, 1 and 2
            // run before the throw, so there are three sends in all; with 0, a negative count or
            // no autoRetry there is one.
            for (int i = 0; ; i++)
            {
                try
                {
                    HttpWebResponse response;
                    try
                    {
                        // Building the request inside the loop gives each retry a new timestamp
                        // and signature.
                        response = (HttpWebResponse)CreateWebRequest(request).GetResponse();
                    }
                    catch (WebException ex) when (ex.Response is HttpWebResponse)
                    {
                        // A non-2xx reply still has a body to read.
                        response = (HttpWebResponse)ex.Response;
                    }
                    using (response)
                    {
                        return ReadResponse(response);
                    }
                }
                catch (Exception ex)
                {
                    // Every exception from building, sending, writing the body or reading ends up
                    // here as SDK.ServerUnreachable. A non-2xx reply returns normally and is never
                    // retried.
                    if (!autoRetry || i >= maxRetryCounts)
                    {
                        throw new ClientException("SDK.ServerUnreachable", "连接服务器失败：" + ex.Message);
                    }
                }
            }
        }

        private HttpWebRequest CreateWebRequest<T>(YcsRequest<T> request) where T : YcsResponse
        {
            // The same path goes into the URL and the signature; the query string is not signed.
            string path = "/" + request.Version + "/" + request.ActionName;
            StringBuilder url = new StringBuilder("http://" + WebServer + path);
            // The first parameter takes '?' and the rest take '&', so {a:1, b:"x y"} gives
            // "?a=1&b=x%20y".
            char separator = '?';
            foreach (KeyValuePair<string, string> item in request.QueryParameters)
            {
                url.Append(separator).Append(Uri.EscapeDataString(item.Key)).Append('=').Append(Uri.EscapeDataString(item.Value));
                separator = '&';
            }
            string method = request.Method.ToString();
            string timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
            string signature;
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(AccessKeySecret)))
            {
                // The signed text is method, path and timestamp joined by newlines, for example
                // "GET\n/1.0/QueryProject\n<ms>", hashed with the secret and Base64-encoded.
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(method + "\n" + path + "\n" + timestamp)));
            }

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url.ToString());
            webRequest.Method = method;
            webRequest.Headers["x-ycs-accesskeyid"] = AccessKeyId;
            webRequest.Headers["x-ycs-timestamp"] = timestamp;
            webRequest.Headers["x-ycs-signature"] = signature;
            // For other methods BodyParameters is ignored and no body is sent.
            if (request.Method == MethodType.POST || request.Method == MethodType.PUT || request.Method == MethodType.PATCH)
            {
                StringBuilder json = new StringBuilder("{");
                foreach (KeyValuePair<string, string> item in request.BodyParameters)
                {
                    // Length is greater than 1 only once a pair has been written, so every pair
                    // except the first gets a leading comma.
                    if (json.Length > 1)
                    {
                        json.Append(',');
                    }
                    json.Append(JsonConvert.ToString(item.Key)).Append(':');
                    // "@[1,2]" is written as [1,2], unquoted, while "abc" is written as the quoted
                    // string "abc".
                    json.Append(item.Value.StartsWith("@") ? item.Value.Substring(1) : JsonConvert.ToString(item.Value));
                }
                json.Append('}');
                byte[] body = Encoding.UTF8.GetBytes(json.ToString());
                webRequest.ContentType = "application/json; charset=utf-8";
                webRequest.ContentLength = body.Length;
                // ContentLength must be set before the stream is opened. With Expect100Continue
                // turned off, the body goes out without waiting for a 100 reply.
                webRequest.ServicePoint.Expect100Continue = false;
                // The body is written while the request is being built, so a write failure is
                // thrown from CreateWebRequest and caught by DoAction's retry loop.
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            return webRequest;
        }

        private static HttpResponse ReadResponse(HttpWebResponse response)
        {
            // The body is always decoded as UTF-8, whatever charset the reply declares.
            using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return new HttpResponse { Status = (int)response.StatusCode, Content = streamReader.ReadToEnd() };
            }
        }
    }
}
