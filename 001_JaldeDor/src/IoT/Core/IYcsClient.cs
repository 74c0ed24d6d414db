/*
 * Declares a client that runs a typed request and returns either the parsed response or the raw
 * HttpResponse, with overloads adding retry settings.
 */
using JaldeDor.IoT.Core.Http;

namespace JaldeDor.IoT.Core
{
    public interface IYcsClient
    {

        T GetYcsResponse<T>(YcsRequest<T> request) where T : YcsResponse;
        T GetYcsResponse<T>(YcsRequest<T> request, bool autoRetry, int maxRetryCounts) where T : YcsResponse;

        HttpResponse DoAction<T>(YcsRequest<T> request) where T : YcsResponse;
        HttpResponse DoAction<T>(YcsRequest<T> request, bool autoRetry, int maxRetryCounts) where T : YcsResponse;
    }

}
