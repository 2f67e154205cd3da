namespace WinRTBridge
{
    using BridgeInterface;
    using System.Runtime.InteropServices;
    using Windows.Foundation.Metadata;
    
    
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    public sealed class MethodTools : IMethodTools
    {
        
        public MethodTools()
        {
        }
        
        /// <summary>
        /// The table's address is passed as a long, wide enough for a 64-bit pointer.
        /// </summary>
        public void InitializeFunctionTable([In] long table)
        {
        }
    }
}
