/*
 * Lets callers holding either a managed object or a long handle get and set an engine object's two
 * reference fields. Each handle-based method resolves the handle with
 * GCHandledObjects.GCHandleToObject, then delegates to the object-based method for the same field,
 * so both paths share one cast and field access.
 */
using BridgeInterface;

namespace WinRTBridge
{
    /// <summary>
    /// Reads and writes an engine object's cached native pointer and instance ID. The GC variants
    /// first resolve a handle to the object; a non-engine object makes the cast throw.
    /// </summary>
    internal sealed class UnityObjectTools : BridgeInterface.IUnityEngineObjectTools
    {
        /// <summary>
        /// The cached pointer is held as an int, matching the m_Ptr.ToInt32 values the
        /// serialization writer passes.
        /// </summary>
        public int ScriptingObjectGetReferenceDataCachedPtr(object objectWrapper) { return ((UnityEngine.Object)objectWrapper).m_CachedPtr;}
        /// <summary>
        /// The value is assigned as given, with no check; a null objectWrapper casts to null and
        /// throws on the field access.
        /// </summary>
        public void ScriptingObjectSetReferenceDataCachedPtr(object objectWrapper, int cachedPtr) {((UnityEngine.Object)objectWrapper).m_CachedPtr = cachedPtr;}
        public int ScriptingObjectGetReferenceDataInstanceID(object objectWrapper) {return ((UnityEngine.Object)objectWrapper).m_InstanceID;}
        public void ScriptingObjectSetReferenceDataInstanceID(object objectWrapper, int instanceID) {((UnityEngine.Object)objectWrapper).m_InstanceID = instanceID;}
        /// <summary>
        /// Whatever the handle resolves to then goes through the object overload's cast.
        /// </summary>
        public int ScriptingObjectGetReferenceDataCachedPtrGC(long objectWrapper) { return ScriptingObjectGetReferenceDataCachedPtr(GCHandledObjects.GCHandleToObject(objectWrapper));}
        public void ScriptingObjectSetReferenceDataCachedPtrGC(long objectWrapper, int cachedPtr) {ScriptingObjectSetReferenceDataCachedPtr(GCHandledObjects.GCHandleToObject(objectWrapper), cachedPtr);}
        public int ScriptingObjectGetReferenceDataInstanceIDGC(long objectWrapper) { return ScriptingObjectGetReferenceDataInstanceID(GCHandledObjects.GCHandleToObject(objectWrapper));}
        public void ScriptingObjectSetReferenceDataInstanceIDGC(long objectWrapper, int instanceID) { ScriptingObjectSetReferenceDataInstanceID(GCHandledObjects.GCHandleToObject(objectWrapper), instanceID);}
    }
}
