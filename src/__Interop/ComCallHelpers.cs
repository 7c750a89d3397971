/*
 * Makes one native interface call from a wrapper, an interface type and a vtable slot index. Slot
 * gets the interface pointer through the wrapper's GetInterface, which asks QueryInterface once
 * per type and caches the answer, then reads the function pointer stored at that slot. Each Call
 * overload invokes that function with the interface pointer first, then its own arguments, and
 * hands the HRESULT back unchecked; the ForwardComStubs methods throw on failure. The overloads
 * differ only in the argument types they push, so a stub must pick the one that matches the native
 * method's signature exactly, or the call is made with the wrong argument layout.
 */
namespace __Interop
{
    /// <summary>
    /// Calls one vtable slot of a native interface: the interface pointer for the type comes from
    /// the wrapper (QueryInterface, cached there), is passed first, and the HRESULT comes back.
    /// One overload per argument shape that the stubs use.
    /// </summary>
    static public partial class ComCallHelpers
    {
        static unsafe void* Slot(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, out System.IntPtr pComThis)
        {
            // GetInterface throws InvalidCastException when the native object lacks the interface,
            // so no call is made then. The pointer is not AddRef'd here, because the wrapper's
            // cache keeps it.
            pComThis = __this.GetInterface(typeHandle);
            // An interface pointer points at its vtable pointer: the first dereference gives the
            // table, and the index picks the function. McgMarshal reads slots 0, 1 and 2 as
            // QueryInterface, AddRef and Release, and its CCW tables begin with six base slots.
            return (*(void***)pComThis)[slot];
        }

        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            // This shape is for methods that take nothing but the interface pointer.
            return ((delegate* unmanaged<System.IntPtr, int>)pfn)(pComThis);
        }

        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, void* arg0)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, void*, int>)pfn)(pComThis, arg0);
        }

        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, void* arg0, void* arg1)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, void*, void*, int>)pfn)(pComThis, arg0, arg1);
        }

        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, void* arg0, void* arg1, void* arg2)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, void*, void*, void*, int>)pfn)(pComThis, arg0, arg1, arg2);
        }

        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, System.UInt32 arg0, void* arg1, void* arg2)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, System.UInt32, void*, void*, int>)pfn)(pComThis, arg0, arg1, arg2);
        }

        /// <summary>A bool crosses as one byte.</summary>
        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, System.Byte arg0)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, System.Byte, int>)pfn)(pComThis, arg0);
        }

        /// <summary>An enum crosses as Int32.</summary>
        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, System.Int32 arg0)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, System.Int32, int>)pfn)(pComThis, arg0);
        }

        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, System.UInt32 arg0)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, System.UInt32, int>)pfn)(pComThis, arg0);
        }

        /// <summary>
        /// The token is passed by value. Here it is a struct holding one long, so it crosses as 8
        /// bytes rather than through a pointer.
        /// </summary>
        static public unsafe int Call(System.__ComObject __this, System.RuntimeTypeHandle typeHandle, int slot, System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken arg0)
        {
            void* pfn = Slot(__this, typeHandle, slot, out System.IntPtr pComThis);
            return ((delegate* unmanaged<System.IntPtr, System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken, int>)pfn)(pComThis, arg0);
        }
    }
}
