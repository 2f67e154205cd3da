/*
 * Groups assembly loading, delegate setup, a platform-invoke query, GUI content conversion, object
 * comparison and garbage-collector calls into one stateless Windows Runtime class. Each member
 * yields its type's default. LoadAssemblies, GCMaxGeneration and GCGetTotalMemory give 0,
 * LoadAssembliesError gives null, and IsPlatformInvokeSupported and CompareObjects give false. The
 * void methods do nothing, so neither GUI content conversion invokes its callback.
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
    public sealed class Utils : IUtils
    {
        
        public Utils()
        {
        }
        
        public int LoadAssemblies([In] string assemblies)
        {
            return default(int);
        }
        
        public string LoadAssembliesError
        {
            get
            {
                return default(string);
            }
        }
        
        public void SetupDelegates()
        {
        }
        
        public bool IsPlatformInvokeSupported()
        {
            return default(bool);
        }
        
        /// <summary>
        /// The callback is never called, so a caller expecting it to deliver native content
        /// receives nothing.
        /// </summary>
        public void ScriptingGUIContentToTempNative([In] object content, [In] ScriptingGUIContentToTempNativeDelegate callback)
        {
        }
        
        public void ScriptingGUIContentToTempNativeGC([In] long content, [In] ScriptingGUIContentToTempNativeDelegateGC callback)
        {
        }
        
        public bool CompareObjects([In] long a, [In] long b)
        {
            return default(bool);
        }
        
        public int GCMaxGeneration()
        {
            return default(int);
        }
        
        /// <summary>
        /// maxGeneration is not checked against GCMaxGeneration, which returns 0, and no collection
        /// is triggered.
        /// </summary>
        public void GCCollect([In] int maxGeneration)
        {
        }
        
        public long GCGetTotalMemory([In] bool forceFullCollection)
        {
            return default(long);
        }
    }
}
