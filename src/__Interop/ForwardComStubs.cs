namespace __Interop
{
    /// <summary>
    /// The stubs that interface stubs share, one per signature shape. Each marshals its arguments
    /// (bool as one byte, enum as Int32, string as an HSTRING, object as an interface pointer),
    /// calls the slot through ComCallHelpers.Call, throws the exception for a failing HRESULT,
    /// converts the result and releases what it owns.
    /// </summary>
    static public partial class ForwardComStubs
    {
        /// <summary>
        /// A string getter. The HSTRING is owned here and freed once read.
        /// </summary>
        static public unsafe System.String Stub_1<TThis>(System.__ComObject __this, int __targetIndex)
        {
            System.IntPtr unsafe___value = default(System.IntPtr);
            try
            {
                int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &unsafe___value);
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
                return System.Runtime.InteropServices.McgMarshal.HStringToString(unsafe___value);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.FreeHString(unsafe___value);
            }
        }

        /// <summary>
        /// An object getter. The returned pointer carries a reference owned here, released once the
        /// object is converted.
        /// </summary>
        static public unsafe TResult Stub_2<TThis, TResult>(System.__ComObject __this, int __targetIndex)
        {
            void* unsafe___value = default(void*);
            try
            {
                int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &unsafe___value);
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
                return (TResult)System.Runtime.InteropServices.McgMarshal.ComInterfaceToObject_NoUnboxing(new System.IntPtr(unsafe___value), typeof(TResult).TypeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(unsafe___value));
            }
        }

        /// <summary>
        /// Removes an event handler by the token that its add call returned.
        /// </summary>
        static public void Stub_6<TThis>(System.__ComObject __this, System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken token, int __targetIndex)
        {
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, token);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
        }

        /// <summary>
        /// A method with no arguments and no result.
        /// </summary>
        static public void Stub_13<TThis>(System.__ComObject __this, int __targetIndex)
        {
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
        }

        /// <summary>
        /// A method that takes an object and returns an object. Both pointers carry a reference
        /// owned here.
        /// </summary>
        static public unsafe TResult Stub_14<TThis, TArg, TResult>(System.__ComObject __this, TArg arg, int __targetIndex)
        {
            void* unsafe_arg = default(void*);
            void* unsafe___value = default(void*);
            try
            {
                unsafe_arg = (void*)System.Runtime.InteropServices.McgMarshal.ManagedObjectToComInterface(arg, typeof(TArg).TypeHandle);
                int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, unsafe_arg, &unsafe___value);
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
                return (TResult)System.Runtime.InteropServices.McgMarshal.ComInterfaceToObject_NoUnboxing(new System.IntPtr(unsafe___value), typeof(TResult).TypeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(unsafe_arg));
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(unsafe___value));
            }
        }

        /// <summary>
        /// A bool getter: the native side writes one byte, and any nonzero byte is true.
        /// </summary>
        static public unsafe System.Boolean Stub_17<TThis>(System.__ComObject __this, int __targetIndex)
        {
            System.Byte unsafe___value = 0;
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &unsafe___value);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
            return unsafe___value != 0;
        }

        /// <summary>
        /// An object setter. The pointer passed carries a reference owned here.
        /// </summary>
        static public unsafe void Stub_19<TThis, TArg>(System.__ComObject __this, TArg value, int __targetIndex)
        {
            void* unsafe_value = default(void*);
            try
            {
                unsafe_value = (void*)System.Runtime.InteropServices.McgMarshal.ManagedObjectToComInterface(value, typeof(TArg).TypeHandle);
                int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, unsafe_value);
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(unsafe_value));
            }
        }

        /// <summary>
        /// An enum setter; the caller has cast the enum to Int32.
        /// </summary>
        static public void Stub_24<TThis>(System.__ComObject __this, System.Int32 value, int __targetIndex)
        {
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
        }

        static public unsafe System.UInt32 Stub_37<TThis>(System.__ComObject __this, int __targetIndex)
        {
            System.UInt32 unsafe___value = 0;
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &unsafe___value);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
            return unsafe___value;
        }

        static public void Stub_39<TThis>(System.__ComObject __this, System.UInt32 value, int __targetIndex)
        {
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
        }

        /// <summary>
        /// A bool setter: the value crosses as one byte, 1 or 0.
        /// </summary>
        static public void Stub_54<TThis>(System.__ComObject __this, System.Boolean value, int __targetIndex)
        {
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value ? (System.Byte)1 : (System.Byte)0);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
        }

        /// <summary>
        /// An HttpVersion getter: the enum crosses as Int32.
        /// </summary>
        static public unsafe Windows.Web.Http.HttpVersion Stub_59<TThis>(System.__ComObject __this, int __targetIndex)
        {
            System.Int32 unsafe___value = 0;
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &unsafe___value);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
            return (Windows.Web.Http.HttpVersion)unsafe___value;
        }

        /// <summary>
        /// Two strings in, a bool out. Both HSTRINGs are owned here and freed after the call.
        /// </summary>
        static public unsafe System.Boolean Stub_60<TThis>(System.__ComObject __this, System.String name, System.String value, int __targetIndex)
        {
            System.IntPtr unsafe_name = default(System.IntPtr);
            System.IntPtr unsafe_value = default(System.IntPtr);
            System.Byte unsafe___value = 0;
            try
            {
                unsafe_name = System.Runtime.InteropServices.McgMarshal.StringToHString(name);
                unsafe_value = System.Runtime.InteropServices.McgMarshal.StringToHString(value);
                int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, (void*)unsafe_name, (void*)unsafe_value, &unsafe___value);
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
                return unsafe___value != 0;
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.FreeHString(unsafe_name);
                System.Runtime.InteropServices.McgMarshal.FreeHString(unsafe_value);
            }
        }

        /// <summary>
        /// An HttpStatusCode getter: the enum crosses as Int32.
        /// </summary>
        static public unsafe Windows.Web.Http.HttpStatusCode Stub_63<TThis>(System.__ComObject __this, int __targetIndex)
        {
            System.Int32 unsafe___value = 0;
            int __hr = __Interop.ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &unsafe___value);
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(__hr);
            return (Windows.Web.Http.HttpStatusCode)unsafe___value;
        }
    }
}
