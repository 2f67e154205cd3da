/*
 * Tests the bridge's IMarshalling calls in both directions. It sets and reads the native pointer
 * held in an engine object's first field, directly, through GC handles and through unmanaged
 * function pointers. It unpacks managed engine values into flat arguments for the host callbacks
 * registered with SetupMarshalCallbacks. It also fills or creates managed engine objects from flat
 * native values. Objects cross the boundary as GC handles made by H and turned back by O, so the
 * asserts can compare identity.
 */
using System;
using System.Collections.Generic;
using BridgeInterface;
using UnityEngine;
using WinRTBridge;
using Xunit;

public unsafe class MarshallingTests
{
    static readonly IMarshalling marshalling = WinRTBridge.WinRTBridge.GetInstance().Marshalling;

    static long H(object o) { return GCHandledObjects.ObjectToGCHandle(o); }
    static object O(long h) { return GCHandledObjects.GCHandleToObject(h); }

    [Fact]
    public void FirstFieldHoldsTheNativePointer()
    {
        var request = new AssetBundleCreateRequest();
        // Trace: 17 is stored as m_Ptr == IntPtr(17) and read back as 17 by the reverse call.
        marshalling.MarshalNativePtrIntoFirstField(request, 17);
        Assert.Equal(new IntPtr(17), request.m_Ptr);
        Assert.Equal(17, marshalling.MarshalFirstFieldIntoNativePtr(request));

        long handle = H(new Coroutine());
        // The GC variants take a handle instead of the object; the Coroutine-specific getter must
        // read the same field.
        marshalling.MarshalNativePtrIntoFirstFieldGC(handle, 18);
        Assert.Equal(18, marshalling.MarshalFirstFieldIntoNativePtrGC(handle));
        Assert.Equal(18, marshalling.MarshallGetManagedCoroutinePtr(handle));

        // The same set and get again, now as unmanaged function pointers that take a handle and an
        // int.
        var set = (delegate* unmanaged<long, int, void>)marshalling.GetMarshalNativePtrIntoFirstFieldDelegatePtr();
        var get = (delegate* unmanaged<long, int>)marshalling.GetMarshalFirstFieldIntoNativePtrDelegatePtr();
        long www = H(new WWW());
        set(www, 19);
        Assert.Equal(19, get(www));
        Assert.Equal(19, marshalling.MarshallGetManagedWWWPtr(www));
        // For WaitForSeconds the getter returns the m_Seconds value rather than a pointer.
        Assert.Equal(2.5f, marshalling.MarshallGetManagedWaitForSecondsWait(H(new WaitForSeconds { m_Seconds = 2.5f })));
    }

    [Fact]
    public void ManagedValuesReachTheHostCallbacks()
    {
        var got = new List<object>();
        // Each callback appends the arguments it is given to got in call order, turning handle
        // arguments back into objects. The wide callbacks record only some of their parameters,
        // which keeps the expected list short.
        marshalling.SetupMarshalCallbacks(
            (height, renderers) => got.AddRange(new[] { height, O(renderers) }),
            (ptr, corners) => got.AddRange(new[] { ptr, O(corners) }),
            (text, tooltip, image) => got.AddRange(new[] { text, tooltip, O(image) }),
            (lightmap, indirect) => got.AddRange(new[] { O(lightmap), O(indirect) }),
            (prefab, bend) => got.AddRange(new[] { O(prefab), bend }),
            (prototype, texture, hr, hg, hb, ha, dr, dg, db, da) => got.AddRange(new[] { O(prototype), O(texture), hr, ha, dr, da }),
            (minWidth, maxWidth, minHeight, maxHeight, noise, bend, renderMode, useMesh) => got.AddRange(new object[] { minWidth, maxHeight, bend, renderMode, useMesh }),
            (texture, normalMap, sx, sy, ox, oy) => got.AddRange(new[] { O(texture), O(normalMap), sx, oy }),
            (index, uv, vert, width, size, style, flipped) => got.AddRange(new object[] { index, uv.width, vert.y, width, size, style, flipped }));
        var renderers = new Renderer[1];
        var corners = new Vector3[2];
        var texture = new Texture2D();
        var other = new Texture2D();
        var prefab = new GameObject();

        // Eight calls reach nine callbacks, because the detail prototype is sent through two.
        marshalling.MarshallManagedMonoLOD(H(new LOD { screenRelativeTransitionHeight = 0.5f, renderers = renderers }));
        // The pointer reaches the callback as the int 3.
        marshalling.MarshallManagedMonoNavMeshPath(H(new NavMeshPath { m_Ptr = new IntPtr(3), m_corners = corners }));
        marshalling.MarshallManagedMonoGUIContent(H(new GUIContent { text = "t", tooltip = "tip", image = texture }));
        marshalling.MarshallManagedLightmapDataMono(H(new LightmapData { m_Lightmap = texture, m_IndirectLightmap = other }));
        marshalling.MarshallManagedMonoTreePrototype(H(new TreePrototype { m_Prefab = prefab, m_BendFactor = 0.25f }));
        // Detail values are split: callback six gets both colors as separate channels (healthy
        // 1,0,0,0.5 records hr=1 and ha=0.5), and callback seven gets the size, bend and mode
        // values.
        marshalling.MarshallManagedMonoDetailPrototype(H(new DetailPrototype { m_Prototype = prefab, m_PrototypeTexture = texture, m_HealthyColor = new Color(1, 0, 0, 0.5f), m_DryColor = new Color(0.75f, 0, 0, 1), m_MinWidth = 2, m_MaxHeight = 3, m_BendFactor = 4, m_RenderMode = 5, m_UsePrototypeMesh = 1 }));
        marshalling.MarshallManagedMonoSplatPrototype(H(new SplatPrototype { m_Texture = texture, m_NormalMap = other, m_TileSize = new Vector2(6, 7), m_TileOffset = new Vector2(8, 9) }));
        marshalling.MarshallManagedScriptingCharacterInfo(H(new CharacterInfo { index = 65, uv = new Rect(0, 0, 0.125f, 1), vert = new Rect(0, -2, 8, 10), width = 9, size = 12, style = 1, flipped = true }));

        // The expected values, grouped by call: LOD, path, GUI content, lightmap, tree, the two
        // detail callbacks, splat (size x 6, offset y 9), then character info.
        Assert.Equal(new object[] {
            0.5f, renderers, 3, corners, "t", "tip", texture, texture, other, prefab, 0.25f,
            prefab, texture, 1f, 0.5f, 0.75f, 1f, 2f, 3f, 4f, 5, 1,
            texture, other, 6f, 9f, 65, 0.125f, -2f, 9f, 12, 1, true }, got);
    }

