/*
 * Reads and writes the MaxVersion setting of a native filter object through the
 * IHttpBaseProtocolFilter2 COM interface. Each stub passes the wrapped COM object to a shared
 * forwarding helper along with the method's vtable slot: 6 for the getter and 7 for the setter.
 * These numbers must stay in step with the interface's layout.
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
    static public partial class IHttpBaseProtocolFilter2__Impl
    {
        static public partial class Stubs
        {
            static public Windows.Web.Http.HttpVersion get_MaxVersion(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_59<Windows.Web.Http.Filters.IHttpBaseProtocolFilter2>(__this, 6);
            }

            /// <summary>
            /// The HttpVersion enum is cast to Int32, so it crosses to slot 7 as a plain 32-bit
            /// integer.
            /// </summary>
            static public void put_MaxVersion(System.__ComObject __this, Windows.Web.Http.HttpVersion value)
            {
                __Interop.ForwardComStubs.Stub_24<Windows.Web.Http.Filters.IHttpBaseProtocolFilter2>(__this, (System.Int32)value, 7);
            }
        }
    }
}
