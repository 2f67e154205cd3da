namespace WinRTBridge
{
    using System.Security;
    
    
    /// <summary>
    /// Reads size bytes into the memory at the int pointer ptr.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverReader_Read(int ptr, int size);
}
