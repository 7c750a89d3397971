/*
 * Reads and writes a native filter's cookie usage behavior through the IHttpBaseProtocolFilter3
 * interface, at slots 6 and 7. The getter calls the COM method directly, passing the address of a
 * local enum as the out value, and turns a failing HRESULT into an exception. The setter casts the
 * enum to Int32 and hands it to a shared helper.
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
    static public partial class IHttpBaseProtocolFilter3__Impl
    {
        static public partial class Stubs
        {
            static public unsafe Windows.Web.Http.Filters.HttpCookieUsageBehavior get_CookieUsageBehavior(System.__ComObject __this)
            {
                // Starts at the enum's default so the local holds a defined value before its
                // address is given to native code.
                Windows.Web.Http.Filters.HttpCookieUsageBehavior unsafe_value = default(Windows.Web.Http.Filters.HttpCookieUsageBehavior);

                int __hr = __Interop.ComCallHelpers.Call(__this,
                    typeof(Windows.Web.Http.Filters.IHttpBaseProtocolFilter3).TypeHandle,
                    6,
                    &unsafe_value
                    );
                // Marshal.ThrowExceptionForHR throws for a failing HRESULT before the return is
                // reached, so the out value is handed back only after a successful call.
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);

                return unsafe_value;
            }

            static public void put_CookieUsageBehavior(System.__ComObject __this, Windows.Web.Http.Filters.HttpCookieUsageBehavior value)
            {
                __Interop.ForwardComStubs.Stub_24<Windows.Web.Http.Filters.IHttpBaseProtocolFilter3>(__this, (System.Int32)value, 7);
            }
        }
    }
}
