/*
 * Creates one-, two- and three-dimensional arrays for native callers. Each method resolves the
 * element Type from a handle, builds the array with Array.CreateInstance, wraps it in a
 * PinnedArrayWrapper and returns a handle to that wrapper.
 */
using BridgeInterface;

namespace WinRTBridge
{
    internal sealed class ObjectInstantiator : BridgeInterface.IObjectInstantiation
    {
        public long CreateArray(long typeHandle, int size)
        {
            // The handle must resolve to a System.Type or the cast throws. A negative size makes
            // Array.CreateInstance throw, while size 0 yields a wrapper whose Ptr is 0.
            System.Type type = (System.Type)GCHandledObjects.GCHandleToObject(typeHandle);
            var array = new PinnedArrayWrapper(System.Array.CreateInstance(type, size));
            return GCHandledObjects.ObjectToGCHandle(array);
        }

        public long CreateArray2D(long typeHandle, int size1, int size2)
        {
            System.Type type = (System.Type)GCHandledObjects.GCHandleToObject(typeHandle);
            var array = new PinnedArrayWrapper(System.Array.CreateInstance(type, size1, size2));
            return GCHandledObjects.ObjectToGCHandle(array);
        }

        public long CreateArray3D(long typeHandle, int size1, int size2, int size3)
        {
            System.Type type = (System.Type)GCHandledObjects.GCHandleToObject(typeHandle);
            var array = new PinnedArrayWrapper(System.Array.CreateInstance(type, size1, size2, size3));
            return GCHandledObjects.ObjectToGCHandle(array);

        }
    }
}
