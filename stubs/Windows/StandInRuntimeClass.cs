// Stand-in for the Windows Runtime: the base of its stand-in objects. Each is a real native object
// that builds a block {vtable, GCHandle of this object} per interface, whose slots are the
// [UnmanagedCallersOnly] methods marked [Slot(n)] of a class given for that interface, and is
// registered as the wrapper of its IUnknown block. Its blocks answer QueryInterface with the
// function below, so the runtime never takes them for CCWs. A stand-in object and its blocks are
// never freed: its reference count is kept, but reaching zero frees nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Windows.Foundation
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class SlotAttribute(int slot) : Attribute
    {
        public int Slot { get; } = slot;
    }

    public abstract unsafe class StandInRuntimeClass : System.__ComObject
    {
        static readonly Dictionary<Type, IntPtr> s_vtables = new();
        readonly Dictionary<Guid, IntPtr> _blocks = new();
        readonly GCHandle _self;
        int _references;

        /// <summary>An unwrapped object is a native object that no wrapper stands for yet.</summary>
        private protected StandInRuntimeClass(bool wrapped = true)
        {
            _self = GCHandle.Alloc(this);
            IntPtr unknown = Implement(typeof(object), typeof(StandInRuntimeClass));
            if (wrapped)
                Attach(unknown);
        }

        /// <summary>Builds the native block for an interface, its vtable from the [Slot] methods of slots.</summary>
        private protected IntPtr Implement(Type iface, Type slots)
        {
            IntPtr vtable;
            lock (s_vtables)
            {
                if (!s_vtables.TryGetValue(slots, out vtable))
                {
                    MethodInfo[] methods = slots.GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(m => m.IsDefined(typeof(SlotAttribute))).ToArray();
                    int length = methods.Select(m => m.GetCustomAttribute<SlotAttribute>().Slot + 1).Append(3).Max();
                    IntPtr* functions = (IntPtr*)NativeMemory.AllocZeroed((nuint)(length * sizeof(IntPtr)));
                    functions[0] = (IntPtr)(delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)&QueryInterface;
                    functions[1] = (IntPtr)(delegate* unmanaged<IntPtr, uint>)&AddRef;
                    functions[2] = (IntPtr)(delegate* unmanaged<IntPtr, uint>)&Release;
                    foreach (MethodInfo method in methods)
                        functions[method.GetCustomAttribute<SlotAttribute>().Slot] = method.MethodHandle.GetFunctionPointer();
                    s_vtables[slots] = vtable = (IntPtr)functions;
                }
            }
            IntPtr* block = (IntPtr*)NativeMemory.Alloc((nuint)(2 * sizeof(IntPtr)));
            block[0] = vtable;
            block[1] = GCHandle.ToIntPtr(_self);
            _blocks[McgMarshal.IidOf(iface)] = (IntPtr)block;
            return (IntPtr)block;
        }

        /// <summary>The stand-in object whose block a slot function is called on.</summary>
        private protected static T From<T>(IntPtr block) => (T)GCHandle.FromIntPtr(((IntPtr*)block)[1]).Target;

        /// <summary>Writes a slot's out value and returns S_OK.</summary>
        private protected static int Set<T>(T* target, T value) where T : unmanaged
        {
            *target = value;
            return 0;
        }

        /// <summary>An object as the native pointer that a slot hands out; the caller owns one reference.</summary>
        private protected static IntPtr ToNative<T>(T value) => McgMarshal.ManagedObjectToComInterface(value, typeof(T).TypeHandle);

        /// <summary>A native pointer that a slot receives, as its object.</summary>
        private protected static T ToManaged<T>(IntPtr pointer) => (T)McgMarshal.ComInterfaceToObject_NoUnboxing(pointer, typeof(T).TypeHandle);

        [UnmanagedCallersOnly]
        static int QueryInterface(IntPtr block, Guid* iid, IntPtr* result)
        {
            StandInRuntimeClass self = From<StandInRuntimeClass>(block);
            if (!self._blocks.TryGetValue(*iid, out *result))
                return unchecked((int)0x80004002);
            Interlocked.Increment(ref self._references);
            return 0;
        }

        [UnmanagedCallersOnly]
        static uint AddRef(IntPtr block) => (uint)Interlocked.Increment(ref From<StandInRuntimeClass>(block)._references);

        [UnmanagedCallersOnly]
        static uint Release(IntPtr block) => (uint)Interlocked.Decrement(ref From<StandInRuntimeClass>(block)._references);
    }
}
