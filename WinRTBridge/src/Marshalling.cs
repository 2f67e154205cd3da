/*
 * Moves values between managed engine objects and the native player, which refers to managed
 * objects by long GC handles that GCHandledObjects turns back into objects. The MarshallManaged
 * methods read fields from a managed object and send them out through callbacks stored by
 * SetupMarshalCallbacks, so that call must come first. The Native To methods work the other way:
 * they take primitives and handles and either write into the object named by dest or build a new
 * object and return its handle. Several methods read or write only an object's first field, which
 * holds the native pointer.
 */
namespace WinRTBridge
{
    using BridgeInterface;
    using global::System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using UnityEngine;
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
        
        /// <summary>
        /// Signatures of the GC variants as the native side calls them: the instance is a long
        /// handle and the pointer is a 32-bit int.
        /// </summary>
        delegate int MarshalFirstFieldIntoNativePtrDelegate(long instance);
        delegate void MarshalNativePtrIntoFirstFieldDelegate(long instance, int ptr);

        // Kept alive here, so the function pointers made from them stay valid.
        MarshalFirstFieldIntoNativePtrDelegate marshalFirstFieldIntoNativePtr;
        MarshalNativePtrIntoFirstFieldDelegate marshalNativePtrIntoFirstField;

        /// <summary>
        /// These stay null until SetupMarshalCallbacks runs, so calling a MarshallManaged method
        /// earlier throws NullReferenceException when the null delegate is invoked.
        /// </summary>
        MarshalSetMonoLOD setMonoLOD;
        MarshalSetNavMeshPath setNavMeshPath;
        MarshalSetMonoGUIContent setMonoGUIContent;
        MarshalSetLightmapDataMono setLightmapDataMono;
        MarshalSetMonoTreePrototype setMonoTreePrototype;
        MarshalSetMonoDetailPrototype1 setMonoDetailPrototype1;
        MarshalSetMonoDetailPrototype2 setMonoDetailPrototype2;
        MarshalSetMonoSplatPrototype setMonoSplatPrototype;
        MarshalSetScriptingCharacterInfo setCharacterInfo;

        /// <summary>
        /// Binds the two delegate fields to this instance's GC methods, so the pointers returned by
        /// the Get DelegatePtr methods lead to MarshalFirstFieldIntoNativePtrGC and
        /// MarshalNativePtrIntoFirstFieldGC.
        /// </summary>
        public Marshalling()
        {
            marshalFirstFieldIntoNativePtr = MarshalFirstFieldIntoNativePtrGC;
            marshalNativePtrIntoFirstField = MarshalNativePtrIntoFirstFieldGC;
        }

        /// <summary>
        /// Takes the first entry from GetFields, so the result depends on the order that call
        /// returns. First throws InvalidOperationException when no fields come back.
        /// </summary>
        static FieldInfo FirstField(object instance)
        {
            return instance.GetType().GetTypeInfo().GetFields(true, false).First();
        }

        /// <summary>
        /// Resolves a handle received from the native side back to the managed object it was made
        /// from.
        /// </summary>
        static object ToObject(long handle)
        {
            return GCHandledObjects.GCHandleToObject(handle);
        }

        /// <summary>
        /// Every managed object sent to the native side goes out as a handle made here.
        /// </summary>
        static long ToHandle(object o)
        {
            return GCHandledObjects.ObjectToGCHandle(o);
        }
        
        /// <summary>
        /// The object overload works on the managed instance directly. The GC variant below takes
        /// the instance as a long handle instead.
        /// </summary>
        public void MarshalNativePtrIntoFirstField([In] object instance, [In] int ptr)
        {
            // The int is widened to IntPtr before the store. FieldInfo.SetValue throws
            // ArgumentException if the first field cannot hold an IntPtr.
            FirstField(instance).SetValue(instance, new IntPtr(ptr));
        }
        
        public int MarshalFirstFieldIntoNativePtr([In] object instance)
        {
            // The unbox throws unless the first field holds an IntPtr. ToInt32 throws
            // OverflowException in a 64-bit process when the pointer exceeds the int range, for
            // example 0x100000000.
            return ((IntPtr)FirstField(instance).GetValue(instance)).ToInt32();
        }
        
