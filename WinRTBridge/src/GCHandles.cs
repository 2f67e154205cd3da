/*
 * Hands out int keys for GCHandle objects that pin an object strongly or track it weakly, and
 * keeps them in one static dictionary shared by every instance. Create and CreateWeak allocate the
 * handles, GetObject reads them, and Release frees a handle and drops its key. The GC variants
 * convert through the long handles of GCHandledObjects on the way in and on the way out.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    public sealed class GCHandles : BridgeInterface.IGCHandles, IStringable
    {
        static Dictionary<int, GCHandle> handles = new Dictionary<int, GCHandle>();
        /// <summary>
        /// Only ever goes up, so a released key is never given out again; the first key is 1.
        /// </summary>
        static int lastHandle;

        public GCHandles()
        {
        }

        static int Add(object objWrapper, GCHandleType type)
        {
            handles[++lastHandle] = GCHandle.Alloc(objWrapper, type);
            return lastHandle;
        }
        /// <summary>
        /// Create and CreateWeak return int handles; each must be given back through Release.
        /// </summary>
        public int Create([In] object objWrapper) { return Add(objWrapper, GCHandleType.Normal); }
        public int CreateWeak([In] object objWrapper) { return Add(objWrapper, GCHandleType.Weak); }
        public void Release([In] int handle)
        {
            // A key that is not present makes the indexer throw before anything is freed.
            handles[handle].Free();
            handles.Remove(handle);
        }
        /// <summary>
        /// For a weak handle, Target becomes null once the object has been collected.
        /// </summary>
        public object GetObject([In] int handle) { return handles[handle].Target; }
        /// <summary>
        /// The GC forms take and return long object handles rather than objects.
        /// </summary>
        public int CreateGC([In] long objWrapper) { return Create(GCHandledObjects.GCHandleToObject(objWrapper)); }
        public int CreateWeakGC([In] long objWrapper) { return CreateWeak(GCHandledObjects.GCHandleToObject(objWrapper)); }
        /// <summary>
        /// A collected weak target gives null, and ObjectToGCHandle turns null into handle 0; a
        /// live object gets a new handle with a count of 0, which FreeHandles will take back.
        /// </summary>
        public long GetObjectGC([In] int handle) { return GCHandledObjects.ObjectToGCHandle(GetObject(handle)); }
        string IStringable.ToString() { return base.ToString(); }
    }
}
