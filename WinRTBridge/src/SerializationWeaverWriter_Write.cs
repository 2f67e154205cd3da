/*
 * Declares a void delegate taking a native pointer and int size, matching the reader's Read
 * signature.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverWriter_Write(System.IntPtr ptr, int size);
}