    [Fact]
    public void NativeValuesFillManagedEngineObjects()
    {
        var bundle = new AssetBundle();
        var bundleRequest = new AssetBundleRequest();
        // The request receives the pointer 21, the bundle, the path and the Type that the handle
        // points to.
        marshalling.MarshallNativeAssetBundleRequestTo(21, H(bundle), "path/a", H(typeof(Texture2D)), H(bundleRequest));
        Assert.Equal((new IntPtr(21), bundle, "path/a", typeof(Texture2D)), (bundleRequest.m_Ptr, bundleRequest.m_AssetBundle, bundleRequest.m_Path, bundleRequest.m_Type));

        var resourceRequest = new ResourceRequest();
        marshalling.MarshallNativeResourceRequestTo(22, "path/b", H(typeof(GameObject)), H(resourceRequest));
        Assert.Equal((new IntPtr(22), "path/b", typeof(GameObject)), (resourceRequest.m_Ptr, resourceRequest.m_Path, resourceRequest.m_Type));

        var path = new NavMeshPath();
        // CreateArray returns a handle to a four-element Vector3 array, and the path must end up
        // holding an array of that length.
        var corners = WinRTBridge.WinRTBridge.GetInstance().ObjectInstantiation.CreateArray(H(typeof(Vector3)), 4);
        marshalling.MarshallNativeNavMashPathTo(23, corners, H(path));
        Assert.Equal(23, path.m_Ptr.ToInt32());
        Assert.Equal(4, path.m_corners.Length);

        var animationEvent = new AnimationEvent();
        var operation = new AsyncOperation();
        var www = new WWW();
        // These three calls only set m_Ptr: 24, 25 and 26 in turn.
        marshalling.MarshallNativeAnimationEventPtr(24, H(animationEvent));
        marshalling.MarshallNativeAsyncOperationPtrTo(25, H(operation));
        marshalling.MarshallNativeVoidPtrTo(26, H(www));
        Assert.Equal(new[] { 24, 25, 26 }, new[] { animationEvent.m_Ptr.ToInt32(), operation.m_Ptr.ToInt32(), www.m_Ptr.ToInt32() });

        var controller = new CharacterController();
        var collider = new Collider();
        var hit = new ControllerColliderHit();
        // The arguments are the controller, the collider, point (1,2,3), normal (0,1,0), move
        // direction (0,0,−1), move length 0.5, push 1 and the target handle; the assert samples
        // point.z, normal.y and move direction.z.
        marshalling.MarshallNativeControllerColliderHitTo(H(controller), H(collider), 1, 2, 3, 0, 1, 0, 0, 0, -1, 0.5f, 1, H(hit));
        Assert.Equal((controller, collider, 3f, 1f, -1f, 0.5f, 1), (hit.m_Controller, hit.m_Collider, hit.m_Point.z, hit.m_Normal.y, hit.m_MoveDirection.z, hit.m_MoveLength, hit.m_Push));

        // This call creates and returns a new contact: point (1,2,3), normal (4,5,6), this
        // collider. A zero handle for the other collider yields null.
        var contact = (ContactPoint)O(marshalling.MarshallNativeMonoContactPointTo(1, 2, 3, 4, 5, 6, H(collider), 0));
        Assert.Equal((1f, 6f, collider, (Collider)null), (contact.m_Point.x, contact.m_Normal.z, contact.m_ThisCollider, contact.m_OtherCollider));

        var prefab = new GameObject();
        var tree = new TreePrototype();
        marshalling.MarshallNativeMonoTreePrototypeTo(H(prefab), 0.75f, H(tree));
        Assert.Equal((prefab, 0.75f), (tree.m_Prefab, tree.m_BendFactor));

        // A new WebCamDevice is created from a name and flags and returned as a handle.
        var device = (WebCamDevice)O(marshalling.MarshallNativeMonoWebCamDeviceTo("front", 1));
        Assert.Equal(("front", 1), (device.m_Name, device.m_Flags));

        var rigidbody = new Rigidbody();
        var contacts = new[] { contact };
        var collision = new Collision();
        // The contacts handle must give back the same array instance, not a copy; relative
        // velocity is (7,8,9).
        marshalling.MarshallNativeMonoCollisionTo(7, 8, 9, H(rigidbody), H(collider), H(contacts), H(collision));
        Assert.Equal((9f, rigidbody, collider, contacts), (collision.m_RelativeVelocity.z, collision.m_Rigidbody, collision.m_Collider, collision.m_Contacts));

        var lightmap = new Texture2D();
        var data = new LightmapData();
        // A zero handle for the indirect lightmap leaves it null.
        marshalling.MarshallNativeLightmapDataMonoTo(H(lightmap), 0, H(data));
        Assert.Equal((lightmap, (Texture2D)null), (data.m_Lightmap, data.m_IndirectLightmap));

        var detail = new DetailPrototype();
        // The two calls fill separate halves of one prototype. The first call sets healthy
        // (1,0.5,0,1) and dry (0.25,0,0,1). The second sets min/max width 1/2, min/max height 3/4,
        // noise 5, bend 6 and the two flag values.
        marshalling.MarshallNativeMonoDetailPrototype1To(H(prefab), H(lightmap), 1, 0.5f, 0, 1, 0.25f, 0, 0, 1, H(detail));
        marshalling.MarshallNativeMonoDetailPrototype2To(1, 2, 3, 4, 5, 6, 1, 1, H(detail));
        Assert.Equal((prefab, lightmap, 0.5f, 0.25f, 2f, 3f, 5f, 6f, 1, 1), (detail.m_Prototype, detail.m_PrototypeTexture, detail.m_HealthyColor.g, detail.m_DryColor.r, detail.m_MaxWidth, detail.m_MinHeight, detail.m_NoiseSpread, detail.m_BendFactor, detail.m_RenderMode, detail.m_UsePrototypeMesh));

        var splat = new SplatPrototype();
        // A zero normal-map handle, tile size (15,16) and tile offset (1,2).
        marshalling.MarshallNativeMonoSplatPrototypeTo(H(lightmap), 0, 15, 16, 1, 2, H(splat));
        Assert.Equal((lightmap, 16f, 1f), (splat.m_Texture, splat.m_TileSize.y, splat.m_TileOffset.x));

        var rigidbody2D = new Rigidbody2D();
        var collider2D = new Collider2D();
        // Point (1,2), normal (0,1), the collider, and a zero handle for the second collider.
        var contact2D = (ContactPoint2D)O(marshalling.MarshallNativeContactPoint2DTo(1, 2, 0, 1, H(collider2D), 0));
        Assert.Equal((2f, 1f, collider2D), (contact2D.m_Point.y, contact2D.m_Normal.y, contact2D.m_Collider));
        var collision2D = new Collision2D();
        marshalling.MarshallNativeCollision2DTo(3, 4, H(rigidbody2D), H(collider2D), H(new[] { contact2D }), H(collision2D));
        Assert.Equal((4f, rigidbody2D, collider2D, 1), (collision2D.m_RelativeVelocity.y, collision2D.m_Rigidbody, collision2D.m_Collider, collision2D.m_Contacts.Length));

        // uv and vert arrive as RectWrapper values and must come out as the character's Rect
        // fields.
        var info = (CharacterInfo)O(marshalling.MarshallNativeScriptingCharacterInfoTo(66, new RectWrapper { width = 0.5f }, new RectWrapper { y = -3, height = 11 }, 10, 14, 2, true));
        Assert.Equal((66, 0.5f, -3f, 11f, 10f, 14, 2, true), (info.index, info.uv.width, info.vert.y, info.vert.height, info.width, info.size, info.style, info.flipped));
    }
}
