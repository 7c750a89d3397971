// Stand-in for the Windows Runtime: Windows.Web.Http and its Headers.
using Windows.Foundation;

namespace Windows.Web.Http
{
    public enum HttpVersion
    {
        None = 0,
        Http10 = 1,
        Http11 = 2,
        Http20 = 3,
    }

    public enum HttpStatusCode
    {
        Ok = 200,
    }

    public struct HttpProgress { }

    public interface IHttpContent
    {
        bool TryComputeLength(out ulong length);
    }

    public interface IHttpResponseMessage { }

    public sealed class HttpRequestMessage : StandInRuntimeClass { }
    public sealed class HttpResponseMessage : StandInRuntimeClass { }
}

namespace Windows.Web.Http.Headers
{
    public interface IHttpContentHeaderCollection { }
    public interface IHttpRequestHeaderCollection { }

    public sealed class HttpContentHeaderCollection : StandInRuntimeClass { }
    public sealed class HttpResponseHeaderCollection : StandInRuntimeClass { }
}
