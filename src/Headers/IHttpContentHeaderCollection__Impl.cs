/*
 * Sets the Content-Length of a native content header collection and appends unchecked headers to
 * it, through IHttpContentHeaderCollection. Setting the length converts a nullable ulong into a
 * WinRT IReference<ulong> pointer, or into a null pointer when there is no value. It then calls
 * slot 11 and always releases the pointer in a finally block. TryAppendWithoutValidation forwards
 * a name and value pair to slot 25 and returns the native Boolean result.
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
    static public partial class IHttpContentHeaderCollection__Impl
    {
        static public partial class Stubs
        {
            static public unsafe void put_ContentLength(System.__ComObject __this, System.Nullable<System.UInt64> value)
            {
                // Starts as null so both the no-value branch and the finally block see a defined
                // pointer.
                void* unsafe_value = default(void*);
                try
                {
                    // get, set, propget, propset, convert  System.Nullable<T> Value parameters when T is a type of bool, char, SByte, byte, short, ushort, int, uint, long, ulong, float, double  to IReference<T>
                    if (value.HasValue)
                    {
                        // For example, a length of 1024 is wrapped in a managed ReferenceImpl
                        // holding 1024, which the next line exposes as an IReference<ulong>
                        // interface pointer.
                        System.Runtime.InteropServices.WindowsRuntime.ReferenceImpl<System.UInt64> inst_value = new System.Runtime.InteropServices.WindowsRuntime.ReferenceImpl<System.UInt64>(value.Value, 7);
                        unsafe_value = (void*)System.Runtime.InteropServices.McgMarshal.ManagedObjectToComInterface(inst_value, typeof(Windows.Foundation.IReference<System.UInt64>).TypeHandle);
                    }
                    else
                    {
                        // An empty nullable becomes a null pointer, which is how WinRT represents
                        // a missing IReference value.
                        unsafe_value = default(void*);
                    }
                    int __hr = __Interop.ComCallHelpers.Call(__this,
                        typeof(Windows.Web.Http.Headers.IHttpContentHeaderCollection).TypeHandle,
                        11,
                        unsafe_value
                        );
                    // Throws on a failing HRESULT; the finally block still releases the pointer
                    // afterwards.
                    System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
                }
                finally
                {
                    // Ensure that all marshalling for outgoing arguments are cleaned up even if an exception happens
                    System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(unsafe_value));
                }
            }

            static public System.Boolean TryAppendWithoutValidation(System.__ComObject __this, System.String name, System.String value)
            {
                return __Interop.ForwardComStubs.Stub_60<Windows.Web.Http.Headers.IHttpContentHeaderCollection>(__this, name, value, 25);
            }
        }
    }
}
