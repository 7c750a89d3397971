/*
 * Lets managed code read and set a native base protocol filter's options through the
 * IHttpBaseProtocolFilter COM interface. Every stub hands the wrapped COM object, any value, and
 * the method's vtable slot to a shared forwarding helper. All Boolean getters here use one helper
 * and all Boolean setters another. The slot numbers rise from 6 but are not contiguous, so each
 * must match the interface's real layout rather than its position in this class.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Collections.Generic;
using System.Collections;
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
using Windows.Web.Http.Filters;
using Windows.Security.Credentials;

namespace Windows.Web.Http.Filters
{
    static public partial class IHttpBaseProtocolFilter__Impl
    {
        static public partial class Stubs
        {
            /// <summary>
            /// Slot 6 is the first slot after the six inherited IUnknown and IInspectable entries,
            /// as the Vtbl struct in IHttpContent__Impl lays out.
            /// </summary>
            static public System.Boolean get_AllowAutoRedirect(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_17<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, 6);
            }

            /// <summary>
            /// Each Boolean setter here takes the slot right after its getter: 7 after 6, 9 after
            /// 8, 11 after 10 and 24 after 23.
            /// </summary>
            static public void put_AllowAutoRedirect(System.__ComObject __this, System.Boolean value)
            {
                __Interop.ForwardComStubs.Stub_54<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, value, 7);
            }

            static public System.Boolean get_AllowUI(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_17<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, 8);
            }

            static public void put_AllowUI(System.__ComObject __this, System.Boolean value)
            {
                __Interop.ForwardComStubs.Stub_54<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, value, 9);
            }

            static public System.Boolean get_AutomaticDecompression(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_17<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, 10);
            }

            static public void put_AutomaticDecompression(System.__ComObject __this, System.Boolean value)
            {
                __Interop.ForwardComStubs.Stub_54<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, value, 11);
            }

            /// <summary>
            /// Returns the HttpCacheControl object at slot 12; its read and write behaviors are
            /// then changed through the stubs in IHttpCacheControl__Impl.
            /// </summary>
            static public Windows.Web.Http.Filters.HttpCacheControl get_CacheControl(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.Filters.IHttpBaseProtocolFilter, Windows.Web.Http.Filters.HttpCacheControl>(__this, 12);
            }

            /// <summary>
            /// Only a setter is given for the client certificate, at slot 15. It uses the same
            /// two-type-argument helper as the proxy and server credential setters, with
            /// Certificate as the value type.
            /// </summary>
            static public void put_ClientCertificate(System.__ComObject __this, Windows.Security.Cryptography.Certificates.Certificate value)
            {
                __Interop.ForwardComStubs.Stub_19<Windows.Web.Http.Filters.IHttpBaseProtocolFilter, Windows.Security.Cryptography.Certificates.Certificate>(__this, value, 15);
            }

            /// <summary>
            /// Only a getter is given, at slot 16, and its result is typed as a mutable IList of
            /// ChainValidationResult values.
            /// </summary>
            static public System.Collections.Generic.IList<Windows.Security.Cryptography.Certificates.ChainValidationResult> get_IgnorableServerCertificateErrors(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.Filters.IHttpBaseProtocolFilter,
        System.Collections.Generic.IList<Windows.Security.Cryptography.Certificates.ChainValidationResult>>(__this, 16);
            }

            /// <summary>
            /// UInt32 has its own pair of helpers, 17 for reading and 18 for writing. The value
            /// crosses as an unsigned 32-bit number with no cast, unlike the enum setters, which
            /// cast to Int32.
            /// </summary>
            static public System.UInt32 get_MaxConnectionsPerServer(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_37<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, 17);
            }

            static public void put_MaxConnectionsPerServer(System.__ComObject __this, System.UInt32 value)
            {
                __Interop.ForwardComStubs.Stub_39<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, value, 18);
            }

            /// <summary>
            /// The proxy and server credential setters share the same helper and value type and
            /// differ only in slot, 20 against 22. Swapping the two numbers would send each
            /// credential to the other property.
            /// </summary>
            static public void put_ProxyCredential(System.__ComObject __this, Windows.Security.Credentials.PasswordCredential value)
            {
                __Interop.ForwardComStubs.Stub_19<Windows.Web.Http.Filters.IHttpBaseProtocolFilter, Windows.Security.Credentials.PasswordCredential>(__this, value, 20);
            }

            static public void put_ServerCredential(System.__ComObject __this, Windows.Security.Credentials.PasswordCredential value)
            {
                __Interop.ForwardComStubs.Stub_19<Windows.Web.Http.Filters.IHttpBaseProtocolFilter, Windows.Security.Credentials.PasswordCredential>(__this, value, 22);
            }

            static public System.Boolean get_UseProxy(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_17<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, 23);
            }

            static public void put_UseProxy(System.__ComObject __this, System.Boolean value)
            {
                __Interop.ForwardComStubs.Stub_54<Windows.Web.Http.Filters.IHttpBaseProtocolFilter>(__this, value, 24);
            }
        }
    }
}
