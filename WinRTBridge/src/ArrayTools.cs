/*
 * Gives native callers index-based access to managed arrays that they hold only as long handles.
 * Every member resolves the handle through GCHandledObjects, and GetArray also unwraps a
 * PinnedArrayWrapper to its ArrayObject, so raw arrays and wrappers behave the same. Element
 * values cross either as handles or, in the String variants, as plain objects.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace WinRTBridge
{
    /// <summary>
    /// ExclusiveTo ties this factory contract to ScriptingPinnedArray, so that runtime class is the
    /// only one exposing CreateScriptingPinnedArray.
    /// </summary>
    [Windows.Foundation.Metadata.Guid(727535997u, 50261, 22667, 115, 146, 83, 24, 70, 235, 60, 168)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(ScriptingPinnedArray))]
    interface IScriptingPinnedArrayFactory
    {
        ScriptingPinnedArray CreateScriptingPinnedArray([In] object target);
    }

    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    public sealed class ArrayTools : BridgeInterface.IArrayTools, IStringable
    {
        public ArrayTools()
        {
        }

        /// <summary>
        /// The handle names either a raw array or the wrapper that CreateArray returns.
        /// </summary>
        internal static System.Array GetArray(long arrayObject)
        {
            var o = GCHandledObjects.GCHandleToObject(arrayObject);
            var wrapper = o as PinnedArrayWrapper;
            return (System.Array)(wrapper != null ? wrapper.ArrayObject : o);
        }
        /// <summary>
        /// The value arrives as a handle and is resolved to its object first. Array.SetValue throws
        /// if the index is outside 0..Length-1 or the object does not fit the element type.
        /// </summary>
        public void SetArrayValue([In] long arrayObject, [In] int index, [In] long value) { GetArray(arrayObject).SetValue(GCHandledObjects.GCHandleToObject(value), index); }
        /// <summary>
        /// The element leaves as a handle from ObjectToGCHandle; elements of a value-type array are
        /// boxed by GetValue first.
        /// </summary>
        public long GetArrayValue([In] long arrayObject, [In] int index) { return GCHandledObjects.ObjectToGCHandle(GetArray(arrayObject).GetValue(index)); }
        /// <summary>
        /// Unlike the handle variants, the String pair passes the object straight to and from the
        /// array with no handle conversion.
        /// </summary>
        public void SetArrayStringValue([In] long arrayObject, [In] int index, [In] object value) { GetArray(arrayObject).SetValue(value, index); }
        public object GetArrayStringValue([In] long arrayObject, [In] int index) { return GetArray(arrayObject).GetValue(index); }
        public int GetArrayLength([In] long arrayObject) { return GetArray(arrayObject).Length; }
        public object GetArrayObject([In] long arrayObject) { return GetArray(arrayObject); }
        /// <summary>
        /// Only a PinnedArrayWrapper carries a pointer; a handle to a raw array returns 0, meaning
        /// no pinned memory is available.
        /// </summary>
        public long GetArrayPointerToElement([In] long arrayObject)
        {
            var wrapper = GCHandledObjects.GCHandleToObject(arrayObject) as PinnedArrayWrapper;
            return wrapper != null ? wrapper.Ptr : 0;
        }
        string IStringable.ToString() { return base.ToString(); }
    }
}
