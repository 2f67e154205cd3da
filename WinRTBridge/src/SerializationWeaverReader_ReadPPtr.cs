/*
 * Declares a parameterless delegate returning a long, exempt from unmanaged-code security stack
 * walks.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate long SerializationWeaverReader_ReadPPtr();
}
