/*
 * Reads and writes how a native HTTP cache control object reads from and writes to the cache,
 * through IHttpCacheControl. Both getters call the COM method directly with the address of a local
 * enum, at slots 6 and 8, and throw on a failing HRESULT. Both setters cast the enum to Int32 and
 * pass it to a shared helper at slots 7 and 9. The object these stubs act on is the
 * HttpCacheControl that get_CacheControl in IHttpBaseProtocolFilter__Impl returns.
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
    static public partial class IHttpCacheControl__Impl
    {
        static public partial class Stubs
        {
            static public unsafe Windows.Web.Http.Filters.HttpCacheReadBehavior get_ReadBehavior(System.__ComObject __this)
            {
                // Default-initialized so the address handed to native code points at a defined
                // value.
                Windows.Web.Http.Filters.HttpCacheReadBehavior unsafe_value = default(Windows.Web.Http.Filters.HttpCacheReadBehavior);

                int __hr = __Interop.ComCallHelpers.Call(__this,
                    typeof(Windows.Web.Http.Filters.IHttpCacheControl).TypeHandle,
                    6,
                    &unsafe_value
                    );
                // Throws before the return when the HRESULT reports failure, so the enum is handed
                // back only after a successful call.
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);

                return unsafe_value;
            }

            static public void put_ReadBehavior(System.__ComObject __this, Windows.Web.Http.Filters.HttpCacheReadBehavior value)
            {
                __Interop.ForwardComStubs.Stub_24<Windows.Web.Http.Filters.IHttpCacheControl>(__this, (System.Int32)value, 7);
            }

            /// <summary>
            /// Follows the same pattern as get_ReadBehavior, one slot pair further on: 8 for
            /// reading and 9 for writing.
            /// </summary>
            static public unsafe Windows.Web.Http.Filters.HttpCacheWriteBehavior get_WriteBehavior(System.__ComObject __this)
            {
                Windows.Web.Http.Filters.HttpCacheWriteBehavior unsafe_value = default(Windows.Web.Http.Filters.HttpCacheWriteBehavior);

                int __hr = __Interop.ComCallHelpers.Call(__this,
                    typeof(Windows.Web.Http.Filters.IHttpCacheControl).TypeHandle,
                    8,
                    &unsafe_value
                    );
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);

                return unsafe_value;
            }

            static public void put_WriteBehavior(System.__ComObject __this, Windows.Web.Http.Filters.HttpCacheWriteBehavior value)
            {
                __Interop.ForwardComStubs.Stub_24<Windows.Web.Http.Filters.IHttpCacheControl>(__this, (System.Int32)value, 9);
            }
        }
    }
}
