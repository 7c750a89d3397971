/*
 * Bridges a Windows Runtime iterator over pairs of a string and a sequence of strings between
 * managed and native code, in both directions. Stubs calls a native iterator through its vtable
 * slots 6 to 9 and turns each returned IKeyValuePair pointer into a managed KeyValuePair.
 * Dispatcher is the COM object wrapper that implements the managed interface by forwarding every
 * member to Stubs. Vtbl describes the native vtable used when a managed iterator is handed to
 * native callers: its native-callable functions recover the managed iterator from the this
 * pointer, call it, and wrap the results as COM interface pointers. Failing HRESULTs become
 * exceptions on the way in, and exceptions become HRESULTs on the way out.
 */
namespace Windows.Foundation.Collections
{
    public static class IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl
    {
        public static class Stubs
        {
            public static global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> get_Current(global::System.__ComObject @__this)
            {
                unsafe
                {
                    void* @__retval = default(void*);
                    try
                    {
                        @__retval = null;
                        // Slot 6 is the Current getter, the first entry after the six IUnknown and
                        // IInspectable entries, in the same order as the pfn fields of Vtbl; the
                        // native object writes one interface pointer into the out parameter.
                        global::System.Int32 @hr = global::__Interop.ComCallHelpers.Call(@__this, typeof(global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>).TypeHandle, 6, &@__retval);
                        // This throws before any conversion when the HRESULT reports failure; the
                        // finally block still runs and releases whatever the out parameter holds.
                        global::System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(@hr);
                        // The pointer is wrapped as the pair interface and not unboxed, so Key and
                        // Value are read through interface calls on the wrapper.
                        global::Windows.Foundation.Collections.IKeyValuePair<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>> __retvalUnboxed = (global::Windows.Foundation.Collections.IKeyValuePair<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>>)global::System.Runtime.InteropServices.McgMarshal.ComInterfaceToObject_NoUnboxing((global::System.IntPtr)@__retval, typeof(global::Windows.Foundation.Collections.IKeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>).TypeHandle);
                        // The two properties are read into a fresh managed struct before the
                        // finally block releases the native pointer.
                        return new global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>(__retvalUnboxed.Key, __retvalUnboxed.Value);
                    }
                    finally
                    {
                        // This runs on success and on failure, so the reference the native call
                        // handed back is given up exactly once and is not leaked when the
                        // conversion throws.
                        global::System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new global::System.IntPtr(@__retval));
                    }
                }
            }

            public static global::System.Boolean get_HasCurrent(global::System.__ComObject @__this)
            {
                // Slots 7 and 8 both return a boolean through the same forwarding helper, and only
                // the slot index tells them apart.
                return __Interop.ForwardComStubs.Stub_17<global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>>(@__this, 7);
            }

            public static global::System.Boolean MoveNext(global::System.__ComObject @__this)
            {
                return __Interop.ForwardComStubs.Stub_17<global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>>(@__this, 8);
            }

