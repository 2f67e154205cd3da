using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Foundation.Metadata;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Static(typeof(IGCHandledObjectsStatic), 16777216u)]
    public sealed class GCHandledObjects : BridgeInterface.IGCHandledObjects, IStringable
    {
        public extern GCHandledObjects();
        /// <summary>
        /// These statics are also declared in IGCHandledObjectsStatic; both lists must stay in
        /// step.
        /// </summary>
        public static extern long ArrayToGCHandle([In] object o);
        public static extern void FreeGCHandledObject([In] long handleId);
        public static extern object GCHandleToObject([In] long handleId);
        public static extern object GCHandleToPinnedArrayObject([In] long handleId);
        /// <summary>
        /// ObjectToGCHandleRetain and ObjectToGCHandle both return a handle; the Retain form keeps
        /// a reference that FreeGCHandledObject must release.
        /// </summary>
        public static extern long ObjectToGCHandleRetain([In] object o);
        public static extern long ObjectToGCHandle([In] object o);
        /// <summary>
        /// Handles are grouped in blocks, and blockId selects one block's reference data.
        /// </summary>
        public extern long GetPointerToReferences([In] int blockId);
        public extern bool ConvertObjectToBool([In] long handleId);
        public extern int BlockCount
        {
            get;
        }
        public extern void FreeHandles();
        public extern int AllocatedObjectCount
        {
            get;
        }
        public extern void ValidateBlocks();
        /// <summary>
        /// Checks a handle against the block, slot and reference count the caller expects.
        /// </summary>
        public extern void ValidateObject([In] long handleId, [In] int blockId, [In] int handleIdInBlock, [In] int referenceCount, [In] int ptrToReferences);
        /// <summary>
        /// With checkForLeaks true, blocks still holding handles are reported when freed.
        /// </summary>
        public extern void FreeAllBlocks([In] bool checkForLeaks);
        extern string IStringable.ToString();
    }

    [Windows.Foundation.Metadata.Guid(2891057072u, 53174, 20890, 98, 169, 125, 171, 34, 43, 128, 57)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(GCHandledObjects))]
    interface IGCHandledObjectsStatic
    {
        long ArrayToGCHandle([In] object o);
        void FreeGCHandledObject([In] long handleId);
        object GCHandleToObject([In] long handleId);
        object GCHandleToPinnedArrayObject([In] long handleId);
        long ObjectToGCHandleRetain([In] object o);
        long ObjectToGCHandle([In] object o);
    }
}
