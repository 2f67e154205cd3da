/*
 * Exposes a stateless Windows Runtime class that answers requests for one-, two- and
 * three-dimensional arrays of a given type handle. Each method returns 0 as its long handle and
 * reads none of its arguments, so results never depend on the call order or the sizes given.
 */
namespace WinRTBridge
{
    using BridgeInterface;
    using System.Runtime.InteropServices;
    using Windows.Foundation.Metadata;
    
    
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    public sealed class ObjectInstantiation : IObjectInstantiation
    {
        
        public ObjectInstantiation()
        {
        }
        
        /// <summary>
        /// A size of zero or less also yields 0 here.
        /// </summary>
        public long CreateArray([In] long typeHandle, [In] int size)
        {
            return default(long);
        }
        
        public long CreateArray2D([In] long typeHandle, [In] int size1, [In] int size2)
        {
            return default(long);
        }
        
        public long CreateArray3D([In] long typeHandle, [In] int size1, [In] int size2, [In] int size3)
        {
            return default(long);
        }
    }
}