        /// <summary>
        /// Same operation as the object overload, but the instance arrives as a long handle.
        /// </summary>
        public void MarshalNativePtrIntoFirstFieldGC([In] long instance, [In] int ptr)
        {
            MarshalNativePtrIntoFirstField(ToObject(instance), ptr);
        }
        
        public int MarshalFirstFieldIntoNativePtrGC([In] long instance)
        {
            return MarshalFirstFieldIntoNativePtr(ToObject(instance));
        }
        
        /// <summary>
        /// Returns a long rather than a delegate so the native side can keep it as a raw function
        /// pointer to the GC form.
        /// </summary>
        public long GetMarshalFirstFieldIntoNativePtrDelegatePtr()
        {
            // Widening to Int64 means one return type carries the pointer on both 32-bit and
            // 64-bit processes.
            return Marshal.GetFunctionPointerForDelegate(marshalFirstFieldIntoNativePtr).ToInt64();
        }
        
        public long GetMarshalNativePtrIntoFirstFieldDelegatePtr()
        {
            return Marshal.GetFunctionPointerForDelegate(marshalNativePtrIntoFirstField).ToInt64();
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
            // Each call replaces all nine callbacks at once. Passing null for one disables that
            // callback until the next setup.
            setMonoLOD = marshalSetMonoLOD;
            setNavMeshPath = marshalSetNavMeshPath;
            setMonoGUIContent = marshalSetMonoGUIContent;
            setLightmapDataMono = marshalSetLightmapDataMono;
            setMonoTreePrototype = marshalSetMonoTreePrototype;
            setMonoDetailPrototype1 = marshalSetMonoDetailPrototype1;
            setMonoDetailPrototype2 = marshalSetMonoDetailPrototype2;
            setMonoSplatPrototype = marshalSetMonoSplatPrototype;
            setCharacterInfo = marshalSetCharacterInfo;
        }
        
        /// <summary>
        /// The request object's first field must be its native pointer, since the read goes through
        /// the generic first-field path.
        /// </summary>
        public int MarshalGetAssetBundleCreateRequestPtr([In] long so)
        {
            return MarshalFirstFieldIntoNativePtrGC(so);
        }
        
        public void MarshallManagedMonoLOD([In] long so)
        {
            var lod = (LOD)ToObject(so);
            // The renderers array goes out as a single handle, not element by element.
            setMonoLOD(lod.screenRelativeTransitionHeight, ToHandle(lod.renderers));
        }
        
        public void MarshallManagedMonoNavMeshPath([In] long so)
        {
            var path = (NavMeshPath)ToObject(so);
            // The native pointer is narrowed to int, with the same overflow rule as
            // MarshalFirstFieldIntoNativePtr.
            setNavMeshPath(path.m_Ptr.ToInt32(), ToHandle(path.m_corners));
        }
        
        public void MarshallManagedMonoGUIContent([In] long so)
        {
            var content = (GUIContent)ToObject(so);
            // Text and tooltip pass as strings, but the image goes out as a handle.
            setMonoGUIContent(content.text, content.tooltip, ToHandle(content.image));
        }
        
        public float MarshallGetManagedWaitForSecondsWait([In] long so)
        {
            // Returns the wait time directly instead of going through a callback.
            return ((WaitForSeconds)ToObject(so)).m_Seconds;
        }
        
        /// <summary>
        /// Reads the coroutine's native pointer from its first field.
        /// </summary>
        public int MarshallGetManagedCoroutinePtr([In] long so)
        {
            return MarshalFirstFieldIntoNativePtrGC(so);
        }
        
        /// <summary>
        /// Reads the WWW object's native pointer from its first field.
        /// </summary>
        public int MarshallGetManagedWWWPtr([In] long so)
        {
            return MarshalFirstFieldIntoNativePtrGC(so);
        }
        
        public void MarshallManagedLightmapDataMono([In] long so)
        {
            var data = (LightmapData)ToObject(so);
            // Both textures go out as separate handles.
            setLightmapDataMono(ToHandle(data.m_Lightmap), ToHandle(data.m_IndirectLightmap));
        }
        
        public void MarshallManagedMonoTreePrototype([In] long so)
        {
            var prototype = (TreePrototype)ToObject(so);
            setMonoTreePrototype(ToHandle(prototype.m_Prefab), prototype.m_BendFactor);
        }
        
