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
        public extern GCHandles();
        /// <summary>
        /// Create and CreateWeak return int handles; each must be given back through Release.
        /// </summary>
        public extern int Create([In] object objWrapper);
        public extern int CreateWeak([In] object objWrapper);
        public extern void Release([In] int handle);
        public extern object GetObject([In] int handle);
        /// <summary>
        /// The GC forms take and return long object handles rather than objects.
        /// </summary>
        public extern int CreateGC([In] long objWrapper);
        public extern int CreateWeakGC([In] long objWrapper);
        public extern long GetObjectGC([In] int handle);
        extern string IStringable.ToString();
    }
}
