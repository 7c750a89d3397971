/*
 * Bridges HttpContent between managed code and native COM in both directions. The Stubs class lets
 * managed code call a native IHttpContent through vtable slots 6 to 12. The Vtbl struct goes the
 * other way: it describes the function table given to native callers of a managed IHttpContent.
 * Its TryComputeLength__n entry unwraps the COM this pointer, calls the managed method and returns
 * an HRESULT. Vtbl's field order and the slot numbers in Stubs describe the same layout and must
 * agree.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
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
    static public partial class IHttpContent__Impl
    {
        static public partial class Stubs
        {
            /// <summary>
            /// Slot 6 matches pfnget_Headers_, the seventh field of Vtbl, which follows the six
            /// inherited entries.
            /// </summary>
            static public Windows.Web.Http.Headers.HttpContentHeaderCollection get_Headers(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpContent, Windows.Web.Http.Headers.HttpContentHeaderCollection>(__this, 6);
            }

            /// <summary>
            /// Slots 6 to 10 all use the same argument-free helper and differ only in return type.
            /// Each asynchronous operation reports UInt64 progress.
            /// </summary>
            static public Windows.Foundation.IAsyncOperationWithProgress<System.UInt64, System.UInt64> BufferAllAsync(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpContent, Windows.Foundation.IAsyncOperationWithProgress<System.UInt64, System.UInt64>>(__this, 7);
            }

            static public Windows.Foundation.IAsyncOperationWithProgress<Windows.Storage.Streams.IBuffer, System.UInt64> ReadAsBufferAsync(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpContent, Windows.Foundation.IAsyncOperationWithProgress<Windows.Storage.Streams.IBuffer, System.UInt64>>(__this, 8);
            }

            static public Windows.Foundation.IAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, System.UInt64> ReadAsInputStreamAsync(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpContent, Windows.Foundation.IAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, System.UInt64>>(__this, 9);
            }

            static public Windows.Foundation.IAsyncOperationWithProgress<System.String, System.UInt64> ReadAsStringAsync(System.__ComObject __this)
            {
                return __Interop.ForwardComStubs.Stub_2<Windows.Web.Http.IHttpContent, Windows.Foundation.IAsyncOperationWithProgress<System.String, System.UInt64>>(__this, 10);
            }

            /// <summary>
            /// Pins the caller's out variable with fixed so native code can write the length
            /// straight into it. Success comes back through a separate SByte that is then turned
            /// into a Boolean.
            /// </summary>
            static public unsafe System.Boolean TryComputeLength(System.__ComObject __this, out System.UInt64 length)
            {
                System.SByte unsafe_succeeded = 0;

                fixed (System.UInt64* unsafe_length = &length)
                {
                    int __hr = __Interop.ComCallHelpers.Call(__this,
                        typeof(Windows.Web.Http.IHttpContent).TypeHandle,
                        11,
                        unsafe_length,
                        &unsafe_succeeded
                        );
                    System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);

                    // Any nonzero byte counts as true: for example, 1 gives true and 0 gives
                    // false.
                    return unsafe_succeeded != 0;
                }
            }

            /// <summary>
            /// Slot 12 takes the output stream as its only argument and returns an operation whose
            /// result and progress are both UInt64.
            /// </summary>
            static public Windows.Foundation.IAsyncOperationWithProgress<System.UInt64, System.UInt64> WriteToStreamAsync(System.__ComObject __this, Windows.Storage.Streams.IOutputStream outputStream)
            {
                return __Interop.ForwardComStubs.Stub_14<Windows.Web.Http.IHttpContent, Windows.Storage.Streams.IOutputStream,
        Windows.Foundation.IAsyncOperationWithProgress<System.UInt64, System.UInt64>>(__this, outputStream, 12);
            }
        }

        /// <summary>
        /// Mirrors the native function table of IHttpContent: six pointers for the IUnknown and
        /// IInspectable methods, then one pointer per interface method in slot order. For example,
        /// pfnTryComputeLength_ is entry 11, the same slot the TryComputeLength stub calls.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(Windows.Web.Http.IHttpContent))]
        [McgRootsTypeAttribute(typeof(Windows.Web.Http.IHttpContent))]
        internal struct Vtbl
        {
            private IntPtr pfnQueryInterface;
            private IntPtr pfnAddRef;
            private IntPtr pfnRelease;
            private IntPtr pfnGetIids;
            private IntPtr pfnGetRuntimeClassName;
            private IntPtr pfnGetTrustLevel;
            private IntPtr pfnget_Headers_;
            private IntPtr pfnBufferAllAsync_;
            private IntPtr pfnReadAsBufferAsync_;
            private IntPtr pfnReadAsInputStreamAsync_;
            private IntPtr pfnReadAsStringAsync_;
            private IntPtr pfnTryComputeLength_;
            private IntPtr pfnWriteToStreamAsync_;
            /// <summary>
            /// The attribute names the data blob that supplies this table's initial contents.
            /// </summary>
            [InitDataBlobAttribute(typeof(VtableBlobs), "$$Windows_Web_Http_IHttpContent__Impl_Vtbl__s_staticVtable")]
            static private IHttpContent__Impl.Vtbl s_staticVtable;
            static private IntPtr s_cachedVtable;
            /// <summary>
            /// Pins s_staticVtable so its address cannot move. It then passes that address, the
            /// s_cachedVtable field by reference and the struct's size to GetCCWVTableCopy, and
            /// returns the pointer it gives back.
            /// </summary>
            internal static unsafe IntPtr GetVtbl()
            {
                fixed (void* pUnboxedData = &s_staticVtable)
                {
                    return McgMarshal.GetCCWVTableCopy(pUnboxedData, ref s_cachedVtable, sizeof(IHttpContent__Impl.Vtbl));
                }
            }

            /// <summary>
            /// Native code reaches this method through the table. It maps pComThis back to the
            /// managed object, casts it to IHttpContent, calls TryComputeLength and writes the
            /// results through the pointers, reporting failure as an HRESULT return value.
            /// </summary>
            [NativeCallableAttribute]
            unsafe static private Int32 TryComputeLength__n(
    System.IntPtr pComThis,
    System.UInt64* unsafe_length,
    System.SByte* unsafe_succeeded__retval
    )
            {
                // Wraps the whole call so that an exception accepted by the PropagateException
                // filter becomes an HRESULT instead of crossing into native code.
                try
                {
                    // Declare managed out parameters for each unsafe parameter
                    System.UInt64 length;
                    // Call the actual function using the new converted parameters
                    System.Boolean unsafe_succeeded__retval_unmarshalled_temp = McgMarshal.FastCast<Windows.Web.Http.IHttpContent>(McgMarshal.ThisPointerToTargetObject(pComThis)).TryComputeLength(out length);
                    // Write unmarshalled value into return value parameter location
                    if (unsafe_succeeded__retval != null)
                        *unsafe_succeeded__retval = unsafe_succeeded__retval_unmarshalled_temp ? (System.SByte)1 : (System.SByte)0;
                    // Copy end for each unsafe out argument
                    *unsafe_length = length;
                    // Return S_OK
                    return 0;
                }
                catch (System.Exception __exception__) when (McgMarshal.PropagateException(__exception__))
                {
                    // On failure, each out location is zeroed when its pointer is non-null, so the
                    // caller does not read a partial result.
                    if (unsafe_length != null)
                        *unsafe_length = default(System.UInt64);
                    if (unsafe_succeeded__retval != null)
                        *unsafe_succeeded__retval = default(System.SByte);
                    // Converts the exception into a WinRT HRESULT, which the native caller
                    // receives as the return value.
                    return McgMarshal.GetHRForExceptionWinRT(__exception__);
                }
            }

        }
    }
}
