/*
 * Turns a reply body into one flat dictionary of dotted keys under an endpoint prefix. Read and
 * ReadForHideArrayItem both call Flatten, which parses the whole text into a JToken and walks it
 * recursively with Visit, writing each leaf into the dictionary. Invalid JSON throws from
 * JToken.ReadFrom, and DefaultYcsClient catches it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JaldeDor.IoT.Core.Utils
{
    /// <summary>
    /// Flattens a JSON reply into "endpoint.a.b" keys. Array elements are "key[i]" with the count
    /// at "key.Length"; ReadForHideArrayItem leaves out the array's own member name, so the array
    /// takes the key of the object that holds it.
    /// </summary>
    public class JsonReader : IReader
    {
        public Dictionary<string, string> Read(string response, string endpoint)
        {
            return Flatten(response, endpoint, false);
        }

        public Dictionary<string, string> ReadForHideArrayItem(string response, string endpoint)
        {
            return Flatten(response, endpoint, true);
        }

        private static Dictionary<string, string> Flatten(string response, string endpoint, bool hideArrayItem)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            using (JsonTextReader reader = new JsonTextReader(new StringReader(response)))
            {
                // Date-like strings are kept as written.
                reader.DateParseHandling = DateParseHandling.None;
                Visit(JToken.ReadFrom(reader), endpoint, hideArrayItem, dic);
            }
            return dic;
        }

        private static void Visit(JToken token, string key, bool hideArrayItem, Dictionary<string, string> dic)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    foreach (JProperty property in ((JObject)token).Properties())
                    {
                        // With endpoint "E", {"data":{"list":[{"x":1}]}} gives "E.data.Length"=1
                        // and "E.data[0].x"=1 when hidden, and "E.data.list.Length" and
                        // "E.data.list[0].x" otherwise.
                        if (hideArrayItem && property.Value.Type == JTokenType.Array)
                        {
                            // If one object holds two arrays, both use this same key, so the later
                            // array's Length and matching indexes replace the earlier one's.
                            Visit(property.Value, key, hideArrayItem, dic);
                        }
                        else
                        {
                            Visit(property.Value, key + "." + property.Name, hideArrayItem, dic);
                        }
                    }
                    break;
                // An array at the top level is keyed by the endpoint itself, as "endpoint.Length"
                // and "endpoint[i]".
                case JTokenType.Array:
                    JArray array = (JArray)token;
                    dic[key + ".Length"] = array.Count.ToString(CultureInfo.InvariantCulture);
                    for (int i = 0; i < array.Count; i++)
                    {
                        Visit(array[i], key + "[" + i + "]", hideArrayItem, dic);
                    }
                    break;
                // Null writes no key, so lookups treat it like an absent member.
                case JTokenType.Null:
                case JTokenType.Undefined:
                    break;
                case JTokenType.Boolean:
                    // Lowercase text is written so that bool.TryParse reads it back.
                    dic[key] = (bool)token ? "true" : "false";
                    break;
                default:
                    // Numbers are formatted with the invariant culture, so 1.5 stays "1.5" in any
                    // locale; date-like strings arrive unchanged.
                    dic[key] = ((JValue)token).ToString(CultureInfo.InvariantCulture);
                    break;
            }
        }
    }
}
