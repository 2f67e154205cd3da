using System.Runtime.InteropServices;
using Windows.Foundation;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.Guid(727535997u, 50261, 22667, 115, 146, 83, 24, 70, 235, 60, 168)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(ScriptingPinnedArray))]
    interface IScriptingPinnedArrayFactory
    {
        /// <summary>
        /// Factory for pinned arrays; target is the managed array to be wrapped.
        /// </summary>
        ScriptingPinnedArray CreateScriptingPinnedArray([In] object target);
    }

    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    public sealed class ArrayTools : BridgeInterface.IArrayTools, IStringable
    {
        /// <summary>
        /// The members are extern: the bodies come from the runtime component, not from this
        /// declaration.
        /// </summary>
        public extern ArrayTools();
        /// <summary>
        /// Arrays and element values travel as long handles; index is zero-based in the array the
        /// handle refers to.
        /// </summary>
        public extern void SetArrayValue([In] long arrayObject, [In] int index, [In] long value);
        public extern long GetArrayValue([In] long arrayObject, [In] int index);
        /// <summary>
        /// Strings get their own accessors taking object, since they are passed by value instead of
        /// as handles.
        /// </summary>
        public extern void SetArrayStringValue([In] long arrayObject, [In] int index, [In] object value);
        public extern object GetArrayStringValue([In] long arrayObject, [In] int index);
        public extern int GetArrayLength([In] long arrayObject);
        public extern object GetArrayObject([In] long arrayObject);
        /// <summary>
        /// Returns the address of the array's element data as a long.
        /// </summary>
        public extern long GetArrayPointerToElement([In] long arrayObject);
        extern string IStringable.ToString();
    }
}
