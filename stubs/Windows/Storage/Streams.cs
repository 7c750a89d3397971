// Stand-in for the Windows Runtime: Windows.Storage.Streams.
namespace Windows.Storage.Streams
{
    public interface IBuffer { }
    public interface IInputStream { }
    public interface IOutputStream { }
}
