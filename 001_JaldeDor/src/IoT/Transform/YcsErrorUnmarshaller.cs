/*
 * Builds a YcsError from an UnmarshallerContext by copying the HTTP response and request id, then
 * taking the error code and the message each from a primary key with a fallback key.
 */
using System.Collections.Generic;
using JaldeDor.IoT.Core;
namespace JaldeDor.IoT.Transform
{
    public class YcsErrorUnmarshaller
    {
        public static YcsError Unmarshall(UnmarshallerContext context)
        {
            YcsError error = new YcsError();
            error.HttpResponse = context.HttpResponse;
            Dictionary<string, string> respDic = context.ResponseDictionary;
            error.RequestId = context.StringValue("Error.RequestId");
            error.ErrorCode = context.StringValue("Error.status");

            // The fallback is tried only when "Error.status" yields an empty string, so a
            // non-empty status wins even if "Error.statusCode" is also present.
            if (error.ErrorCode.Length == 0)
            {
                error.ErrorCode = context.StringValue("Error.statusCode");
            }
            error.ErrorMessage = context.StringValue("Error.message");

            // Likewise, "Error.message.message" is read only when "Error.message" yields an empty
            // string.
            if (error.ErrorMessage.Length == 0)
            {
                error.ErrorMessage = context.StringValue("Error.message.message");
            }

            return error;
        }
               
    }
}
