/*
 * Declares a parameterless void delegate type whose calls skip unmanaged-code security checks.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverReader_Align();
}
