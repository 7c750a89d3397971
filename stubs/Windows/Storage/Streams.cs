// Stand-in for the Windows Runtime: Windows.Storage.Streams, a buffer and an in-memory stream that
// cross as managed objects, and the .NET extension that reads such a stream.
using System.IO;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    public interface IInputStream { }

    public interface IOutputStream
    {
        IAsyncOperationWithProgress<uint, uint> WriteAsync(IBuffer buffer);
    }

    public sealed class Buffer : IBuffer
    {
        internal readonly byte[] Bytes;

        internal Buffer(byte[] bytes) => Bytes = bytes;

        public uint Length => (uint)Bytes.Length;
    }

    public sealed class InMemoryRandomAccessStream : IInputStream, IOutputStream
    {
        internal readonly MemoryStream Data = new();

        public InMemoryRandomAccessStream() { }

        internal InMemoryRandomAccessStream(byte[] bytes) => Data.Write(bytes);

        public IAsyncOperationWithProgress<uint, uint> WriteAsync(IBuffer buffer)
        {
            Data.Write(((Buffer)buffer).Bytes);
            return new CompletedOperation<uint, uint>(buffer.Length);
        }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        /// <summary>
        /// Copies all the stream's bytes into a new MemoryStream, so later writes go unseen, unlike
        /// the real extension, which wraps the stream itself.
        /// </summary>
        public static Stream AsStreamForRead(this IInputStream stream) => new MemoryStream(((InMemoryRandomAccessStream)stream).Data.ToArray());
    }
}
