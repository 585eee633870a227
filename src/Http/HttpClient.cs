/*
 * HTTP request contract with two generic Request overloads, one with RequestData and one without,
 * each returning a T that needs a parameterless constructor, plus GetApiVersion.
 */
using Quanevio.Common.Data;

namespace Quanevio.Http
{
    public interface HttpClient
    {
        T Request<T>(APIUrlBuilder urlBuilder,
            DefaultHttpClient.HttpMethod method,
            RequestData requestData,
            RequestOptions requestOptions)
            where T : new();

        T Request<T>(APIUrlBuilder urlBuilder,
            DefaultHttpClient.HttpMethod method,
            RequestOptions requestOptions)
            where T : new();

        string GetApiVersion();
    }
}