        public void MarshallManagedMonoDetailPrototype([In] long so)
        {
            var p = (DetailPrototype)ToObject(so);
            // The first callback carries the object references and both colors, four floats each
            // in r, g, b, a order. MarshallNativeMonoDetailPrototype1To reads the same layout
            // back.
            setMonoDetailPrototype1(ToHandle(p.m_Prototype), ToHandle(p.m_PrototypeTexture), p.m_HealthyColor.r, p.m_HealthyColor.g, p.m_HealthyColor.b, p.m_HealthyColor.a, p.m_DryColor.r, p.m_DryColor.g, p.m_DryColor.b, p.m_DryColor.a);
            // The remaining size, noise, bend and mode values go through the second callback,
            // matching MarshallNativeMonoDetailPrototype2To.
            setMonoDetailPrototype2(p.m_MinWidth, p.m_MaxWidth, p.m_MinHeight, p.m_MaxHeight, p.m_NoiseSpread, p.m_BendFactor, p.m_RenderMode, p.m_UsePrototypeMesh);
        }
        
        public void MarshallManagedMonoSplatPrototype([In] long so)
        {
            var p = (SplatPrototype)ToObject(so);
            // The Vector2 values are flattened to x, y pairs: size first, then offset.
            setMonoSplatPrototype(ToHandle(p.m_Texture), ToHandle(p.m_NormalMap), p.m_TileSize.x, p.m_TileSize.y, p.m_TileOffset.x, p.m_TileOffset.y);
        }
        
        public void MarshallManagedScriptingCharacterInfo([In] long so)
        {
            var info = (CharacterInfo)ToObject(so);
            // The uv and vert rectangles are converted with ToRectWrapper, since Rect does not
            // cross this boundary.
            setCharacterInfo(info.index, ToRectWrapper(info.uv), ToRectWrapper(info.vert), info.width, info.size, info.style, info.flipped);
        }

        /// <summary>
        /// Copies the four floats one by one. For example, Rect(1, 2, 3, 4) becomes x=1, y=2,
        /// width=3, height=4. MarshallNativeScriptingCharacterInfoTo does the reverse.
        /// </summary>
        static RectWrapper ToRectWrapper(Rect r)
        {
            return new RectWrapper { x = r.x, y = r.y, width = r.width, height = r.height };
        }
        
        public void MarshallNativeAnimationEventPtr([In] int ptr, [In] long dest)
        {
            // Writes the animation event's native pointer into the first field of the object
            // behind dest.
            MarshalNativePtrIntoFirstFieldGC(dest, ptr);
        }
        
        /// <summary>
        /// The path parameter is typed object, not string, so it travels as a Windows Runtime
        /// inspectable.
        /// </summary>
        public void MarshallNativeAssetBundleRequestTo([In] int ptr, [In] long assetBundle, [In] object path, [In] long type, [In] long dest)
        {
            // Fills the existing object behind dest in place instead of allocating. The string
            // cast throws InvalidCastException if path is not a string, while a null path stays
            // null.
            var request = (AssetBundleRequest)ToObject(dest);
            request.m_Ptr = new IntPtr(ptr);
            request.m_AssetBundle = (AssetBundle)ToObject(assetBundle);
            request.m_Path = (string)path;
            // The type arrives as a handle and is resolved to a System.Type object.
            request.m_Type = (Type)ToObject(type);
        }
        
        public void MarshallNativeResourceRequestTo([In] int ptr, [In] object path, [In] long type, [In] long dest)
        {
            var request = (ResourceRequest)ToObject(dest);
            request.m_Ptr = new IntPtr(ptr);
            request.m_Path = (string)path;
            request.m_Type = (Type)ToObject(type);
        }
        
        public void MarshallNativeNavMashPathTo([In] int ptr, [In] long corners, [In] long dest)
        {
            var path = (NavMeshPath)ToObject(dest);
            path.m_Ptr = new IntPtr(ptr);
            // The corners handle is resolved through ArrayTools.GetArray, and the cast throws
            // unless that array is a Vector3[].
            path.m_corners = (Vector3[])ArrayTools.GetArray(corners);
        }
        
        public void MarshallNativeVoidPtrTo([In] int ptr, [In] long dest)
        {
            // Generic form: any dest object whose first field holds an IntPtr can take the
            // pointer.
            MarshalNativePtrIntoFirstFieldGC(dest, ptr);
        }
        
