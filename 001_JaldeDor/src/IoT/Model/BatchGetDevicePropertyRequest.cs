using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// POST request for one property identifier across several devices; each setter writes its
    /// value into BodyParameters at the moment it is assigned.
    /// </summary>
    public class BatchGetDevicePropertyRequest : RpcYcsRequest<BatchGetDevicePropertyResponse>
    {
        private String[] _iotId;

        private String _identifier;

        public BatchGetDevicePropertyRequest() : base("V1.0", "property/BatchGetDeviceProperty")
        {
            Method = MethodType.POST;
        }

        public String[] iotId
        {
            get
            {
                return _iotId;
            }
            set
            {
                _iotId = value;
                // Builds a JSON-style array literal by hand, so ids are wrapped in quotes without
                // escaping; an id containing a quote or backslash would break the array text.
                string iotIdStr = "[";
                if (value != null)
                {
                    // Each id gets a trailing comma; the TrimEnd below removes the final one, so
                    // {"a","b"} becomes ["a","b"].
                    for(int i = 0; i < value.Length; i++)
                    {
                        iotIdStr += "\"" + value[i] + "\",";
                    }
                    iotIdStr = iotIdStr.TrimEnd(',');
                }
                // A null or empty array still sends "[]", never a missing parameter.
                iotIdStr += "]";
                // The "@" prefix is kept on the value so the array text is passed as raw content
                // rather than a plain string; the same prefix appears on the numeric fields of
                // CreateProductRequest.
                DictionaryUtil.Add<String>(BodyParameters, "iotId", "@" + iotIdStr);
            }
        }
        public String identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
                // Written as given, including null; the setter does no check.
                DictionaryUtil.Add<String>(BodyParameters, "identifier", value);
            }
        }

        public override BatchGetDevicePropertyResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return BatchGetDevicePropertyResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
