/*
 * These tests send calls both ways across the COM/WinRT boundary through McgMarshal. Managed
 * objects are exposed as COM callable wrappers, and the tests invoke their vtable slots through
 * unmanaged function pointers. A native iterator is wrapped in a runtime callable wrapper and
 * driven through the managed interface. The two managed fakes carry a settable Failure exception,
 * so the tests can check that a thrown exception comes back as its HResult with the out parameters
 * cleared. Read turns a returned pair pointer back into a Pair, and Pairs is the shared input and
 * expected data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Foundation.Collections;
using Windows.Web.Http;
using Xunit;
using Pair = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>;

public unsafe class InteropTests
{
    /// <summary>
    /// Most entries have several values, so marshaling the IEnumerable&lt;string&gt; side is
    /// checked beyond a single element.
    /// </summary>
    static readonly Pair[] Pairs = [new("Accept", ["text/plain", "text/html"]), new("Host", ["example.test"]), new("Via", ["1.1 a", "1.1 b"])];

    sealed class MeasuredContent : IHttpContent
    {
        public Exception Failure;

        public bool TryComputeLength(out ulong length)
        {
            length = 42;
            // With Failure set, the method throws even though length was already assigned, so the
            // wrapper is the one that must zero the outputs.
            return Failure == null ? true : throw Failure;
        }
    }

    /// <summary>
    /// _index starts at 0, so the first pair is current before any MoveNext.
    /// </summary>
    sealed class ManagedPairs(Pair[] pairs) : IIterator<Pair>
    {
        int _index;
        public Exception Failure;

        public Pair Current => Failure == null ? pairs[_index] : throw Failure;
        public bool HasCurrent => _index < pairs.Length;
        /// <summary>
        /// The index is incremented before the comparison, so moving off the last pair returns
        /// false and HasCurrent turns false.
        /// </summary>
        public bool MoveNext() => ++_index < pairs.Length;

        /// <summary>
        /// Copies from the current position until either the buffer or the pairs run out, advancing
        /// _index. With _index 1, three pairs and four slots, it copies two and returns 2.
        /// </summary>
        public uint GetMany(Pair[] items)
        {
            uint count = 0;
            while (count < items.Length && _index < pairs.Length)
                items[count++] = pairs[_index++];
            return count;
        }
    }

    /// <summary>
    /// Reads Key and Value through the wrapper without releasing the pointer, so callers release it
    /// themselves.
    /// </summary>
    static Pair Read(void* pair)
    {
        var read = (IKeyValuePair<string, IEnumerable<string>>)McgMarshal.ComInterfaceToObject_NoUnboxing((IntPtr)pair, typeof(IKeyValuePair<string, IEnumerable<string>>).TypeHandle);
        return new(read.Key, read.Value);
    }

    [Fact]
    public void NativeCallerComputesAManagedContentsLength()
    {
        var content = new MeasuredContent();
        IntPtr ccw = McgMarshal.ManagedObjectToComInterface(content, typeof(IHttpContent).TypeHandle);
        // Slot 11 is called with the WinRT ABI shape of TryComputeLength: this pointer, out ulong,
        // out boolean byte, and an HRESULT return.
        var tryComputeLength = (delegate* unmanaged<IntPtr, ulong*, sbyte*, int>)(*(IntPtr**)ccw)[11];
        ulong length;
        sbyte succeeded;
        Assert.Equal(0, tryComputeLength(ccw, &length, &succeeded));
        Assert.Equal((42UL, (sbyte)1), (length, succeeded));

        content.Failure = new InvalidOperationException();
        // The thrown exception must come back as its own HResult, with length and the success flag
        // reset to 0.
        Assert.Equal(content.Failure.HResult, tryComputeLength(ccw, &length, &succeeded));
        Assert.Equal((0UL, (sbyte)0), (length, succeeded));
        // Releases the reference that ManagedObjectToComInterface handed out.
        McgMarshal.ComSafeRelease(ccw);
    }

    [Fact]
    public void DispatcherCallsANativeIterator()
    {
        var iterator = (IIterator<Pair>)McgMarshal.ComInterfaceToObject_NoUnboxing(new NativeHeaderIterator(Pairs).InterfacePointer, typeof(IIterator<Pair>).TypeHandle);
        // A __ComObject proves the call goes through the native dispatcher rather than straight to
        // a managed object.
        Assert.IsAssignableFrom<System.__ComObject>(iterator);
        for (int i = 0; i < Pairs.Length; i++)
        {
            Assert.True(iterator.HasCurrent);
            Assert.Equal(Pairs[i], iterator.Current);
            // MoveNext reports true for every pair but the last.
            Assert.Equal(i < Pairs.Length - 1, iterator.MoveNext());
        }
        Assert.False(iterator.HasCurrent);
        Assert.Equal(unchecked((int)0x8000000B), Assert.ThrowsAny<Exception>(() => iterator.Current).HResult);

        // A new iterator is needed because the first one is exhausted. Four slots are offered but
        // only three pairs exist.
        var fresh = (IIterator<Pair>)McgMarshal.ComInterfaceToObject_NoUnboxing(new NativeHeaderIterator(Pairs).InterfacePointer, typeof(IIterator<Pair>).TypeHandle);
        var items = new Pair[4];
        Assert.Equal(3u, fresh.GetMany(items));
        Assert.Equal(Pairs, items.Take(3));
    }

    [Fact]
    public void NativeCallerReadsAManagedIterator()
    {
        var iterator = new ManagedPairs(Pairs);
        IntPtr ccw = McgMarshal.ManagedObjectToComInterface(iterator, typeof(IIterator<Pair>).TypeHandle);
        // Slot 6 follows the three IUnknown and three IInspectable methods, so it is get_Current.
        // Slot 9 is the fourth interface method, GetMany.
        var getCurrent = (delegate* unmanaged<IntPtr, void**, int>)(*(IntPtr**)ccw)[6];
        var getMany = (delegate* unmanaged<IntPtr, uint, void**, uint*, int>)(*(IntPtr**)ccw)[9];
        void* pair;
        Assert.Equal(0, getCurrent(ccw, &pair));
        Assert.Equal(Pairs[0], Read(pair));
        // Each returned pair pointer carries a reference that the caller must release.
        McgMarshal.ComSafeRelease((IntPtr)pair);

        // Advancing the managed side moves the wrapper too, so GetMany starts at index 1 and fills
        // two of the four slots.
        iterator.MoveNext();
        void** items = stackalloc void*[4];
        uint count;
        Assert.Equal(0, getMany(ccw, 4, items, &count));
        Assert.Equal(2u, count);
        Assert.Equal(Pairs[1..], [Read(items[0]), Read(items[1])]);
        for (int i = 0; i < 4; i++)
            McgMarshal.ComSafeRelease((IntPtr)items[i]);

        // A null buffer with the largest capacity must fail with a negative HRESULT and still set
        // count to 0.
        Assert.True(getMany(ccw, uint.MaxValue, null, &count) < 0);
        Assert.Equal(0u, count);

        iterator.Failure = new InvalidOperationException();
        Assert.Equal(iterator.Failure.HResult, getCurrent(ccw, &pair));
        // On failure the out pointer is nulled, so nothing is left to release.
        Assert.True(pair == null);
        McgMarshal.ComSafeRelease(ccw);
    }
}
