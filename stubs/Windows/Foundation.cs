// Stand-in for the Windows Runtime: the Windows.Foundation types that the stubs name, and the
// operation that the stand-in objects hand out, already complete.
using System;
using System.Collections.Generic;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncOperationWithProgress<TResult, TProgress>
    {
        TResult GetResults();
    }

    public interface IReference<T>
    {
        T Value { get; }
    }

    /// <summary>An operation that has already ended, with its result or its error.</summary>
    sealed class CompletedOperation<TResult, TProgress>(TResult result, Exception error = null) : IAsyncOperationWithProgress<TResult, TProgress>
    {
        public TResult GetResults() => error == null ? result : throw error;
    }
}

namespace Windows.Foundation.Collections
{
    public interface IIterator<T>
    {
        T Current { get; }
        bool HasCurrent { get; }
        bool MoveNext();
        uint GetMany(T[] items);
    }

    public interface IKeyValuePair<K, V>
    {
        K Key { get; }
        V Value { get; }
    }
}

// Namespaces that the stubs only name in `using` lines.
namespace Windows.ApplicationModel.Calls { }
namespace Windows.ApplicationModel.SocialInfo { }
namespace Windows.Storage.FileProperties { }
namespace Windows.Storage.Pickers { }
namespace Windows.Storage.Provider { }
namespace Windows.Storage.Search { }
namespace Windows.UI.Core { }
namespace Windows.UI.Text { }
namespace Windows.UI.ViewManagement { }
namespace Windows.UI.Xaml.Controls.Primitives { }
namespace Windows.UI.Xaml.Documents { }
namespace Windows.UI.Xaml.Input { }
namespace Windows.UI.Xaml.Media { }
namespace Windows.UI.Xaml.Shapes { }
