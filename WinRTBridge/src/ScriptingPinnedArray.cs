/*
 * Wraps a target object as a Windows Runtime class that exposes a pointer, indexed element access,
 * a length and the array object itself. The constructor keeps nothing. Ptr and Length report 0,
 * GetValue and ArrayObject return null, and SetValue discards its input.
 */
namespace WinRTBridge
{
    using BridgeInterface;
    using global::System;
    using Windows.Foundation.Metadata;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Activation goes through IScriptingPinnedArrayFactory rather than a default constructor,
    /// because the only constructor needs a target object.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(typeof(IScriptingPinnedArrayFactory), 16777216)]
    public sealed class ScriptingPinnedArray : IScriptingPinnedArray
    {
        
        public ScriptingPinnedArray([In] object target)
        {
        }
        
        public long Ptr
        {
            get
            {
                return default(long);
            }
        }
        
        public void SetValue([In] int index, [In] object value)
        {
        }
        
        public object GetValue([In] int index)
        {
            return default(object);
        }
        
        public int Length
        {
            get
            {
                return default(int);
            }
        }
        
        public object ArrayObject
        {
            get
            {
                return default(object);
            }
        }
    }
}
