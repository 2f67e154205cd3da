namespace WinRTBridge
{
    using BridgeInterface;
    using global::System;
    using System.Runtime.InteropServices;
    using Windows.Foundation.Metadata;
    
    
    /// <summary>
    /// Agile marshaling with the Both threading model lets the native player call this object from
    /// any thread or apartment without a proxy. The same attributes on the other bridge classes
    /// have the same effect.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    public sealed class Marshalling : IMarshalling
    {
        
        public Marshalling()
        {
        }
        
        /// <summary>
        /// The object overload works on the managed instance directly. The GC variant below takes
        /// the instance as a long handle instead.
        /// </summary>
        public void MarshalNativePtrIntoFirstField([In] object instance, [In] int ptr)
        {
        }
        
        /// <summary>
        /// As written, this returns 0 for every instance.
        /// </summary>
        public int MarshalFirstFieldIntoNativePtr([In] object instance)
        {
            return default(int);
        }
        
        /// <summary>
        /// Same operation as the object overload, but the instance arrives as a long handle.
        /// </summary>
        public void MarshalNativePtrIntoFirstFieldGC([In] long instance, [In] int ptr)
        {
        }
        
        public int MarshalFirstFieldIntoNativePtrGC([In] long instance)
        {
            return default(int);
        }
        
        /// <summary>
        /// Returns an int rather than a delegate so the native side can keep it as a raw function
        /// pointer. As written, both getters return 0.
        /// </summary>
        public int GetMarshalFirstFieldIntoNativePtrDelegatePtr()
        {
            return default(int);
        }
        
        public int GetMarshalNativePtrIntoFirstFieldDelegatePtr()
        {
            return default(int);
        }
        
        /// <summary>
        /// The callbacks are passed in as a group, one per engine structure type. Detail prototypes
        /// have two setters, matching the two native To methods that fill them.
        /// </summary>
        public void SetupMarshalCallbacks(
                    [In] MarshalSetMonoLOD marshalSetMonoLOD, 
                    [In] MarshalSetNavMeshPath marshalSetNavMeshPath, 
                    [In] MarshalSetMonoGUIContent marshalSetMonoGUIContent, 
                    [In] MarshalSetLightmapDataMono marshalSetLightmapDataMono, 
                    [In] MarshalSetMonoTreePrototype marshalSetMonoTreePrototype, 
                    [In] MarshalSetMonoDetailPrototype1 marshalSetMonoDetailPrototype1, 
                    [In] MarshalSetMonoDetailPrototype2 marshalSetMonoDetailPrototype2, 
                    [In] MarshalSetMonoSplatPrototype marshalSetMonoSplatPrototype, 
                    [In] MarshalSetScriptingCharacterInfo marshalSetCharacterInfo)
        {
        }
        
        public int MarshalGetAssetBundleCreateRequestPtr([In] long so)
        {
            return default(int);
        }
        
        public void MarshallManagedMonoLOD([In] long so)
        {
        }
        
        public void MarshallManagedMonoNavMeshPath([In] long so)
        {
        }
        
        public void MarshallManagedMonoGUIContent([In] long so)
        {
        }
        
        /// <summary>
        /// As written, this returns 0f, so a caller reading it would get a zero-second wait.
        /// </summary>
        public float MarshallGetManagedWaitForSecondsWait([In] long so)
        {
            return default(float);
        }
        
        public int MarshallGetManagedCoroutinePtr([In] long so)
        {
            return default(int);
        }
        
        public int MarshallGetManagedWWWPtr([In] long so)
        {
            return default(int);
        }
        
        public void MarshallManagedLightmapDataMono([In] long so)
        {
        }
        
        public void MarshallManagedMonoTreePrototype([In] long so)
        {
        }
        
        public void MarshallManagedMonoDetailPrototype([In] long so)
        {
        }
        
        public void MarshallManagedMonoSplatPrototype([In] long so)
        {
        }
        
        public void MarshallManagedScriptingCharacterInfo([In] long so)
        {
        }
        
        public void MarshallNativeAnimationEventPtr([In] int ptr, [In] long dest)
        {
        }
        
        /// <summary>
        /// The path parameter is typed object, not string, so it travels as a Windows Runtime
        /// inspectable.
        /// </summary>
        public void MarshallNativeAssetBundleRequestTo([In] int ptr, [In] long assetBundle, [In] object path, [In] long type, [In] long dest)
        {
        }
        
        public void MarshallNativeResourceRequestTo([In] int ptr, [In] object path, [In] long type, [In] long dest)
        {
        }
        
        public void MarshallNativeNavMashPathTo([In] int ptr, [In] long corners, [In] long dest)
        {
        }
        
        public void MarshallNativeVoidPtrTo([In] int ptr, [In] long dest)
        {
        }
        
        /// <summary>
        /// Position (px..pz), normal (nx..nz) and move direction (mdx..mdz) arrive as separate
        /// floats because the interface passes no vector type. The push flag is an int, not a bool.
        /// </summary>
        public void MarshallNativeControllerColliderHitTo([In] long controller, [In] long collider, [In] float px, [In] float py, [In] float pz, [In] float nx, [In] float ny, [In] float nz, [In] float mdx, [In] float mdy, [In] float mdz, [In] float motionLength, [In] int push, [In] long dest)
        {
        }
        
        public void MarshallNativeAsyncOperationPtrTo([In] int ptr, [In] long dest)
        {
        }
        
        /// <summary>
        /// Returns the built contact point as a long handle, unlike the void To methods that write
        /// into dest. As written, it returns 0.
        /// </summary>
        public long MarshallNativeMonoContactPointTo([In] float px, [In] float py, [In] float pz, [In] float nx, [In] float ny, [In] float nz, [In] long thisCollider, [In] long otherCollider)
        {
            return default(long);
        }
        
        public void MarshallNativeMonoTreePrototypeTo([In] long prefab, [In] float bendFactor, [In] long dest)
        {
        }
        
        public long MarshallNativeMonoWebCamDeviceTo([In] object name, [In] int flags)
        {
            return default(long);
        }
        
        public void MarshallNativeMonoCollisionTo([In] float rvx, [In] float rvy, [In] float rvz, [In] long rigidbody, [In] long collder, [In] long contacts, [In] long dest)
        {
        }
        
        public void MarshallNativeLightmapDataMonoTo([In] long lightmap, [In] long indirectLightmap, [In] long dest)
        {
        }
        
        /// <summary>
        /// Colors are split into RGBA float components. Healthy and dry colors each take four
        /// consecutive arguments.
        /// </summary>
        public void MarshallNativeMonoDetailPrototype1To([In] long prototype, [In] long prototypeTexture, [In] float healthyColorR, [In] float healthyColorG, [In] float healthyColorB, [In] float healthyColorA, [In] float dryColorR, [In] float dryColorG, [In] float dryColorB, [In] float dryColorA, [In] long dest)
        {
        }
        
        /// <summary>
        /// renderMode and usePrototypeMesh are ints at this boundary; any enum or bool meaning lies
        /// with the caller.
        /// </summary>
        public void MarshallNativeMonoDetailPrototype2To([In] float minWidth, [In] float maxWidth, [In] float minHeight, [In] float maxHeight, [In] float noiseSpread, [In] float bendFactor, [In] int renderMode, [In] int usePrototypeMesh, [In] long dest)
        {
        }
        
        public void MarshallNativeMonoSplatPrototypeTo([In] long texture, [In] long normalMap, [In] float tileSizeX, [In] float tileSizeY, [In] float tileOffsetX, [In] float tileOffsetY, [In] long dest)
        {
        }
        
        public void MarshallNativeCollision2DTo([In] float rvx, [In] float rvy, [In] long rigidbody, [In] long collider, [In] long contacts, [In] long dest)
        {
        }
        
        public long MarshallNativeContactPoint2DTo([In] float px, [In] float py, [In] float nx, [In] float ny, [In] long collider, [In] long otherCollider)
        {
            return default(long);
        }
        
        /// <summary>
        /// The rectangles travel as RectWrapper values. The return is a handle and, as written, is
        /// 0.
        /// </summary>
        public long MarshallNativeScriptingCharacterInfoTo([In] int index, [In] RectWrapper uv, [In] RectWrapper vert, [In] float width, [In] int size, [In] int style, [In] bool flipped)
        {
            return default(long);
        }
    }
}
