/*
 * Subscribes and unsubscribes a handler for the filter's ServerCustomValidationRequested event
 * through IHttpBaseProtocolFilter4. Adding converts the managed TypedEventHandler into a COM
 * interface pointer, calls slot 6 and returns the registration token that native code writes back.
 * Removing passes a token to slot 7 and takes no handler. A caller must therefore keep the token
 * from the add call in order to undo that subscription later.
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
using Windows.Web.Http.Filters;

namespace Windows.Web.Http.Filters
{
    static public partial class IHttpBaseProtocolFilter4__Impl
    {
        static public partial class Stubs
        {
            static public unsafe System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken add_ServerCustomValidationRequested(System.__ComObject __this, Windows.Foundation.TypedEventHandler<Windows.Web.Http.Filters.HttpBaseProtocolFilter, Windows.Web.Http.Filters.HttpServerCustomValidationRequestedEventArgs> handler)
            {
                // Starts as a null pointer so the finally block has a defined value even if
                // converting the delegate throws.
                void* unsafe_handler = default(void*);
                try
                {
                    // Converts the delegate into a COM pointer for the TypedEventHandler interface
                    // type, which is the form native code can invoke when the event fires.
                    unsafe_handler = (void*)System.Runtime.InteropServices.McgMarshal.DelegateToComInterface(handler, typeof(Windows.Foundation.TypedEventHandler<Windows.Web.Http.Filters.HttpBaseProtocolFilter, Windows.Web.Http.Filters.HttpServerCustomValidationRequestedEventArgs>).TypeHandle);
                    System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken unsafe_token = default(System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken);

                    // Passes the handler pointer in and the token's address out; on success the
                    // native side fills the token.
                    int __hr = __Interop.ComCallHelpers.Call(__this,
                        typeof(Windows.Web.Http.Filters.IHttpBaseProtocolFilter4).TypeHandle,
                        6,
                        unsafe_handler,
                        &unsafe_token
                        );
                    System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);

                    return unsafe_token;
                }
                finally
                {
                    // Ensure that all marshalling for outgoing arguments are cleaned up even if an exception happens
                    System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(unsafe_handler));
                }
            }

            /// <summary>
            /// Takes only the token, so it must be the value an earlier
            /// add_ServerCustomValidationRequested call returned for this same object.
            /// </summary>
            static public void remove_ServerCustomValidationRequested(System.__ComObject __this, System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken token)
            {
                __Interop.ForwardComStubs.Stub_6<Windows.Web.Http.Filters.IHttpBaseProtocolFilter4>(__this, token, 7);
            }
        }
    }
}
