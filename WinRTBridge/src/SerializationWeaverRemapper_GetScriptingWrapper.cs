/*
 * Declares a delegate mapping an int instance id to a long, without security walks.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate long SerializationWeaverRemapper_GetScriptingWrapper(int oldInstanceId);
}
