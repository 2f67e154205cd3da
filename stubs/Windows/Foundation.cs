// Stand-in for the Windows Runtime's Windows.Foundation types that the bridge and the file streams
// use: IStringable, the async operation interfaces with their AsTask, the metadata attributes that
// describe a Windows Runtime class, and ReadOnlyArrayAttribute. The attributes carry no behaviour.
using System;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IStringable
    {
        string ToString();
    }

    public interface IAsyncAction
    {
        Task AsTask();
    }

    public interface IAsyncOperation<TResult>
    {
        Task<TResult> AsTask();
    }

    /// <summary>
    /// An operation that runs its work on the thread pool and completes with its result or its
    /// exception.
    /// </summary>
    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>, IAsyncAction
    {
        readonly Task<TResult> task;

        internal AsyncOperation(Func<TResult> work)
        {
            task = Task.Run(work);
        }

        public Task<TResult> AsTask() { return task; }

        Task IAsyncAction.AsTask() { return task; }
    }
}

namespace Windows.Foundation.Metadata
{
    public enum MarshalingType { Agile = 2 }

    public enum ThreadingModel { Both = 3 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MarshalingBehaviorAttribute : Attribute
    {
        public MarshalingBehaviorAttribute(MarshalingType behavior) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ThreadingAttribute : Attribute
    {
        public ThreadingAttribute(ThreadingModel model) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(uint version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ActivatableAttribute : Attribute
    {
        public ActivatableAttribute(uint version) { }
        public ActivatableAttribute(Type type, uint version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class StaticAttribute : Attribute
    {
        public StaticAttribute(Type type, uint version) { }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Delegate)]
    public sealed class GuidAttribute : Attribute
    {
        public GuidAttribute(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k) { }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExclusiveToAttribute : Attribute
    {
        public ExclusiveToAttribute(Type typeName) { }
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ReadOnlyArrayAttribute : Attribute
    {
    }
}
