// Stand-in for the native player's interface contract: the interfaces that the bridge implements,
// with the members that their implementing classes hold, and the delegates and structs they name.
namespace BridgeInterface
{
    public interface IBridge
    {
        IExceptionHandling ExceptionHandling { get; }
        IGCHandles GCHandles { get; }
        IMarshalling Marshalling { get; }
        IMethodTools MethodTools { get; }
        IObjectInstantiation ObjectInstantiation { get; }
        ITypeInformation TypeInformation { get; }
        IUnityEngineObjectTools UnityEngineObjectTools { get; }
        IUtils Utils { get; }
        IGCHandledObjects GCHandledObjects { get; }
        IArrayTools ArrayTools { get; }
        IScriptingPinnedArray CreateArrayFromNativeArray(object[] objs);
        void SetupSerializationReader(long serializationReader_Align, long serializationReader_Read, long serializationReader_ReadPPtr, long serializationReader_ReadGUIStyle, long serializationReader_ReadRectOffset, long serializationReader_ReadAnimationCurve, long serializationReader_ReadGradient);
        void SetupSerializationWriter(long serializationWriter_Align, long serializationWriter_Write, long serializationWriter_WritePPtr, long serializationWriter_WriteGUIStyle, long serializationWriter_WriteRectOffset, long serializationWriter_WriteAnimationCurve, long serializationWriter_WriteGradient);
        void SetupSerializationRemapper(long serializationRemapper_Remapper);
    }

    public delegate void ExceptionHandler(int exceptionType, string exceptionMessage);

    public struct ExceptionDescription
    {
        public string TypeName;
        public string Message;
        public string StackTrace;
    }

    public interface IExceptionHandling
    {
        void SetupExceptionHandler(ExceptionHandler handler);
        void RaiseException(int exceptionType, string exceptionMessage);
        ExceptionDescription GetExceptionDescription(long handleId);
    }

    public interface IGCHandles
    {
        int Create(object objWrapper);
        int CreateWeak(object objWrapper);
        void Release(int handle);
        object GetObject(int handle);
        int CreateGC(long objWrapper);
        int CreateWeakGC(long objWrapper);
        long GetObjectGC(int handle);
    }

    public interface IGCHandledObjects
    {
        long GetPointerToReferences(int blockId);
        bool ConvertObjectToBool(long handleId);
        int BlockCount { get; }
        void FreeHandles();
        int AllocatedObjectCount { get; }
        void ValidateBlocks();
        void ValidateObject(long handleId, int blockId, int handleIdInBlock, int referenceCount, int ptrToReferences);
        void FreeAllBlocks(bool checkForLeaks);
    }

    public interface IArrayTools
    {
        void SetArrayValue(long arrayObject, int index, long value);
        long GetArrayValue(long arrayObject, int index);
        void SetArrayStringValue(long arrayObject, int index, object value);
        object GetArrayStringValue(long arrayObject, int index);
        int GetArrayLength(long arrayObject);
        object GetArrayObject(long arrayObject);
        long GetArrayPointerToElement(long arrayObject);
    }

    public interface IScriptingPinnedArray
    {
        long Ptr { get; }
        void SetValue(int index, object value);
        object GetValue(int index);
        int Length { get; }
        object ArrayObject { get; }
    }

    public interface IMethodTools
    {
        void InitializeFunctionTable(long table);
    }

    public interface IObjectInstantiation
    {
        long CreateArray(long typeHandle, int size);
        long CreateArray2D(long typeHandle, int size1, int size2);
        long CreateArray3D(long typeHandle, int size1, int size2, int size3);
    }

    public sealed class AppCallbackItemStub
    {
    }

    public interface ITypeInformation
    {
        long CastScriptingObjectToScriptingArray(long objectWrapper);
        bool GetUnityType(long typeHandle, long assemblyName, long namespaze, long name);
        bool GetUnityTypeFromObject(long objectHandle, long assemblyName, long namespaze, long name);
        long CastObjectToArray(long objectHandle);
    }

    public interface IUnityEngineObjectTools
    {
        int ScriptingObjectGetReferenceDataCachedPtr(object objectWrapper);
        void ScriptingObjectSetReferenceDataCachedPtr(object objectWrapper, int cachedPtr);
        int ScriptingObjectGetReferenceDataInstanceID(object objectWrapper);
        void ScriptingObjectSetReferenceDataInstanceID(object objectWrapper, int instanceID);
        int ScriptingObjectGetReferenceDataCachedPtrGC(long objectWrapper);
        void ScriptingObjectSetReferenceDataCachedPtrGC(long objectWrapper, int cachedPtr);
        int ScriptingObjectGetReferenceDataInstanceIDGC(long objectWrapper);
        void ScriptingObjectSetReferenceDataInstanceIDGC(long objectWrapper, int instanceID);
    }

    public delegate void ScriptingGUIContentToTempNativeDelegate(string text, string tooltip, object image);
    public delegate void ScriptingGUIContentToTempNativeDelegateGC(string text, string tooltip, long image);

    public interface IUtils
    {
        int LoadAssemblies(string assemblies);
        string LoadAssembliesError { get; }
        void SetupDelegates();
        bool IsPlatformInvokeSupported();
        void ScriptingGUIContentToTempNative(object content, ScriptingGUIContentToTempNativeDelegate callback);
        void ScriptingGUIContentToTempNativeGC(long content, ScriptingGUIContentToTempNativeDelegateGC callback);
        bool CompareObjects(long a, long b);
        int GCMaxGeneration();
        void GCCollect(int maxGeneration);
        long GCGetTotalMemory(bool forceFullCollection);
    }

