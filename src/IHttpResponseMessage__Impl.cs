/*
 * Reads a native HTTP response's body, headers, reason phrase, status code and version through
 * IHttpResponseMessage. Each getter passes the wrapped COM object and its vtable slot to a shared
 * helper, which takes the return type as a type argument or is specific to it. The slots used
 * here, 6, 8, 10, 16 and 18, are not consecutive, so each must match the interface layout rather
 * than its place in this class.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using __Interop;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.ApplicationModel.Calls;
using Windows.ApplicationModel.SocialInfo;
using Windows.Security.Cryptography.Certificates;
using Windows.Storage.FileProperties;
using Windows.Storage.Pickers;
using Windows.Storage.Provider;
using Windows.Storage.Search;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Text;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Controls;
using Windows.Web.Http;
using Windows.Web.Http.Headers;

namespace Windows.Web.Http
{
    static public partial class IHttpResponseMessage__Impl
    {
        static public partial class Stubs
        {
            /// <summary>
            /// Returns the body as IHttpContent, whose stubs in IHttpContent__Impl read, buffer or
            /// measure it.
            /// </summary>
            static public Windows.Web.Http.IHttpContent get_Content(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpResponseMessage, Windows.Web.Http.IHttpContent>(__this, 6);
            }

            static public Windows.Web.Http.Headers.HttpResponseHeaderCollection get_Headers(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpResponseMessage, Windows.Web.Http.Headers.HttpResponseHeaderCollection>(__this, 8);
            }

            static public System.String get_ReasonPhrase(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_1<Windows.Web.Http.IHttpResponseMessage>(__this, 10);
            }

            /// <summary>
            /// Returns the HttpStatusCode enum through its own helper. get_Version shares the
            /// helper that the MaxVersion getter uses for HttpVersion.
            /// </summary>
            static public Windows.Web.Http.HttpStatusCode get_StatusCode(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_63<Windows.Web.Http.IHttpResponseMessage>(__this, 16);
            }

            static public Windows.Web.Http.HttpVersion get_Version(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_59<Windows.Web.Http.IHttpResponseMessage>(__this, 18);
            }
        }
    }
}
