// Stand-in for the Windows Runtime: Windows.Web.Http.Filters. HttpBaseProtocolFilter and its
// HttpCacheControl are native objects whose slots read and write their fields. Enums hold the
// members that are used, with the real values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Security.Credentials;
using Windows.Security.Cryptography.Certificates;

namespace Windows.Web.Http.Filters
{
    public enum HttpCacheReadBehavior
    {
        MostRecent = 1,
        OnlyFromCache = 2,
    }

    public enum HttpCacheWriteBehavior
    {
        NoCache = 1,
    }

    public enum HttpCookieUsageBehavior
    {
        NoCookies = 1,
    }

    public interface IHttpBaseProtocolFilter { }
    public interface IHttpBaseProtocolFilter2 { }
    public interface IHttpBaseProtocolFilter3 { }
    public interface IHttpBaseProtocolFilter4 { }
    public interface IHttpFilter { }
    public interface IHttpCacheControl { }
    public interface IHttpServerCustomValidationRequestedEventArgs { }

    public sealed unsafe class HttpBaseProtocolFilter : StandInRuntimeClass
    {
        /// <summary>
        /// Apart from MaxVersion, which SendRequest stamps on each response, and the ignorable
        /// errors, which it checks for Untrusted, these settings are only stored for their slots to
        /// read back, unlike Windows, where they change how requests are sent.
        /// </summary>
        bool _allowAutoRedirect = true, _allowUI = true, _automaticDecompression = true, _useProxy = true;
        uint _maxConnectionsPerServer = 6;
        HttpVersion _maxVersion = HttpVersion.Http20;
        HttpCookieUsageBehavior _cookieUsageBehavior;
        readonly HttpCacheControl _cacheControl = new();
        readonly List<ChainValidationResult> _ignorableServerCertificateErrors = new();
        readonly Dictionary<long, IntPtr> _serverCustomValidationRequested = new();
        long _lastToken;

        public Certificate ClientCertificate { get; private set; }
        public PasswordCredential ProxyCredential { get; private set; }
        public PasswordCredential ServerCredential { get; private set; }

        public HttpBaseProtocolFilter()
        {
            Implement(typeof(IHttpBaseProtocolFilter), typeof(FilterSlots));
            Implement(typeof(IHttpBaseProtocolFilter2), typeof(Filter2Slots));
            Implement(typeof(IHttpBaseProtocolFilter3), typeof(Filter3Slots));
            Implement(typeof(IHttpBaseProtocolFilter4), typeof(Filter4Slots));
            Implement(typeof(IHttpFilter), typeof(HttpFilterSlots));
        }

        /// <summary>
        /// Answers locally: 200 OK in MaxVersion, the content naming the request's method and URI.
        /// An https request first goes to each ServerCustomValidationRequested handler, with the
        /// error Untrusted unless it is ignorable; a Reject, or a handler's exception, fails it.
        /// </summary>
        IAsyncOperationWithProgress<HttpResponseMessage, HttpProgress> SendRequest(HttpRequestMessage request)
        {
            if (request.RequestUri.Scheme == Uri.UriSchemeHttps)
            {
                // The certificate is made from the request's host alone and Untrusted is the only
                // error it can carry, unlike Windows, which validates the server's real
                // certificate chain.
                List<ChainValidationResult> errors = _ignorableServerCertificateErrors.Contains(ChainValidationResult.Untrusted) ? [] : [ChainValidationResult.Untrusted];
                var args = new HttpServerCustomValidationRequestedEventArgs(request, new Certificate(request.RequestUri.Host), errors);
                try
                {
                    foreach (IntPtr handler in _serverCustomValidationRequested.Values.ToArray())
                        ToManaged<TypedEventHandler<HttpBaseProtocolFilter, HttpServerCustomValidationRequestedEventArgs>>(handler)(this, args);
                    if (args.Rejected)
                        throw new AuthenticationException("The server certificate was rejected.");
                }
                catch (Exception error)
                {
                    return new CompletedOperation<HttpResponseMessage, HttpProgress>(null, error);
                }
            }
            var content = new HttpStringContent($"{request.Method} {request.RequestUri}");
            return new CompletedOperation<HttpResponseMessage, HttpProgress>(new HttpResponseMessage(HttpStatusCode.Ok, "OK", _maxVersion, content));
        }