        /// <summary>
        /// Position (px..pz), normal (nx..nz) and move direction (mdx..mdz) arrive as separate
        /// floats because the interface passes no vector type. The push flag is an int, not a bool.
        /// </summary>
        public void MarshallNativeControllerColliderHitTo([In] long controller, [In] long collider, [In] float px, [In] float py, [In] float pz, [In] float nx, [In] float ny, [In] float nz, [In] float mdx, [In] float mdy, [In] float mdz, [In] float motionLength, [In] int push, [In] long dest)
        {
            // The controller and collider handles are resolved to objects before they are stored
            // on the hit.
            var hit = (ControllerColliderHit)ToObject(dest);
            hit.m_Controller = (CharacterController)ToObject(controller);
            hit.m_Collider = (Collider)ToObject(collider);
            hit.m_Point = new Vector3(px, py, pz);
            hit.m_Normal = new Vector3(nx, ny, nz);
            hit.m_MoveDirection = new Vector3(mdx, mdy, mdz);
            hit.m_MoveLength = motionLength;
            // The int is stored as is, without conversion.
            hit.m_Push = push;
        }
        
        public void MarshallNativeAsyncOperationPtrTo([In] int ptr, [In] long dest)
        {
            // Same first-field write, used for async operations.
            MarshalNativePtrIntoFirstFieldGC(dest, ptr);
        }
        
        /// <summary>
        /// Returns the built contact point as a long handle, unlike the void To methods that write
        /// into dest.
        /// </summary>
        public long MarshallNativeMonoContactPointTo([In] float px, [In] float py, [In] float pz, [In] float nx, [In] float ny, [In] float nz, [In] long thisCollider, [In] long otherCollider)
        {
            // The new contact point is reachable only through the returned handle, which the
            // native side must keep to use it.
            return ToHandle(new ContactPoint { m_Point = new Vector3(px, py, pz), m_Normal = new Vector3(nx, ny, nz), m_ThisCollider = (Collider)ToObject(thisCollider), m_OtherCollider = (Collider)ToObject(otherCollider) });
        }
        
        public void MarshallNativeMonoTreePrototypeTo([In] long prefab, [In] float bendFactor, [In] long dest)
        {
            // The prefab handle must resolve to a GameObject, or the cast throws.
            var prototype = (TreePrototype)ToObject(dest);
            prototype.m_Prefab = (GameObject)ToObject(prefab);
            prototype.m_BendFactor = bendFactor;
        }
        
        public long MarshallNativeMonoWebCamDeviceTo([In] object name, [In] int flags)
        {
            // The name travels as an object and must be a string. The flags are stored unchanged.
            return ToHandle(new WebCamDevice { m_Name = (string)name, m_Flags = flags });
        }
        
        public void MarshallNativeMonoCollisionTo([In] float rvx, [In] float rvy, [In] float rvz, [In] long rigidbody, [In] long collider, [In] long contacts, [In] long dest)
        {
            // The relative velocity arrives as three floats. The rigidbody and collider arrive as
            // handles.
            var collision = (Collision)ToObject(dest);
            collision.m_RelativeVelocity = new Vector3(rvx, rvy, rvz);
            collision.m_Rigidbody = (Rigidbody)ToObject(rigidbody);
            collision.m_Collider = (Collider)ToObject(collider);
            // The contacts arrive as one array handle, expected to hold the ContactPoint objects
            // built by MarshallNativeMonoContactPointTo.
            collision.m_Contacts = (ContactPoint[])ArrayTools.GetArray(contacts);
        }
        
        public void MarshallNativeLightmapDataMonoTo([In] long lightmap, [In] long indirectLightmap, [In] long dest)
        {
            // Both lightmap handles must resolve to Texture2D objects.
            var data = (LightmapData)ToObject(dest);
            data.m_Lightmap = (Texture2D)ToObject(lightmap);
            data.m_IndirectLightmap = (Texture2D)ToObject(indirectLightmap);
        }
        
