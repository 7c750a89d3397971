/*
 * Lets a handler of the ServerCustomValidationRequested event inspect the server's certificate
 * data and turn the connection down, through IHttpServerCustomValidationRequestedEventArgs. The
 * getters all go through one helper, which takes the return type as a type argument, and Reject
 * calls slot 11 with no arguments. Handlers registered by add_ServerCustomValidationRequested in
 * IHttpBaseProtocolFilter4__Impl receive these arguments.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Collections.Generic;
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

namespace Windows.Web.Http.Filters
{
    static public partial class IHttpServerCustomValidationRequestedEventArgs__Impl
    {
        static public partial class Stubs
        {
            /// <summary>
            /// Slot 6 yields the request message that is being validated.
            /// </summary>
            static public Windows.Web.Http.HttpRequestMessage get_RequestMessage(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.Filters.IHttpServerCustomValidationRequestedEventArgs, Windows.Web.Http.HttpRequestMessage>(__this, 6);
            }

            static public Windows.Security.Cryptography.Certificates.Certificate get_ServerCertificate(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.Filters.IHttpServerCustomValidationRequestedEventArgs, Windows.Security.Cryptography.Certificates.Certificate>(__this, 7);
            }

            /// <summary>
            /// Slot 9 comes right after slot 7 here; each getter's slot must match the interface's
            /// layout, not its order in this class.
            /// </summary>
            static public System.Collections.Generic.IReadOnlyList<Windows.Security.Cryptography.Certificates.ChainValidationResult> get_ServerCertificateErrors(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.Filters.IHttpServerCustomValidationRequestedEventArgs,
        System.Collections.Generic.IReadOnlyList<Windows.Security.Cryptography.Certificates.ChainValidationResult>>(__this, 9);
            }

            /// <summary>
            /// Returns a read-only list, unlike IgnorableServerCertificateErrors on the filter,
            /// which is typed as a mutable IList.
            /// </summary>
            static public System.Collections.Generic.IReadOnlyList<Windows.Security.Cryptography.Certificates.Certificate> get_ServerIntermediateCertificates(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.Filters.IHttpServerCustomValidationRequestedEventArgs,
        System.Collections.Generic.IReadOnlyList<Windows.Security.Cryptography.Certificates.Certificate>>(__this, 10);
            }

            /// <summary>
            /// Uses a helper that takes only the object and the slot, because Reject has no
            /// parameters and no result.
            /// </summary>
            static public void Reject(System.__ComObject __this)
            {
                __Interop.ForwardComStubs.Stub_13<Windows.Web.Http.Filters.IHttpServerCustomValidationRequestedEventArgs>(__this, 11);
            }
        }
    }
}
