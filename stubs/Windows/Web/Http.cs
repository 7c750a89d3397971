// Stand-in for the Windows Runtime: Windows.Web.Http and its Headers. Requests, responses, string
// content and header collections are native objects; what their slots hand out beside them
// (operations, buffers, streams) crosses as managed objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.Web.Http.Headers;

namespace Windows.Web.Http
{
    public enum HttpVersion
    {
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

    public sealed class HttpMethod(string method)
    {
        public static HttpMethod Get { get; } = new("GET");
        public string Method { get; } = method;
        public override string ToString() => Method;
    }

    /// <summary>
    /// Implements no interface of its own, so native code reaches it only by IUnknown, unlike
    /// Windows, where HttpRequestMessage has properties callable through IHttpRequestMessage.
    /// </summary>
    public sealed class HttpRequestMessage(HttpMethod method, Uri uri) : StandInRuntimeClass
    {
        public HttpMethod Method { get; } = method;
        public Uri RequestUri { get; } = uri;
        public HttpRequestHeaderCollection Headers { get; } = new();
    }

    public sealed unsafe class HttpResponseMessage : StandInRuntimeClass
    {
        readonly HttpStatusCode _statusCode;
        readonly string _reasonPhrase;
        readonly HttpVersion _version;
        readonly IHttpContent _content;

        public HttpResponseHeaderCollection Headers { get; } = new();

        internal HttpResponseMessage(HttpStatusCode statusCode, string reasonPhrase, HttpVersion version, IHttpContent content)
        {
            (_statusCode, _reasonPhrase, _version, _content) = (statusCode, reasonPhrase, version, content);
            Implement(typeof(IHttpResponseMessage), typeof(Slots));
        }

        static HttpResponseMessage Of(IntPtr block) => From<HttpResponseMessage>(block);

        static class Slots
        {
            /// <summary>
            /// Only these getters are filled; the setters, IsSuccessStatusCode, RequestMessage,
            /// Source and EnsureSuccessStatusCode that Windows also gives have zero slots here.
            /// </summary>
            [UnmanagedCallersOnly, Slot(6)] static int get_Content(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p)._content));
            [UnmanagedCallersOnly, Slot(8)] static int get_Headers(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p).Headers));
            [UnmanagedCallersOnly, Slot(10)] static int get_ReasonPhrase(IntPtr p, IntPtr* value) => Set(value, McgMarshal.StringToHString(Of(p)._reasonPhrase));
            [UnmanagedCallersOnly, Slot(16)] static int get_StatusCode(IntPtr p, int* value) => Set(value, (int)Of(p)._statusCode);
            [UnmanagedCallersOnly, Slot(18)] static int get_Version(IntPtr p, int* value) => Set(value, (int)Of(p)._version);
        }
    }

    /// <summary>IHttpContent over UTF-8 text; every operation it hands out is already complete.</summary>
    public sealed unsafe class HttpStringContent : StandInRuntimeClass, IHttpContent
    {
        readonly string _text;
        readonly byte[] _bytes;

        public HttpContentHeaderCollection Headers { get; } = new();

        public HttpStringContent(string content)
        {
            (_text, _bytes) = (content, Encoding.UTF8.GetBytes(content));
            Headers.ContentLength = (ulong)_bytes.Length;
            Headers.TryAppendWithoutValidation("Content-Type", "text/plain; charset=UTF-8");
            Implement(typeof(IHttpContent), typeof(Slots));
        }

        public bool TryComputeLength(out ulong length)
        {
            length = (ulong)_bytes.Length;
            return true;
        }

        static HttpStringContent Of(IntPtr block) => From<HttpStringContent>(block);

        static int Completed<TResult>(IntPtr* operation, TResult result) =>
            Set(operation, ToNative<IAsyncOperationWithProgress<TResult, ulong>>(new CompletedOperation<TResult, ulong>(result)));

        static class Slots
        {
            [UnmanagedCallersOnly, Slot(6)] static int get_Headers(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p).Headers));
            [UnmanagedCallersOnly, Slot(7)] static int BufferAllAsync(IntPtr p, IntPtr* operation) => Completed(operation, (ulong)Of(p)._bytes.Length);
            [UnmanagedCallersOnly, Slot(8)] static int ReadAsBufferAsync(IntPtr p, IntPtr* operation) => Completed<IBuffer>(operation, new Storage.Streams.Buffer(Of(p)._bytes));
            [UnmanagedCallersOnly, Slot(9)] static int ReadAsInputStreamAsync(IntPtr p, IntPtr* operation) => Completed<IInputStream>(operation, new InMemoryRandomAccessStream(Of(p)._bytes));
            [UnmanagedCallersOnly, Slot(10)] static int ReadAsStringAsync(IntPtr p, IntPtr* operation) => Completed(operation, Of(p)._text);
            [UnmanagedCallersOnly, Slot(11)] static int TryComputeLength(IntPtr p, ulong* length, bool* result) => Set(result, Of(p).TryComputeLength(out *length));
            [UnmanagedCallersOnly, Slot(12)]
            static int WriteToStreamAsync(IntPtr p, IntPtr stream, IntPtr* operation) =>
                Completed(operation, (ulong)ToManaged<IOutputStream>(stream).WriteAsync(new Storage.Streams.Buffer(Of(p)._bytes)).GetResults());
        }
    }
}

