/*
 * Maps a Unity object to its replacement by passing its m_InstanceID to a native delegate and
 * turning the result back into an object through GCHandledObjects.GCHandleToObject. A null input
 * or one that is not a UnityEngine.Object returns null.
 */
using UnityEngine;
namespace WinRTBridge
{
    class SerializationWeaverRemapper : IPPtrRemapper
    {
        SerializationWeaverRemapper_GetScriptingWrapper remapper;

        public SerializationWeaverRemapper(SerializationWeaverRemapper_GetScriptingWrapper serializationRemapper_Remapper)
        {
            remapper = serializationRemapper_Remapper;
        }

        public object GetNewInstanceToReplaceOldInstance(object value)
        {
            var uObject = value as UnityEngine.Object;
            if (uObject != null)
            {
                return GCHandledObjects.GCHandleToObject(remapper(uObject.m_InstanceID));
            }
            return null;
        }
    }
}
