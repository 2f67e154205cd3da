namespace WinRTBridge
{
    using System.Security;
    
    
    /// <summary>
    /// Reads size bytes into the memory at ptr.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal delegate void SerializationWeaverReader_Read(System.IntPtr ptr, int size);
}
