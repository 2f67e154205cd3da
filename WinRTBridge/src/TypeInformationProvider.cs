/*
 * Answers type and array queries from native callers, which refer to objects by long handles. It
 * wraps objects in PinnedArrayWrapper and forwards name lookups to AssemblyLoader.GetUnityType.
 */
using System;
using BridgeInterface;

namespace WinRTBridge
{
    internal sealed class TypeInformationProvider : BridgeInterface.ITypeInformation
    {
        /// <summary>
        /// The object is always wrapped, even when it is not an array; such a wrapper reports
        /// Length 0 and Ptr 0.
        /// </summary>
        public long CastScriptingObjectToScriptingArray(long objectWrapper)
        {
            return GCHandledObjects.ObjectToGCHandle(new PinnedArrayWrapper(GCHandledObjects.GCHandleToObject(objectWrapper)));
        }

        public bool GetUnityType(long typeHandle, System.Int64 assemblyName, System.Int64 namespaze, System.Int64 name)
        {
            Type t = (Type)GCHandledObjects.GCHandleToObject(typeHandle);
            // The three Int64 arguments are reinterpreted as native addresses before being
            // forwarded, together with the resolved Type.
            return AssemblyLoader.GetUnityType(t, (System.IntPtr)assemblyName, (System.IntPtr)namespaze, (System.IntPtr)name);
        }

        public bool GetUnityTypeFromObject(long objectHandle, System.Int64 assemblyName, System.Int64 namespaze, System.Int64 name)
        {
            var objectInstance = GCHandledObjects.GCHandleToObject(objectHandle);
            // The runtime type of the instance is used, so a null handle target throws
            // NullReferenceException here.
            var type = objectInstance.GetType();

            return AssemblyLoader.GetUnityType(type, (System.IntPtr)assemblyName, (System.IntPtr)namespaze, (System.IntPtr)name);
        }

        public long CastObjectToArray(long objectHandle)
        {
            var objectInstance = GCHandledObjects.GCHandleToObject(objectHandle);
            // Unlike CastScriptingObjectToScriptingArray, a null object is passed on as null
            // instead of being wrapped.
            var array = objectInstance != null ? new PinnedArrayWrapper(objectInstance) : null;
            return GCHandledObjects.ObjectToGCHandle(array);
        }

    }
}
