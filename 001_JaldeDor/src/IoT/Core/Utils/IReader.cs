/*
 * Declares parsing of a response string and endpoint into a string-to-string dictionary.
 */
using System.Collections.Generic;

namespace JaldeDor.IoT.Core.Utils
{
    public interface IReader
    {
        Dictionary<string, string> Read(string response, string endpoint);
        Dictionary<string, string> ReadForHideArrayItem(string response, string endpoint);
    }

}
