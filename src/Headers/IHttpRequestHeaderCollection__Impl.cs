/*
 * Appends a header to a native request header collection without validation, through
 * IHttpRequestHeaderCollection. The stub forwards the name and value strings with slot 34 and
 * returns the native Boolean result. It uses the same helper as the content header collection's
 * version at slot 25, so the slot is all that differs.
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

namespace Windows.Web.Http.Headers
{
    static public partial class IHttpRequestHeaderCollection__Impl
    {
        static public partial class Stubs
        {
            static public System.Boolean TryAppendWithoutValidation(System.__ComObject __this, System.String name, System.String value)
            {
                return __Interop.ForwardComStubs.Stub_60<Windows.Web.Http.Headers.IHttpRequestHeaderCollection>(__this, name, value, 34);
            }
        }
    }
}
