using System;
using System.Collections.Generic;
using System.Globalization;

namespace JaldeDor.IoT.Core.Utils
{
    public class DictionaryUtil
    {
        /// <summary>
        /// Sets key to the value as text, replacing an existing entry; a null value is skipped.
        /// </summary>
        public static void Add<T>(Dictionary<string, string> dic, string key, T value)
        {
            if (value == null)
            {
                return;
            }
            dic[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