namespace Windows.Web.Http.Headers
{
    public interface IHttpContentHeaderCollection { }
    public interface IHttpRequestHeaderCollection { }

    /// <summary>Headers by name; a header appended again joins its values with ", ".</summary>
    public abstract unsafe class StandInHeaderCollection : StandInRuntimeClass
    {
        readonly Dictionary<string, string> _headers = new(StringComparer.OrdinalIgnoreCase);

        public string this[string name] => _headers[name];

        /// <summary>Refuses an empty name.</summary>
        internal bool TryAppendWithoutValidation(string name, string value)
        {
            if (name.Length == 0)
                return false;
            _headers[name] = _headers.TryGetValue(name, out string old) ? old + ", " + value : value;
            return true;
        }

        private protected static int TryAppendSlot(IntPtr p, IntPtr name, IntPtr value, bool* result) =>
            Set(result, From<StandInHeaderCollection>(p).TryAppendWithoutValidation(McgMarshal.HStringToString(name), McgMarshal.HStringToString(value)));
    }

    public sealed unsafe class HttpContentHeaderCollection : StandInHeaderCollection
    {
        public ulong? ContentLength { get; internal set; }

        internal HttpContentHeaderCollection() => Implement(typeof(IHttpContentHeaderCollection), typeof(Slots));

        static class Slots
        {
            /// <summary>The length comes as a boxed IReference&lt;UInt64&gt;; null clears it.</summary>
            [UnmanagedCallersOnly, Slot(11)]
            static int put_ContentLength(IntPtr p, IntPtr value)
            {
                From<HttpContentHeaderCollection>(p).ContentLength = value == IntPtr.Zero ? null : ToManaged<IReference<ulong>>(value).Value;
                return 0;
            }

            [UnmanagedCallersOnly, Slot(25)] static int TryAppendWithoutValidation(IntPtr p, IntPtr name, IntPtr value, bool* result) => TryAppendSlot(p, name, value, result);
        }
    }

    public sealed unsafe class HttpRequestHeaderCollection : StandInHeaderCollection
    {
        internal HttpRequestHeaderCollection() => Implement(typeof(IHttpRequestHeaderCollection), typeof(Slots));

        static class Slots
        {
            [UnmanagedCallersOnly, Slot(34)] static int TryAppendWithoutValidation(IntPtr p, IntPtr name, IntPtr value, bool* result) => TryAppendSlot(p, name, value, result);
        }
    }

    /// <summary>
    /// Implements no interface of its own, unlike Windows, whose response header collection has
    /// typed header properties.
    /// </summary>
    public sealed class HttpResponseHeaderCollection : StandInHeaderCollection { }
}
