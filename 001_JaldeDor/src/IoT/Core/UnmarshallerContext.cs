/*
 * Holds the raw reply and its flattened key map, and gives typed lookups that never throw. Every
 * numeric and boolean reader goes through StringValue and parses with the invariant culture, so a
 * missing key and unparseable text both give null.
 */
using System.Collections.Generic;
using System.Globalization;
using JaldeDor.IoT.Core.Http;

namespace JaldeDor.IoT.Core
{
    /// <summary>
    /// The flattened reply handed to the unmarshallers. A missing key gives "" for strings, null
    /// for numbers and booleans, and 0 for Length.
    /// </summary>
    public class UnmarshallerContext
    {
        public HttpResponse HttpResponse { get; set; }
        public Dictionary<string, string> ResponseDictionary { get; set; }

        public string StringValue(string key)
        {
            string value;
            if (ResponseDictionary == null || !ResponseDictionary.TryGetValue(key, out value) || value == null)
            {
                return "";
            }
            return value;
        }

        public int? IntegerValue(string key)
        {
            int value;
            // "12" gives 12, while "12.5" and "" give null; NumberStyles.Integer allows
            // surrounding spaces and a leading sign.
            return int.TryParse(StringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }

        public long? LongValue(string key)
        {
            long value;
            return long.TryParse(StringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (long?)null;
        }

        public float? FloatValue(string key)
        {
            float value;
            return float.TryParse(StringValue(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : (float?)null;
        }

        public bool? BooleanValue(string key)
        {
            bool value;
            // Matches the lowercase "true" and "false" that JsonReader writes for JSON booleans;
            // case is ignored.
            return bool.TryParse(StringValue(key), out value) ? value : (bool?)null;
        }

        public int Length(string key)
        {
            // A missing or bad count gives 0, so a loop over array elements runs zero times.
            return IntegerValue(key) ?? 0;
        }
    }
}
