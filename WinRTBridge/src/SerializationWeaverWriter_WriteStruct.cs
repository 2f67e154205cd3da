/*
 * Declares a void delegate taking one int named ptr, the same shape as the reader's ReadStruct.
 */
namespace WinRTBridge
{
    using System.Security;
    
    
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverWriter_WriteStruct(int ptr);
}
