/*
 * Answers type queries and casts from the native player, and none of its methods reads its
 * arguments. Each call returns the default of its return type at once.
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
    public sealed class TypeInformation : ITypeInformation
    {
        
        /// <summary>
        /// Holds no state, so every instance gives the same answers.
        /// </summary>
        public TypeInformation()
        {
        }
        
        /// <summary>
        /// As written, every cast returns 0 or null.
        /// </summary>
        public long CastScriptingObjectToScriptingArray([In] long objectWrapper)
        {
            return default(long);
        }
        
        /// <summary>
        /// AppCallbackItemStub is a reference type here only if null is returned. Otherwise default
        /// gives a zero-filled value.
        /// </summary>
        public AppCallbackItemStub CastScriptingObjectToAppCallbackItemStub([In] long objectWrapper)
        {
            return default(AppCallbackItemStub);
        }
        
        /// <summary>
        /// Names arrive as pointers to the native slots (assemblyName, namespaze, name), not
        /// strings. As written, both lookups return false.
        /// </summary>
        public bool GetUnityType([In] long typeHandle, [In] long assemblyName, [In] long namespaze, [In] long name)
        {
            // The name slot pointers are left untouched, so a caller that reads them after this
            // call gets whatever they held before.
            return default(bool);
        }
        
        public bool GetUnityTypeFromObject([In] long objectHandle, [In] long assemblyName, [In] long namespaze, [In] long name)
        {
            return default(bool);
        }
        
        /// <summary>
        /// Returns the handle value 0 whatever objectHandle is.
        /// </summary>
        public long CastObjectToArray([In] long objectHandle)
        {
            return default(long);
        }
    }
}
