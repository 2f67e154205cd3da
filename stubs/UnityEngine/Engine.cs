// Stand-in for the engine's managed side: only the types and members that the bridge and the
// scripts use. Native engine objects are numbered with small ids that stand in for their pointers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Typed int here; Unity declares m_CachedPtr as an IntPtr that holds the native object's
        /// address.
        /// </summary>
        public int m_CachedPtr;
        public int m_InstanceID;
    }

    public class Texture : Object
    {
    }

    public class GUIContent
    {
        public string text;
        public string tooltip;
        public Texture image;
    }

    /// <summary>
    /// Hands out the small ids that stand for native objects.
    /// </summary>
    public static class NativeObjects
    {
        static int lastId;

        public static IntPtr NewId() { return new IntPtr(System.Threading.Interlocked.Increment(ref lastId)); }
    }

    /// <summary>
    /// m_Ptr takes the next number from the shared NativeObjects counter (1, 2, 3 and on across all
    /// four of these classes) instead of a native allocation as in Unity, so it points at nothing.
    /// </summary>
    public sealed class GUIStyle { public IntPtr m_Ptr = NativeObjects.NewId(); }
    public sealed class RectOffset { public IntPtr m_Ptr = NativeObjects.NewId(); }
    public sealed class AnimationCurve { public IntPtr m_Ptr = NativeObjects.NewId(); }
    public sealed class Gradient { public IntPtr m_Ptr = NativeObjects.NewId(); }

    public struct Matrix4x4
    {
        public float m00, m10, m20, m30, m01, m11, m21, m31, m02, m12, m22, m32, m03, m13, m23, m33;

        public Matrix4x4 transpose
        {
            get
            {
                return new Matrix4x4
                {
                    m00 = m00, m01 = m10, m02 = m20, m03 = m30,
                    m10 = m01, m11 = m11, m12 = m21, m13 = m31,
                    m20 = m02, m21 = m12, m22 = m22, m23 = m32,
                    m30 = m03, m31 = m13, m32 = m23, m33 = m33
                };
            }
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public interface ISerializedStateReader
    {
        void Align();
        byte ReadByte();
        int ReadInt32();
        float ReadSingle();
        double ReadDouble();
        bool ReadBoolean();
        string ReadString();
        object ReadUnityEngineObject();
        object ReadGUIStyle();
        object ReadRectOffset();
        object ReadAnimationCurve();
        object ReadGradient();
        Matrix4x4 ReadMatrix4x4();
        Color32 ReadColor32();
        byte[] ReadArrayOfByte();
        List<byte> ReadListOfByte();
    }

    public interface ISerializedStateWriter
    {
        void Align();
        void WriteByte(byte value);
        void WriteInt32(int value);
        void WriteSingle(float value);
        void WriteDouble(double value);
        void WriteBoolean(bool value);
        void WriteString(string value);
        void WriteUnityEngineObject(object value);
        void WriteGUIStyle(object value);
        void WriteRectOffset(object value);
        void WriteAnimationCurve(object value);
        void WriteGradient(object value);
        void WriteMatrix4x4(ref Matrix4x4 value);
        void WriteColor32(Color32 value);
        void WriteArrayOfByte(byte[] value);
        void WriteListOfByte(List<byte> value);
    }

    public interface IPPtrRemapper
    {
        object GetNewInstanceToReplaceOldInstance(object value);
    }
}

namespace UnityEngine.Serialization
{
    public static class SerializedStateReader
    {
        public static ISerializedStateReader Instance { get; private set; }

        public static void SetInstance(ISerializedStateReader reader) { Instance = reader; }
    }

    public static class SerializedStateWriter
    {
        public static ISerializedStateWriter Instance { get; private set; }

        public static void SetInstance(ISerializedStateWriter writer) { Instance = writer; }
    }

    public static class PPtrRemapper
    {
        public static IPPtrRemapper Instance { get; private set; }

        public static void SetInstance(IPPtrRemapper remapper) { Instance = remapper; }
    }
}