            /// <summary>
            /// A null items array skips the native buffer entirely, and the call then passes a
            /// length of zero and a null pointer.
            /// </summary>
            public static unsafe global::System.UInt32 GetMany(global::System.__ComObject @__this, global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>[] @items)
            {
                global::System.UInt32 @itemsMcgLength = 0;
                void** @itemsNative = default(void**);
                try
                {
                    if (@items != null)
                    @itemsMcgLength = (global::System.UInt32)@items.Length;
                    if (@items != null)
                        @itemsNative = (void**)global::System.Runtime.InteropServices.McgMarshal.CoTaskMemAllocAndZeroMemory((global::System.IntPtr)(checked(@itemsMcgLength * sizeof(void*))));
                    global::System.UInt32 @result = default(global::System.UInt32);
                    // Slot 9 receives the capacity, the pointer buffer and an out count; the count
                    // is how many leading slots the native side filled.
                    global::System.Int32 @hr = global::__Interop.ComCallHelpers.Call(@__this, typeof(global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>).TypeHandle, 9, @itemsMcgLength, @itemsNative, &@result);
                    global::System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(@hr);
                    if (@items != null)
                    {
                        // Each native pair that the call returned (the first @result slots) is
                        // converted and its Key and Value are copied into items; the slots after
                        // them may be null and are not read. The native pointers stay in the
                        // buffer for the finally block to release.
                        for (global::System.UInt32 @__i = 0; @__i < @result; @__i++)
                        {
                            global::Windows.Foundation.Collections.IKeyValuePair<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>> @items__unboxed = (global::Windows.Foundation.Collections.IKeyValuePair<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>>)global::System.Runtime.InteropServices.McgMarshal.ComInterfaceToObject_NoUnboxing((global::System.IntPtr)(*(void**)((byte*)@itemsNative + @__i * sizeof(void*))), typeof(global::Windows.Foundation.Collections.IKeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>).TypeHandle);
                            @items[@__i] = new global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>(@items__unboxed.Key, @items__unboxed.Value);
                        }
                    }
                    // The count goes back as reported, so array elements at or beyond it keep
                    // their earlier contents. For example, with 4 items and a result of 2,
                    // items[2] and items[3] are left untouched.
                    return @result;
                }
                finally
                {
                    if (@itemsNative != null)
                    {
                        // The release covers every slot up to the allocated length, not just the
                        // returned count, so pointers are also released when the conversion loop
                        // throws partway through.
                        for (global::System.UInt32 @__i = 0; @__i < @itemsMcgLength; @__i++)
                        {
                            global::System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new global::System.IntPtr((*(void**)((byte*)@itemsNative + @__i * sizeof(void*)))));
                        }
                    }
                    // The buffer is freed after the pointers it held have been released, and this
                    // runs on every path, including when allocation never happened.
                    global::System.Runtime.InteropServices.McgMarshal.SafeCoTaskMemFree(@itemsNative);
                }
            }
        }

        /// <summary>
        /// Dispatcher inherits __ComObject, so the stubs receive it as the native object whose
        /// vtable they call; it adds no state of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.DependencyReductionConditionallyDependentAttribute(typeof(global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>))]
        internal class Dispatcher : global::System.__ComObject, IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>
        {
            /// <summary>
            /// Each explicit interface member passes this to the matching stub, so a managed caller
            /// holding the interface reaches the native slots 6 to 9.
            /// </summary>
            global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>.Current
            {
                get
                {
                    return global::Windows.Foundation.Collections.IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl.Stubs.get_Current(this);
                }
            }

            bool global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>.HasCurrent
            {
                get
                {
                    return global::Windows.Foundation.Collections.IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl.Stubs.get_HasCurrent(this);
                }
            }

            bool global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>.MoveNext()
            {
                return global::Windows.Foundation.Collections.IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl.Stubs.MoveNext(this);
            }

            uint global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>.GetMany(global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>[] @items)
            {
                return global::Windows.Foundation.Collections.IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl.Stubs.GetMany(this, @items);
            }
        }

        /// <summary>
        /// The layout of this struct is the native vtable given to COM callers for a managed
        /// iterator, so fields cannot be reordered or removed without changing the slot indices
        /// native code uses.
        /// </summary>
        [global::System.Runtime.CompilerServices.DependencyReductionConditionallyDependentAttribute(typeof(global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>))]
        [global::System.Runtime.InteropServices.McgRootsTypeAttribute(typeof(global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>))]
        internal struct Vtbl
        {
            /// <summary>
            /// The static instance is filled from a named data blob that supplies the initial
            /// function pointers.
            /// </summary>
            [global::System.Runtime.CompilerServices.InitDataBlobAttribute(typeof(global::VtableBlobs), "$$Windows_Foundation_Collections_IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl_Vtbl__s_staticVtable")]
            private static global::Windows.Foundation.Collections.IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl.Vtbl @s_staticVtable;

            /// <summary>
            /// This holds the vtable copy after the first call to GetVtbl, so later calls can
            /// return it without copying again.
            /// </summary>
            private static global::System.IntPtr @s_cachedVtable;
            /// <summary>
            /// Fields 0 to 5 are the IUnknown and IInspectable entries; the four that follow are
            /// slots 6 to 9, matching the indices Stubs passes to ComCallHelpers.Call.
            /// </summary>
            private global::System.IntPtr pfnQueryInterface;
            private global::System.IntPtr pfnAddRef;
            private global::System.IntPtr pfnRelease;
            private global::System.IntPtr pfnGetIids;
            private global::System.IntPtr pfnGetRuntimeClassName;
            private global::System.IntPtr pfnGetTrustLevel;
            private global::System.IntPtr pfnget_Current_;
            private global::System.IntPtr pfnget_HasCurrent_;
            private global::System.IntPtr pfnMoveNext_;
            private global::System.IntPtr pfnGetMany_;
            /// <summary>
            /// Mcg CCW support : Returns the cached vtable if it exists or initializes the vtable
            /// </summary>
            internal static unsafe global::System.IntPtr GetVtbl()
            {
                // Pinning the static struct gives a fixed address to copy from; the size passed is
                // that of the whole struct, ten pointers.
                fixed (void* @__vtableFromBlob = &s_staticVtable)
                {
                    return global::System.Runtime.InteropServices.McgMarshal.GetCCWVTableCopy(@__vtableFromBlob, ref @s_cachedVtable, sizeof(global::Windows.Foundation.Collections.IIterator_A__scg_KeyValuePair_A_string_j__scg_IEnumerable_A_string_V__V__V___Impl.Vtbl));
                }
            }

            /// <summary>
            /// Mcg CCW support : Function corresponding to the vtable slot for 'Current' property (get accessor)
            /// </summary>
            [global::System.Runtime.InteropServices.NativeCallableAttribute]
            private static unsafe global::System.Int32 get_Current__n(global::System.IntPtr @pComThis, void** unsafe___value__retval)
            {
                // The out pointer is cleared first, so a native caller sees null when the managed
                // getter throws before anything is written.
                if (unsafe___value__retval != null)
                {
                    *unsafe___value__retval = default(void*);
                }
                global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> @managedResult = default(global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>);
                try
                {
                    // The COM this pointer is mapped back to the managed object and cast to the
                    // iterator interface before reading Current.
                    @managedResult = global::System.Runtime.InteropServices.McgMarshal.FastCast<global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>>(global::System.Runtime.InteropServices.McgMarshal.ThisPointerToTargetObject(@pComThis)).Current;
                    if (unsafe___value__retval != null)
                    {
                        // The pair struct is wrapped in an object that implements the native pair
                        // interface, and that object is then exposed as a COM interface pointer
                        // for the caller.
                        global::Windows.Foundation.Collections.IKeyValuePair<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>> value__retval = new global::System.Runtime.InteropServices.WindowsRuntime.CLRIKeyValuePairImpl<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>>(ref @managedResult);
                        *unsafe___value__retval = (void*)global::System.Runtime.InteropServices.McgMarshal.ManagedObjectToComInterface(value__retval, typeof(global::Windows.Foundation.Collections.IKeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>).TypeHandle);
                    }
                    // Zero is the success HRESULT returned to the native caller.
                    return default(global::System.Int32);
                }
                catch (global::System.Exception ex) when (global::System.Runtime.InteropServices.McgMarshal.PropagateException(ex))
                {
                    // Any pointer already written is released and the slot nulled, so a failing
                    // call hands back no reference.
                    if (unsafe___value__retval != null)
                    {
                        global::System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new global::System.IntPtr(*unsafe___value__retval));
                        *unsafe___value__retval = null;
                    }
                    return global::System.Runtime.InteropServices.McgMarshal.GetHRForExceptionWinRT(ex);
                }
            }

            /// <summary>
            /// Mcg CCW support : Function corresponding to the vtable slot for 'GetMany' method
            /// </summary>
            [global::System.Runtime.InteropServices.NativeCallableAttribute]
            private static unsafe global::System.Int32 GetMany__n(global::System.IntPtr @pComThis, global::System.UInt32 unsafe_items_mcgLength, void** unsafe_items, global::System.UInt32* unsafe___value__retval)
            {
                // On entry the native caller owns a buffer of unsafe_items_mcgLength pointer
                // slots; they are all nulled first so the catch block can release every slot
                // safely.
                global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>[] @managedItems = null;
                global::System.UInt32 @managedResult = default(global::System.UInt32);
                if (unsafe_items != null)
                {
                    for (global::System.UInt32 @i = 0; @i < unsafe_items_mcgLength; @i++)
                    {
                        (*(void**)((byte*)unsafe_items + @i * sizeof(void*))) = default(void*);
                    }
                }
                try
                {
                    // The checked cast makes a length above int.MaxValue throw OverflowException
                    // inside the try, where it becomes an HRESULT.
                    @managedItems = new global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>[checked((global::System.Int32)unsafe_items_mcgLength)];
                    // The managed iterator fills the temporary array and returns how many elements
                    // it wrote.
                    @managedResult = global::System.Runtime.InteropServices.McgMarshal.FastCast<global::Windows.Foundation.Collections.IIterator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>>>(global::System.Runtime.InteropServices.McgMarshal.ThisPointerToTargetObject(@pComThis)).GetMany(@managedItems);
                    if (unsafe___value__retval != null)
                    {
                        *unsafe___value__retval = @managedResult;
                    }
                    if (@managedItems != null)
                    {
                        // Every slot up to the capacity is wrapped, not just the returned count.
                        // For example, with capacity 4 and a result of 2, slots 2 and 3 hold
                        // wrappers of default pairs whose Key and Value are null.
                        for (global::System.UInt32 @i = 0; @i < unsafe_items_mcgLength; @i++)
                        {
                            global::Windows.Foundation.Collections.IKeyValuePair<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>> value_items = new global::System.Runtime.InteropServices.WindowsRuntime.CLRIKeyValuePairImpl<global::System.String, global::System.Collections.Generic.IEnumerable<global::System.String>>(ref @managedItems[@i]);
                            (*(void**)((byte*)unsafe_items + @i * sizeof(void*))) = (void*)global::System.Runtime.InteropServices.McgMarshal.ManagedObjectToComInterface(value_items, typeof(global::Windows.Foundation.Collections.IKeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>).TypeHandle);
                        }
                    }
                    return default(global::System.Int32);
                }
                catch (global::System.Exception ex) when (global::System.Runtime.InteropServices.McgMarshal.PropagateException(ex))
                {
                    // The release covers every slot, so pointers written before the exception are
                    // released; slots never reached are still null from the first loop.
                    if (unsafe_items != null)
                    {
                        for (global::System.UInt32 @i = 0; @i < unsafe_items_mcgLength; @i++)
                        {
                            global::System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new global::System.IntPtr((*(void**)((byte*)unsafe_items + @i * sizeof(void*)))));
                        }
                    }
                    // Nulling the slots after release leaves the native caller no released
                    // pointers to use.
                    if (unsafe_items != null)
                    {
                        for (global::System.UInt32 @i = 0; @i < unsafe_items_mcgLength; @i++)
                        {
                            (*(void**)((byte*)unsafe_items + @i * sizeof(void*))) = null;
                        }
                    }
                    // The count is reset to zero, so a failed call reports no items alongside its
                    // failure HRESULT.
                    if (unsafe___value__retval != null)
                    {
                        *unsafe___value__retval = default(global::System.UInt32);
                    }
                    return global::System.Runtime.InteropServices.McgMarshal.GetHRForExceptionWinRT(ex);
                }
            }
        }
    }
}
