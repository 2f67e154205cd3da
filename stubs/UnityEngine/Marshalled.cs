// Stand-in for the engine types that the bridge's Marshalling reads and fills: only the fields it
// uses. Where an engine object keeps a native pointer, m_Ptr is its first field.
using System;

namespace UnityEngine
{
    public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }
    public struct Vector3 { public float x, y, z; public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; } }
    public struct Color { public float r, g, b, a; public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; } }
    /// <summary>
    /// Rect here keeps x, y, width and height as public fields; Unity's Rect stores them in private
    /// fields m_XMin, m_YMin, m_Width and m_Height behind properties.
    /// </summary>
    public struct Rect { public float x, y, width, height; public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; } }

    public partial class GameObject : Object { }
    public class Texture2D : Texture { }
    public class Renderer : Object { }
    public class Collider : Object { }
    public class CharacterController : Collider { }
    public class Rigidbody : Object { }
    public class Collider2D : Object { }
    public class Rigidbody2D : Object { }
    public class AssetBundle : Object { }

    public class AsyncOperation { public IntPtr m_Ptr; }
    public class AssetBundleCreateRequest : AsyncOperation { }
    public class AssetBundleRequest : AsyncOperation { public AssetBundle m_AssetBundle; public string m_Path; public Type m_Type; }
    public class ResourceRequest : AsyncOperation { public string m_Path; public Type m_Type; }
    public class Coroutine { public IntPtr m_Ptr; }
    public class WWW { public IntPtr m_Ptr; }
    public class AnimationEvent { public IntPtr m_Ptr; }
    public class WaitForSeconds { public float m_Seconds; }

    public class LOD { public float screenRelativeTransitionHeight; public Renderer[] renderers; }
    public class NavMeshPath { public IntPtr m_Ptr; public Vector3[] m_corners; }
    public class LightmapData { public Texture2D m_Lightmap; public Texture2D m_IndirectLightmap; }
    public class TreePrototype { public GameObject m_Prefab; public float m_BendFactor; }
    public class DetailPrototype
    {
        public GameObject m_Prototype;
        public Texture2D m_PrototypeTexture;
        public Color m_HealthyColor, m_DryColor;
        public float m_MinWidth, m_MaxWidth, m_MinHeight, m_MaxHeight, m_NoiseSpread, m_BendFactor;
        public int m_RenderMode, m_UsePrototypeMesh;
    }
    public class SplatPrototype { public Texture2D m_Texture; public Texture2D m_NormalMap; public Vector2 m_TileSize; public Vector2 m_TileOffset; }
    public class ControllerColliderHit
    {
        public CharacterController m_Controller;
        public Collider m_Collider;
        public Vector3 m_Point, m_Normal, m_MoveDirection;
        public float m_MoveLength;
        public int m_Push;
    }
    public class Collision { public Vector3 m_RelativeVelocity; public Rigidbody m_Rigidbody; public Collider m_Collider; public ContactPoint[] m_Contacts; }
    public class Collision2D { public Vector2 m_RelativeVelocity; public Rigidbody2D m_Rigidbody; public Collider2D m_Collider; public ContactPoint2D[] m_Contacts; }

    public struct ContactPoint { public Vector3 m_Point, m_Normal; public Collider m_ThisCollider, m_OtherCollider; }
    public struct ContactPoint2D { public Vector2 m_Point, m_Normal; public Collider2D m_Collider, m_OtherCollider; }
    public struct WebCamDevice { public string m_Name; public int m_Flags; }
    public struct CharacterInfo { public int index; public Rect uv, vert; public float width; public int size, style; public bool flipped; }
}