        /// <summary>
        /// Colors are split into RGBA float components. Healthy and dry colors each take four
        /// consecutive arguments.
        /// </summary>
        public void MarshallNativeMonoDetailPrototype1To([In] long prototype, [In] long prototypeTexture, [In] float healthyColorR, [In] float healthyColorG, [In] float healthyColorB, [In] float healthyColorA, [In] float dryColorR, [In] float dryColorG, [In] float dryColorB, [In] float dryColorA, [In] long dest)
        {
            // Fills only the references and colors. MarshallNativeMonoDetailPrototype2To fills the
            // rest of the same dest object.
            var p = (DetailPrototype)ToObject(dest);
            p.m_Prototype = (GameObject)ToObject(prototype);
            p.m_PrototypeTexture = (Texture2D)ToObject(prototypeTexture);
            p.m_HealthyColor = new Color(healthyColorR, healthyColorG, healthyColorB, healthyColorA);
            p.m_DryColor = new Color(dryColorR, dryColorG, dryColorB, dryColorA);
        }
        
        /// <summary>
        /// renderMode and usePrototypeMesh are ints at this boundary; any enum or bool meaning lies
        /// with the caller.
        /// </summary>
        public void MarshallNativeMonoDetailPrototype2To([In] float minWidth, [In] float maxWidth, [In] float minHeight, [In] float maxHeight, [In] float noiseSpread, [In] float bendFactor, [In] int renderMode, [In] int usePrototypeMesh, [In] long dest)
        {
            // Writes the second half of the DetailPrototype, the values sent by
            // setMonoDetailPrototype2.
            var p = (DetailPrototype)ToObject(dest);
            p.m_MinWidth = minWidth;
            p.m_MaxWidth = maxWidth;
            p.m_MinHeight = minHeight;
            p.m_MaxHeight = maxHeight;
            p.m_NoiseSpread = noiseSpread;
            p.m_BendFactor = bendFactor;
            p.m_RenderMode = renderMode;
            p.m_UsePrototypeMesh = usePrototypeMesh;
        }
        
        public void MarshallNativeMonoSplatPrototypeTo([In] long texture, [In] long normalMap, [In] float tileSizeX, [In] float tileSizeY, [In] float tileOffsetX, [In] float tileOffsetY, [In] long dest)
        {
            // Rebuilds the two Vector2 values from the flattened pairs, in the order
            // MarshallManagedMonoSplatPrototype sends them.
            var p = (SplatPrototype)ToObject(dest);
            p.m_Texture = (Texture2D)ToObject(texture);
            p.m_NormalMap = (Texture2D)ToObject(normalMap);
            p.m_TileSize = new Vector2(tileSizeX, tileSizeY);
            p.m_TileOffset = new Vector2(tileOffsetX, tileOffsetY);
        }
        
        public void MarshallNativeCollision2DTo([In] float rvx, [In] float rvy, [In] long rigidbody, [In] long collider, [In] long contacts, [In] long dest)
        {
            // The 2D version of MarshallNativeMonoCollisionTo, with a two-component velocity.
            var collision = (Collision2D)ToObject(dest);
            collision.m_RelativeVelocity = new Vector2(rvx, rvy);
            collision.m_Rigidbody = (Rigidbody2D)ToObject(rigidbody);
            collision.m_Collider = (Collider2D)ToObject(collider);
            // The contacts array handle must resolve to a ContactPoint2D[].
            collision.m_Contacts = (ContactPoint2D[])ArrayTools.GetArray(contacts);
        }
        
        public long MarshallNativeContactPoint2DTo([In] float px, [In] float py, [In] float nx, [In] float ny, [In] long collider, [In] long otherCollider)
        {
            // Like MarshallNativeMonoContactPointTo, but with 2D vectors. The result is returned
            // as a new handle.
            return ToHandle(new ContactPoint2D { m_Point = new Vector2(px, py), m_Normal = new Vector2(nx, ny), m_Collider = (Collider2D)ToObject(collider), m_OtherCollider = (Collider2D)ToObject(otherCollider) });
        }
        
        /// <summary>
        /// The rectangles travel as RectWrapper values. The return is a handle.
        /// </summary>
        public long MarshallNativeScriptingCharacterInfoTo([In] int index, [In] RectWrapper uv, [In] RectWrapper vert, [In] float width, [In] int size, [In] int style, [In] bool flipped)
        {
            // Turns each RectWrapper back into a Rect, the reverse of ToRectWrapper.
            return ToHandle(new CharacterInfo { index = index, uv = new Rect(uv.x, uv.y, uv.width, uv.height), vert = new Rect(vert.x, vert.y, vert.width, vert.height), width = width, size = size, style = style, flipped = flipped });
        }
    }
}
