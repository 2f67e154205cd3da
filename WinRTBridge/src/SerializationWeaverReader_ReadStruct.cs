/*
 * Declares a void delegate taking one int named ptr, exempt from security walks.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverReader_ReadStruct(int ptr);
}
