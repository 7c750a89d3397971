// Stand-in for the marshalling runtime's McgMarshal: converts between managed objects and native
// interface pointers, builds CCWs (native blocks {vtable, GCHandle, reference count} that native
// callers use to reach managed objects), fills the Vtbl structs' vtables, and handles HSTRINGs.
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace System.Runtime.InteropServices
{
    public static unsafe class McgMarshal
    {
        struct Ccw
        {
            public IntPtr Vtable;
            public IntPtr Handle;
            public int References;
        }

        internal static readonly Guid IID_IUnknown = new("00000000-0000-0000-c000-000000000046");
        static readonly string[] s_baseNames = ["QueryInterface", "AddRef", "Release", "GetIids", "GetRuntimeClassName", "GetTrustLevel"];
        static readonly IntPtr[] s_baseFunctions =
        [
            (IntPtr)(delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)&CcwQueryInterface,
            (IntPtr)(delegate* unmanaged<IntPtr, uint>)&CcwAddRef,
            (IntPtr)(delegate* unmanaged<IntPtr, uint>)&CcwRelease,
            (IntPtr)(delegate* unmanaged<IntPtr, uint*, Guid**, int>)&CcwGetIids,
            (IntPtr)(delegate* unmanaged<IntPtr, IntPtr*, int>)&CcwGetRuntimeClassName,
            (IntPtr)(delegate* unmanaged<IntPtr, int*, int>)&CcwGetTrustLevel,
        ];
        static readonly Dictionary<Type, IntPtr> s_vtables = new();
        static readonly List<Delegate> s_keepAlive = new();

        /// <summary>An interface's IID: IUnknown's own, else derived from the type's full name.</summary>
        internal static Guid IidOf(Type type) =>
            type == typeof(object) ? IID_IUnknown : new Guid(MD5.HashData(Encoding.UTF8.GetBytes(type.FullName)));

        internal static IntPtr QueryInterface(IntPtr pointer, Guid iid)
        {
            IntPtr result;
            int hr = ((delegate* unmanaged<IntPtr, Guid*, IntPtr*, int>)(*(IntPtr**)pointer)[0])(pointer, &iid, &result);
            return hr < 0 ? IntPtr.Zero : result;
        }

        internal static uint AddRef(IntPtr pointer) => ((delegate* unmanaged<IntPtr, uint>)(*(IntPtr**)pointer)[1])(pointer);

        public static void ComSafeRelease(IntPtr pointer)
        {
            if (pointer != IntPtr.Zero)
                ((delegate* unmanaged<IntPtr, uint>)(*(IntPtr**)pointer)[2])(pointer);
        }

        static bool IsCcw(IntPtr pointer) => (*(IntPtr**)pointer)[0] == s_baseFunctions[0];

        /// <summary>
        /// Null gives null, a CCW its managed object, a native object its registered wrapper, else a
        /// new wrapper: the Dispatcher that names the interface, holding the native object.
        /// </summary>
        public static object ComInterfaceToObject_NoUnboxing(IntPtr pointer, RuntimeTypeHandle type)
        {
            if (pointer == IntPtr.Zero)
                return null;
            if (IsCcw(pointer))
                return ThisPointerToTargetObject(pointer);
            IntPtr unknown = QueryInterface(pointer, IID_IUnknown);
            __ComObject wrapper = __ComObject.WrapperOf(unknown);
            if (wrapper != null)
            {
                ComSafeRelease(unknown);
                return wrapper;
            }
            Type iface = Type.GetTypeFromHandle(type);
            Type dispatcher = typeof(McgMarshal).Assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(__ComObject))
                && t.GetCustomAttribute<DependencyReductionConditionallyDependentAttribute>()?.Type == iface);
            wrapper = (__ComObject)Activator.CreateInstance(dispatcher, nonPublic: true);
            wrapper.Attach(unknown);
            return wrapper;
        }

        /// <summary>A wrapper gives its native object; any other object a new CCW for the interface.</summary>
        public static IntPtr ManagedObjectToComInterface(object value, RuntimeTypeHandle type)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is __ComObject wrapper)
            {
                AddRef(wrapper.BasePointer);
                return wrapper.BasePointer;
            }
            Ccw* ccw = (Ccw*)NativeMemory.Alloc((nuint)sizeof(Ccw));
            *ccw = new Ccw { Vtable = VtableFor(Type.GetTypeFromHandle(type)), Handle = GCHandle.ToIntPtr(GCHandle.Alloc(value)), References = 1 };
            return (IntPtr)ccw;
        }

        public static IntPtr DelegateToComInterface(Delegate handler, RuntimeTypeHandle type) => ManagedObjectToComInterface(handler, type);

        public static object ThisPointerToTargetObject(IntPtr pComThis) => GCHandle.FromIntPtr(((Ccw*)pComThis)->Handle).Target;

        /// <summary>The Vtbl struct's vtable when [McgRootsType] names the interface, else the six base slots.</summary>
        static IntPtr VtableFor(Type iface)
        {
            lock (s_vtables)
            {
                if (!s_vtables.TryGetValue(iface, out IntPtr vtable))
                {
                    Type vtbl = typeof(McgMarshal).Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<McgRootsTypeAttribute>()?.Type == iface);
                    if (vtbl == null)
                    {
                        fixed (IntPtr* baseFunctions = s_baseFunctions)
                            vtable = GetCCWVTableCopy(baseFunctions, ref vtable, s_baseFunctions.Length * sizeof(IntPtr));
                    }
                    else
                    {
                        FillVtableBlob(vtbl);
                        vtable = (IntPtr)vtbl.GetMethod("GetVtbl", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                    }
                    s_vtables[iface] = vtable;
                }
                return vtable;
            }
        }

        /// <summary>
        /// Fills the struct's [InitDataBlob] field: the base functions in the six base fields, each
        /// pfnX_ with the struct's X__n made callable from native code, and zero where there is none.
        /// </summary>
        static void FillVtableBlob(Type vtbl)
        {
            object blob = Activator.CreateInstance(vtbl);
            foreach (FieldInfo field in vtbl.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                string member = field.Name.Substring("pfn".Length);
                int baseSlot = Array.IndexOf(s_baseNames, member);
                MethodInfo method = vtbl.GetMethod(member.TrimEnd('_') + "__n", BindingFlags.Static | BindingFlags.NonPublic);
                if (baseSlot >= 0)
                    field.SetValue(blob, s_baseFunctions[baseSlot]);
                else if (method != null)
                {
                    Delegate callable = method.CreateDelegate(Expression.GetDelegateType(
                        method.GetParameters().Select(p => p.ParameterType).Append(method.ReturnType).ToArray()));
                    s_keepAlive.Add(callable);
                    field.SetValue(blob, Marshal.GetFunctionPointerForDelegate(callable));
                }
            }
            vtbl.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Single(f => f.IsDefined(typeof(InitDataBlobAttribute))).SetValue(null, blob);
        }

        public static IntPtr GetCCWVTableCopy(void* vtable, ref IntPtr cached, int size)
        {
            if (cached == IntPtr.Zero)
            {
                void* copy = NativeMemory.Alloc((nuint)size);
                Buffer.MemoryCopy(vtable, copy, size, size);
                cached = (IntPtr)copy;
            }
            return cached;
        }

        [UnmanagedCallersOnly]
        static int CcwQueryInterface(IntPtr pComThis, Guid* iid, IntPtr* result)
        {
            object target = ThisPointerToTargetObject(pComThis);
            Guid wanted = *iid;
            // IIDs here come from IidOf, an MD5 hash of the type's full name. Windows Runtime
            // interfaces instead carry fixed IIDs declared in their metadata, so this matching
            // works only between objects that use this stub.
            Type iface = wanted == IID_IUnknown ? typeof(object) : target.GetType().GetInterfaces().FirstOrDefault(i => IidOf(i) == wanted);
            *result = iface == null ? IntPtr.Zero : ManagedObjectToComInterface(target, iface.TypeHandle);
            return iface == null ? unchecked((int)0x80004002) : 0;
        }

        [UnmanagedCallersOnly]
        static uint CcwAddRef(IntPtr pComThis) => (uint)Interlocked.Increment(ref ((Ccw*)pComThis)->References);

        [UnmanagedCallersOnly]
        static uint CcwRelease(IntPtr pComThis)
        {
            int references = Interlocked.Decrement(ref ((Ccw*)pComThis)->References);
            if (references == 0)
            {
                GCHandle.FromIntPtr(((Ccw*)pComThis)->Handle).Free();
                NativeMemory.Free((void*)pComThis);
            }
            return (uint)references;
        }

        [UnmanagedCallersOnly]
        static int CcwGetIids(IntPtr pComThis, uint* count, Guid** iids)
        {
            Type[] interfaces = ThisPointerToTargetObject(pComThis).GetType().GetInterfaces();
            *count = (uint)interfaces.Length;
            *iids = (Guid*)Marshal.AllocCoTaskMem(interfaces.Length * sizeof(Guid));
            for (int i = 0; i < interfaces.Length; i++)
                (*iids)[i] = IidOf(interfaces[i]);
            return 0;
        }

        [UnmanagedCallersOnly]
        static int CcwGetRuntimeClassName(IntPtr pComThis, IntPtr* name)
        {
            *name = StringToHString(ThisPointerToTargetObject(pComThis).GetType().FullName);
            return 0;
        }

        /// <summary>Every managed object runs with base trust (0).</summary>
        [UnmanagedCallersOnly]
        static int CcwGetTrustLevel(IntPtr pComThis, int* level)
        {
            *level = 0;
            return 0;
        }

        public static T FastCast<T>(object value) => (T)value;

        public static bool PropagateException(Exception exception) => true;

        public static int GetHRForExceptionWinRT(Exception exception) => exception.HResult;

        public static IntPtr CoTaskMemAllocAndZeroMemory(IntPtr size) => (IntPtr)NativeMemory.AllocZeroed((nuint)size);

        public static void SafeCoTaskMemFree(void* block) => NativeMemory.Free(block);

        /// <summary>
        /// This stub makes HSTRINGs as BSTRs through Marshal.StringToBSTR and frees them with
        /// FreeBSTR. In the Windows Runtime, an HSTRING is made by WindowsCreateString and freed by
        /// WindowsDeleteString, and the two kinds are not interchangeable.
        /// </summary>
        public static IntPtr StringToHString(string value) => Marshal.StringToBSTR(value);

        public static string HStringToString(IntPtr hstring) => hstring == IntPtr.Zero ? string.Empty : Marshal.PtrToStringBSTR(hstring);

        public static void FreeHString(IntPtr hstring) => Marshal.FreeBSTR(hstring);
    }
}
