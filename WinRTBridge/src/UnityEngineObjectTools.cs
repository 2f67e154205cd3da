/*
 * Provides a Windows Runtime class for getting and setting a cached pointer and an instance ID on
 * a wrapper object, in two forms: one taking the wrapper as an object, and a GC form taking it as
 * a long. Every getter returns 0 and every setter ignores its arguments, so a value set is never
 * seen by a later get.
 */
namespace WinRTBridge
{
    using BridgeInterface;
    using System.Runtime.InteropServices;
    using Windows.Foundation.Metadata;
    
    
    /// <summary>
    /// Agile marshaling with the Both threading model lets one instance be called from any
    /// apartment without a proxy. The activatable attribute permits default-constructor creation.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    public sealed class UnityEngineObjectTools : IUnityEngineObjectTools
    {
        
        public UnityEngineObjectTools()
        {
        }
        
        public int ScriptingObjectGetReferenceDataCachedPtr([In] object objectWrapper)
        {
            return default(int);
        }
        
        public void ScriptingObjectSetReferenceDataCachedPtr([In] object objectWrapper, [In] int cachedPtr)
        {
        }
        
        public int ScriptingObjectGetReferenceDataInstanceID([In] object objectWrapper)
        {
            return default(int);
        }
        
        public void ScriptingObjectSetReferenceDataInstanceID([In] object objectWrapper, [In] int instanceID)
        {
        }
        
        /// <summary>
        /// The GC forms take the wrapper as a 64-bit long instead of an object, yet also return 0.
        /// </summary>
        public int ScriptingObjectGetReferenceDataCachedPtrGC([In] long objectWrapper)
        {
            return default(int);
        }
        
        public void ScriptingObjectSetReferenceDataCachedPtrGC([In] long objectWrapper, [In] int cachedPtr)
        {
        }
        
        public int ScriptingObjectGetReferenceDataInstanceIDGC([In] long objectWrapper)
        {
            return default(int);
        }
        
        public void ScriptingObjectSetReferenceDataInstanceIDGC([In] long objectWrapper, [In] int instanceID)
        {
        }
    }
}
