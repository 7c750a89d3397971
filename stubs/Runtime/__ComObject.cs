// Stand-in for the marshalling runtime's System.__ComObject: the managed wrapper of a native
// object. It holds one reference to the native object's IUnknown, is registered as that object's
// wrapper, and caches the interface pointers that QueryInterface gives it.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace System
{
    public class __ComObject
    {
        static readonly Dictionary<IntPtr, __ComObject> s_wrappers = new();
        readonly Dictionary<RuntimeTypeHandle, IntPtr> _interfaces = new();

        /// <summary>The native object's IUnknown, for which this wrapper holds one reference.</summary>
        internal IntPtr BasePointer { get; private set; }

        internal void Attach(IntPtr unknown)
        {
            BasePointer = unknown;
            lock (s_wrappers) s_wrappers[unknown] = this;
        }

        internal static __ComObject WrapperOf(IntPtr unknown)
        {
            lock (s_wrappers) return s_wrappers.GetValueOrDefault(unknown);
        }

        /// <summary>The native object's pointer for an interface type, asked for once.</summary>
        internal IntPtr GetInterface(RuntimeTypeHandle type)
        {
            lock (_interfaces)
            {
                if (!_interfaces.TryGetValue(type, out IntPtr pointer))
                {
                    pointer = McgMarshal.QueryInterface(BasePointer, McgMarshal.IidOf(Type.GetTypeFromHandle(type)));
                    if (pointer == IntPtr.Zero)
                        throw new InvalidCastException($"The native object does not implement {Type.GetTypeFromHandle(type)}.");
                    _interfaces[type] = pointer;
                }
                return pointer;
            }
        }
    }
}