    public struct RectWrapper
    {
        public float x;
        public float y;
        public float width;
        public float height;
    }

    public delegate void MarshalSetMonoLOD(float screenRelativeTransitionHeight, long renderers);
    public delegate void MarshalSetNavMeshPath(int ptr, long corners);
    public delegate void MarshalSetMonoGUIContent(string text, string tooltip, long image);
    public delegate void MarshalSetLightmapDataMono(long lightmap, long indirectLightmap);
    public delegate void MarshalSetMonoTreePrototype(long prefab, float bendFactor);
    public delegate void MarshalSetMonoDetailPrototype1(long prototype, long prototypeTexture, float healthyColorR, float healthyColorG, float healthyColorB, float healthyColorA, float dryColorR, float dryColorG, float dryColorB, float dryColorA);
    public delegate void MarshalSetMonoDetailPrototype2(float minWidth, float maxWidth, float minHeight, float maxHeight, float noiseSpread, float bendFactor, int renderMode, int usePrototypeMesh);
    public delegate void MarshalSetMonoSplatPrototype(long texture, long normalMap, float tileSizeX, float tileSizeY, float tileOffsetX, float tileOffsetY);
    public delegate void MarshalSetScriptingCharacterInfo(int index, RectWrapper uv, RectWrapper vert, float width, int size, int style, bool flipped);

    public interface IMarshalling
    {
        void MarshalNativePtrIntoFirstField(object instance, int ptr);
        int MarshalFirstFieldIntoNativePtr(object instance);
        void MarshalNativePtrIntoFirstFieldGC(long instance, int ptr);
        int MarshalFirstFieldIntoNativePtrGC(long instance);
        long GetMarshalFirstFieldIntoNativePtrDelegatePtr();
        long GetMarshalNativePtrIntoFirstFieldDelegatePtr();
        void SetupMarshalCallbacks(MarshalSetMonoLOD marshalSetMonoLOD, MarshalSetNavMeshPath marshalSetNavMeshPath, MarshalSetMonoGUIContent marshalSetMonoGUIContent, MarshalSetLightmapDataMono marshalSetLightmapDataMono, MarshalSetMonoTreePrototype marshalSetMonoTreePrototype, MarshalSetMonoDetailPrototype1 marshalSetMonoDetailPrototype1, MarshalSetMonoDetailPrototype2 marshalSetMonoDetailPrototype2, MarshalSetMonoSplatPrototype marshalSetMonoSplatPrototype, MarshalSetScriptingCharacterInfo marshalSetCharacterInfo);
        int MarshalGetAssetBundleCreateRequestPtr(long so);
        void MarshallManagedMonoLOD(long so);
        void MarshallManagedMonoNavMeshPath(long so);
        void MarshallManagedMonoGUIContent(long so);
        float MarshallGetManagedWaitForSecondsWait(long so);
        int MarshallGetManagedCoroutinePtr(long so);
        int MarshallGetManagedWWWPtr(long so);
        void MarshallManagedLightmapDataMono(long so);
        void MarshallManagedMonoTreePrototype(long so);
        void MarshallManagedMonoDetailPrototype(long so);
        void MarshallManagedMonoSplatPrototype(long so);
        void MarshallManagedScriptingCharacterInfo(long so);
        void MarshallNativeAnimationEventPtr(int ptr, long dest);
        void MarshallNativeAssetBundleRequestTo(int ptr, long assetBundle, object path, long type, long dest);
        void MarshallNativeResourceRequestTo(int ptr, object path, long type, long dest);
        void MarshallNativeNavMashPathTo(int ptr, long corners, long dest);
        void MarshallNativeVoidPtrTo(int ptr, long dest);
        void MarshallNativeControllerColliderHitTo(long controller, long collider, float px, float py, float pz, float nx, float ny, float nz, float mdx, float mdy, float mdz, float motionLength, int push, long dest);
        void MarshallNativeAsyncOperationPtrTo(int ptr, long dest);
        long MarshallNativeMonoContactPointTo(float px, float py, float pz, float nx, float ny, float nz, long thisCollider, long otherCollider);
        void MarshallNativeMonoTreePrototypeTo(long prefab, float bendFactor, long dest);
        long MarshallNativeMonoWebCamDeviceTo(object name, int flags);
        void MarshallNativeMonoCollisionTo(float rvx, float rvy, float rvz, long rigidbody, long collider, long contacts, long dest);
        void MarshallNativeLightmapDataMonoTo(long lightmap, long indirectLightmap, long dest);
        void MarshallNativeMonoDetailPrototype1To(long prototype, long prototypeTexture, float healthyColorR, float healthyColorG, float healthyColorB, float healthyColorA, float dryColorR, float dryColorG, float dryColorB, float dryColorA, long dest);
        void MarshallNativeMonoDetailPrototype2To(float minWidth, float maxWidth, float minHeight, float maxHeight, float noiseSpread, float bendFactor, int renderMode, int usePrototypeMesh, long dest);
        void MarshallNativeMonoSplatPrototypeTo(long texture, long normalMap, float tileSizeX, float tileSizeY, float tileOffsetX, float tileOffsetY, long dest);
        void MarshallNativeCollision2DTo(float rvx, float rvy, long rigidbody, long collider, long contacts, long dest);
        long MarshallNativeContactPoint2DTo(float px, float py, float nx, float ny, long collider, long otherCollider);
        long MarshallNativeScriptingCharacterInfoTo(int index, RectWrapper uv, RectWrapper vert, float width, int size, int style, bool flipped);
    }
}
