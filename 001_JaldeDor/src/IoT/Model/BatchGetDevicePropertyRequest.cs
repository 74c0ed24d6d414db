/*
 * Builds the POST call that reads one property, named by identifier, for a batch of devices.
 * Setting iotId turns the array into a bracketed list of quoted ids and stores it in
 * BodyParameters with a leading "@". GetResponse hands the reply to
 * BatchGetDevicePropertyResponseUnmarshaller.
 */
using System;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Core.Http;
using JaldeDor.IoT.Core.Utils;
using JaldeDor.IoT.Transform;

namespace JaldeDor.IoT.Model
{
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
                // Example: {"a","b"} becomes ["a","b"] and is sent as @["a","b"]. The loop appends
                // a comma after each id, and TrimEnd then drops the last one. A null or empty
                // array yields "@[]", while the backing field keeps the array itself.
                string iotIdStr = "[";
                if (value != null)
                {
                    for(int i = 0; i < value.Length; i++)
                    {
                        iotIdStr += "\"" + value[i] + "\",";
                    }
                    iotIdStr = iotIdStr.TrimEnd(',');
                }
                iotIdStr += "]";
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
                DictionaryUtil.Add<String>(BodyParameters, "identifier", value);
            }
        }

        public override BatchGetDevicePropertyResponse GetResponse(UnmarshallerContext unmarshallerContext)
        {
            return BatchGetDevicePropertyResponseUnmarshaller.Unmarshall(unmarshallerContext);
        }
    }
}
