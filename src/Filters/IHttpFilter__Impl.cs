/*
 * Sends an HTTP request through a native filter object via slot 6 of IHttpFilter. The stub
 * forwards the request message and returns the asynchronous operation that the helper yields. The
 * response and any HttpProgress reports arrive later through that operation, not from this call.
 */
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
    static public partial class IHttpFilter__Impl
    {
        static public partial class Stubs
        {
            /// <summary>
            /// Uses the same helper as WriteToStreamAsync in IHttpContent__Impl, which also takes
            /// one argument and returns an operation with progress.
            /// </summary>
            static public Windows.Foundation.IAsyncOperationWithProgress<Windows.Web.Http.HttpResponseMessage, Windows.Web.Http.HttpProgress> SendRequestAsync(System.__ComObject __this, Windows.Web.Http.HttpRequestMessage request)
            {
                return __Interop.ForwardComStubs.Stub_14<Windows.Web.Http.Filters.IHttpFilter, Windows.Web.Http.HttpRequestMessage,
        Windows.Foundation.IAsyncOperationWithProgress<Windows.Web.Http.HttpResponseMessage, Windows.Web.Http.HttpProgress>>(__this, request, 6);
            }
        }
    }
}
