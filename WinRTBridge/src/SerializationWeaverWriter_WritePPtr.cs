/*
 * Declares a void delegate taking an int instance ID, exempt from unmanaged-code security walks.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverWriter_WritePPtr(int instanceID);
}