        static HttpBaseProtocolFilter Of(IntPtr block) => From<HttpBaseProtocolFilter>(block);

        static class FilterSlots
        {
            /// <summary>
            /// Windows also has getters for CookieManager, ClientCertificate, ProxyCredential and
            /// ServerCredential; this stub fills none of those slots, which stay zero, so the
            /// credentials and certificate can be read only through the managed properties.
            /// </summary>
            [UnmanagedCallersOnly, Slot(6)] static int get_AllowAutoRedirect(IntPtr p, bool* value) => Set(value, Of(p)._allowAutoRedirect);
            [UnmanagedCallersOnly, Slot(7)] static int put_AllowAutoRedirect(IntPtr p, byte value) { Of(p)._allowAutoRedirect = value != 0; return 0; }
            [UnmanagedCallersOnly, Slot(8)] static int get_AllowUI(IntPtr p, bool* value) => Set(value, Of(p)._allowUI);
            [UnmanagedCallersOnly, Slot(9)] static int put_AllowUI(IntPtr p, byte value) { Of(p)._allowUI = value != 0; return 0; }
            [UnmanagedCallersOnly, Slot(10)] static int get_AutomaticDecompression(IntPtr p, bool* value) => Set(value, Of(p)._automaticDecompression);
            [UnmanagedCallersOnly, Slot(11)] static int put_AutomaticDecompression(IntPtr p, byte value) { Of(p)._automaticDecompression = value != 0; return 0; }
            [UnmanagedCallersOnly, Slot(12)] static int get_CacheControl(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p)._cacheControl));
            [UnmanagedCallersOnly, Slot(15)] static int put_ClientCertificate(IntPtr p, IntPtr value) { Of(p).ClientCertificate = ToManaged<Certificate>(value); return 0; }
            [UnmanagedCallersOnly, Slot(16)] static int get_IgnorableServerCertificateErrors(IntPtr p, IntPtr* value) => Set(value, ToNative<IList<ChainValidationResult>>(Of(p)._ignorableServerCertificateErrors));
            [UnmanagedCallersOnly, Slot(17)] static int get_MaxConnectionsPerServer(IntPtr p, uint* value) => Set(value, Of(p)._maxConnectionsPerServer);
            [UnmanagedCallersOnly, Slot(18)] static int put_MaxConnectionsPerServer(IntPtr p, uint value) { Of(p)._maxConnectionsPerServer = value; return 0; }
            [UnmanagedCallersOnly, Slot(20)] static int put_ProxyCredential(IntPtr p, IntPtr value) { Of(p).ProxyCredential = ToManaged<PasswordCredential>(value); return 0; }
            [UnmanagedCallersOnly, Slot(22)] static int put_ServerCredential(IntPtr p, IntPtr value) { Of(p).ServerCredential = ToManaged<PasswordCredential>(value); return 0; }
            [UnmanagedCallersOnly, Slot(23)] static int get_UseProxy(IntPtr p, bool* value) => Set(value, Of(p)._useProxy);
            [UnmanagedCallersOnly, Slot(24)] static int put_UseProxy(IntPtr p, byte value) { Of(p)._useProxy = value != 0; return 0; }
        }

        static class HttpFilterSlots
        {
            [UnmanagedCallersOnly, Slot(6)]
            static int SendRequestAsync(IntPtr p, IntPtr request, IntPtr* operation) => Set(operation, ToNative(Of(p).SendRequest(ToManaged<HttpRequestMessage>(request))));
        }

        static class Filter4Slots
        {
            /// <summary>Keeps a reference to the handler under the token it returns; E_INVALIDARG for no handler.</summary>
            [UnmanagedCallersOnly, Slot(6)]
            static int add_ServerCustomValidationRequested(IntPtr p, IntPtr handler, EventRegistrationToken* token)
            {
                if (handler == IntPtr.Zero)
                    return unchecked((int)0x80070057);
                McgMarshal.AddRef(handler);
                token->Value = ++Of(p)._lastToken;
                Of(p)._serverCustomValidationRequested.Add(token->Value, handler);
                return 0;
            }

            [UnmanagedCallersOnly, Slot(7)]
            static int remove_ServerCustomValidationRequested(IntPtr p, EventRegistrationToken token)
            {
                if (Of(p)._serverCustomValidationRequested.Remove(token.Value, out IntPtr handler))
                    McgMarshal.ComSafeRelease(handler);
                return 0;
            }
        }

        static class Filter2Slots
        {
            [UnmanagedCallersOnly, Slot(6)] static int get_MaxVersion(IntPtr p, int* value) => Set(value, (int)Of(p)._maxVersion);
            [UnmanagedCallersOnly, Slot(7)] static int put_MaxVersion(IntPtr p, int value) { Of(p)._maxVersion = (HttpVersion)value; return 0; }
        }

        static class Filter3Slots
        {
            [UnmanagedCallersOnly, Slot(6)] static int get_CookieUsageBehavior(IntPtr p, int* value) => Set(value, (int)Of(p)._cookieUsageBehavior);
            [UnmanagedCallersOnly, Slot(7)] static int put_CookieUsageBehavior(IntPtr p, int value) { Of(p)._cookieUsageBehavior = (HttpCookieUsageBehavior)value; return 0; }
        }
    }

    public sealed unsafe class HttpCacheControl : StandInRuntimeClass
    {
        HttpCacheReadBehavior _readBehavior;
        HttpCacheWriteBehavior _writeBehavior;

        internal HttpCacheControl() => Implement(typeof(IHttpCacheControl), typeof(Slots));

        static HttpCacheControl Of(IntPtr block) => From<HttpCacheControl>(block);

        static class Slots
        {
            [UnmanagedCallersOnly, Slot(6)] static int get_ReadBehavior(IntPtr p, int* value) => Set(value, (int)Of(p)._readBehavior);
            [UnmanagedCallersOnly, Slot(7)] static int put_ReadBehavior(IntPtr p, int value) { Of(p)._readBehavior = (HttpCacheReadBehavior)value; return 0; }
            [UnmanagedCallersOnly, Slot(8)] static int get_WriteBehavior(IntPtr p, int* value) => Set(value, (int)Of(p)._writeBehavior);
            [UnmanagedCallersOnly, Slot(9)] static int put_WriteBehavior(IntPtr p, int value) { Of(p)._writeBehavior = (HttpCacheWriteBehavior)value; return 0; }
        }
    }

    public sealed unsafe class HttpServerCustomValidationRequestedEventArgs : StandInRuntimeClass
    {
        readonly HttpRequestMessage _requestMessage;
        readonly Certificate _serverCertificate;
        readonly IReadOnlyList<ChainValidationResult> _serverCertificateErrors;

        internal bool Rejected { get; private set; }

        internal HttpServerCustomValidationRequestedEventArgs(HttpRequestMessage requestMessage, Certificate serverCertificate, IReadOnlyList<ChainValidationResult> serverCertificateErrors)
        {
            (_requestMessage, _serverCertificate, _serverCertificateErrors) = (requestMessage, serverCertificate, serverCertificateErrors);
            Implement(typeof(IHttpServerCustomValidationRequestedEventArgs), typeof(Slots));
        }

        static HttpServerCustomValidationRequestedEventArgs Of(IntPtr block) => From<HttpServerCustomValidationRequestedEventArgs>(block);

        /// <summary>The stand-in has no intermediate certificates.</summary>
        static class Slots
        {
            /// <summary>
            /// Windows also gives the error severity and GetDeferral; their slots stay zero here,
            /// so a handler can only accept or Reject before it returns, since SendRequest reads
            /// Rejected as soon as the handlers are done.
            /// </summary>
            [UnmanagedCallersOnly, Slot(6)] static int get_RequestMessage(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p)._requestMessage));
            [UnmanagedCallersOnly, Slot(7)] static int get_ServerCertificate(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p)._serverCertificate));
            [UnmanagedCallersOnly, Slot(9)] static int get_ServerCertificateErrors(IntPtr p, IntPtr* value) => Set(value, ToNative(Of(p)._serverCertificateErrors));
            [UnmanagedCallersOnly, Slot(10)] static int get_ServerIntermediateCertificates(IntPtr p, IntPtr* value) => Set(value, ToNative<IReadOnlyList<Certificate>>(new List<Certificate>()));
            [UnmanagedCallersOnly, Slot(11)] static int Reject(IntPtr p) { Of(p).Rejected = true; return 0; }
        }
    }
}
