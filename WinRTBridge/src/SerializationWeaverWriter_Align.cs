/*
 * Declares a parameterless void delegate type, with unmanaged-code security stack walks
 * suppressed.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverWriter_Align();
}
