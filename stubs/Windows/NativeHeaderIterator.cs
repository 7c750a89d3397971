// Stand-in for the Windows Runtime: a native iterator of (string, strings) pairs, as a header
// collection hands one out. No wrapper stands for it, so the runtime wraps it in the Dispatcher;
// its pairs cross as managed objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Windows.Foundation.Collections
{
    public sealed unsafe class NativeHeaderIterator : StandInRuntimeClass
    {
        readonly KeyValuePair<string, IEnumerable<string>>[] _pairs;
        int _index;

        /// <summary>Its IIterator pointer, as native code hands it over.</summary>
        public IntPtr InterfacePointer { get; }

        public NativeHeaderIterator(params KeyValuePair<string, IEnumerable<string>>[] pairs) : base(wrapped: false)
        {
            _pairs = pairs;
            InterfacePointer = Implement(typeof(IIterator<KeyValuePair<string, IEnumerable<string>>>), typeof(Slots));
        }

        bool HasCurrent => _index < _pairs.Length;

        /// <summary>A pair, handed out with a reference that the caller owns.</summary>
        IntPtr PairAt(int index)
        {
            KeyValuePair<string, IEnumerable<string>> pair = _pairs[index];
            return ToNative<IKeyValuePair<string, IEnumerable<string>>>(new CLRIKeyValuePairImpl<string, IEnumerable<string>>(ref pair));
        }

        static NativeHeaderIterator Of(IntPtr block) => From<NativeHeaderIterator>(block);

        static class Slots
        {
            /// <summary>E_BOUNDS when the iterator is past its last pair.</summary>
            [UnmanagedCallersOnly, Slot(6)]
            static int get_Current(IntPtr p, IntPtr* value) => Of(p).HasCurrent ? Set(value, Of(p).PairAt(Of(p)._index)) : unchecked((int)0x8000000B);

            [UnmanagedCallersOnly, Slot(7)] static int get_HasCurrent(IntPtr p, bool* value) => Set(value, Of(p).HasCurrent);
            [UnmanagedCallersOnly, Slot(8)] static int MoveNext(IntPtr p, bool* value) => Set(value, Of(p).HasCurrent && ++Of(p)._index < Of(p)._pairs.Length);

            [UnmanagedCallersOnly, Slot(9)]
            static int GetMany(IntPtr p, uint capacity, IntPtr* items, uint* count)
            {
                uint taken = 0;
                while (taken < capacity && Of(p).HasCurrent)
                    items[taken++] = Of(p).PairAt(Of(p)._index++);
                return Set(count, taken);
            }
        }
    }
}
