// Stand-ins for the marshalling runtime's attributes and small types that the stubs name.
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace System.Runtime.InteropServices
{
    /// <summary>Names the interface whose CCW vtable a Vtbl struct builds.</summary>
    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class McgRootsTypeAttribute(Type type) : Attribute
    {
        public Type Type { get; } = type;
    }

    /// <summary>Marks a method that native code calls through a vtable.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NativeCallableAttribute : Attribute { }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Names the interface that a Dispatcher wraps or a Vtbl serves.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class DependencyReductionConditionallyDependentAttribute(Type type) : Attribute
    {
        public Type Type { get; } = type;
    }

    /// <summary>Marks the static field that the runtime fills with a vtable before first use.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class InitDataBlobAttribute(Type holder, string name) : Attribute { }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public struct EventRegistrationToken
    {
        public long Value;
    }

    /// <summary>A boxed value handed to native code as an IReference; type is its PropertyType code.</summary>
    public sealed class ReferenceImpl<T>(T value, int type) : IReference<T>
    {
        public T Value { get; } = value;
    }

    /// <summary>A managed key and value pair handed to native code as an IKeyValuePair.</summary>
    public sealed class CLRIKeyValuePairImpl<K, V>(ref KeyValuePair<K, V> pair) : IKeyValuePair<K, V>
    {
        public K Key { get; } = pair.Key;
        public V Value { get; } = pair.Value;
    }
}
