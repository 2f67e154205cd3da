/*
 * The static constructor registers unmanaged callbacks with the bridge once for the whole class.
 * Each test then drives the SerializedStateWriter, SerializedStateReader and PPtrRemapper
 * singletons and inspects the static byte list and logs. Restart empties the stream before
 * writing; Rewind only resets the cursor, so the reader sees exactly what the last writes left.
 * Because all of this state is static and shared, each test calls Restart or Rewind before it uses
 * the writer or reader.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Serialization;
using WinRTBridge;
using Xunit;

/// <summary>
/// Plays the host's side of serialization: one byte stream that the writer callbacks fill and the
/// reader callbacks read, with engine objects known by instance ID.
/// </summary>
public unsafe class SerializationTests
{
    static List<byte> stream = new List<byte>();
    /// <summary>
    /// One cursor serves both sides; every write appends at the end and advances it, so during
    /// writing it equals stream.Count.
    /// </summary>
    static int position;
    static Dictionary<int, object> objectsById = new Dictionary<int, object>();
    static List<int> structsRead = new List<int>(), structsWritten = new List<int>(), remapped = new List<int>();

    /// <summary>
    /// Pads to a 4-byte boundary. For example, after a 1-byte value position 1 is skipped three
    /// times to 4.
    /// </summary>
    [UnmanagedCallersOnly] static void Align() { while (position % 4 != 0) Skip(); }
    /// <summary>
    /// Appends a zero byte only when the cursor is at the end, so the same callback pads while
    /// writing and merely skips while reading.
    /// </summary>
    static void Skip() { if (position++ >= stream.Count) stream.Add(0); }
    [UnmanagedCallersOnly] static void Write(IntPtr ptr, int size) { for (int i = 0; i < size; i++) { stream.Add(((byte*)ptr)[i]); position++; } }
    [UnmanagedCallersOnly] static void Read(IntPtr ptr, int size) { for (int i = 0; i < size; i++) ((byte*)ptr)[i] = stream[position++]; }
    /// <summary>
    /// Ids are 4 bytes in BitConverter's native byte order, matching WriteId.
    /// </summary>
    static int ReadId() { int id = BitConverter.ToInt32(stream.ToArray(), position); position += 4; return id; }
    static void WriteId(int id) { stream.AddRange(BitConverter.GetBytes(id)); position += 4; }
    [UnmanagedCallersOnly] static void WritePPtr(int instanceID) { WriteId(instanceID); }
    /// <summary>
    /// Turns the stored id back into its object through objectsById and returns a new GC handle to
    /// it.
    /// </summary>
    [UnmanagedCallersOnly] static long ReadPPtr() { return GCHandledObjects.ObjectToGCHandle(objectsById[ReadId()]); }
    [UnmanagedCallersOnly] static void WriteStruct(int ptr) { structsWritten.Add(ptr); WriteId(ptr); }
    /// <summary>
    /// Logs the pointer of the object being filled and then the id read back, so the test can pair
    /// each new object with the one written.
    /// </summary>
    [UnmanagedCallersOnly] static void ReadStruct(int ptr) { structsRead.Add(ptr); structsRead.Add(ReadId()); }
    /// <summary>
    /// Maps an old id to the object stored under that id plus one, e.g. 40 to 41.
    /// </summary>
    [UnmanagedCallersOnly] static long Remap(int oldInstanceId) { remapped.Add(oldInstanceId); return GCHandledObjects.ObjectToGCHandle(objectsById[oldInstanceId + 1]); }

    static SerializationTests()
    {
        var bridge = WinRTBridge.WinRTBridge.GetInstance();
        // One logging callback fills each of the four struct slots in both writer and reader.
        long writeStruct = (long)(delegate* unmanaged<int, void>)&WriteStruct, readStruct = (long)(delegate* unmanaged<int, void>)&ReadStruct;
        bridge.SetupSerializationWriter((long)(delegate* unmanaged<void>)&Align, (long)(delegate* unmanaged<IntPtr, int, void>)&Write, (long)(delegate* unmanaged<int, void>)&WritePPtr, writeStruct, writeStruct, writeStruct, writeStruct);
        bridge.SetupSerializationReader((long)(delegate* unmanaged<void>)&Align, (long)(delegate* unmanaged<IntPtr, int, void>)&Read, (long)(delegate* unmanaged<long>)&ReadPPtr, readStruct, readStruct, readStruct, readStruct);
        bridge.SetupSerializationRemapper((long)(delegate* unmanaged<int, long>)&Remap);
    }

    static ISerializedStateReader Rewind() { position = 0; structsRead.Clear(); return SerializedStateReader.Instance; }
    static ISerializedStateWriter Restart() { stream.Clear(); position = 0; structsWritten.Clear(); return SerializedStateWriter.Instance; }

    [Fact]
    public void EveryKindRoundTripsThroughTheHostStream()
    {
        var target = new UnityEngine.Texture { m_InstanceID = 31 };
        objectsById[31] = target;
        var matrix = new Matrix4x4 { m00 = 1, m01 = 2, m10 = 3, m33 = 4 };
        var style = new GUIStyle();
        var offset = new RectOffset();
        var curve = new AnimationCurve();
        var gradient = new Gradient();

        var writer = Restart();
        writer.WriteByte(200); writer.WriteInt32(-5); writer.WriteSingle(1.5f); writer.WriteDouble(2.25); writer.WriteBoolean(true);
        writer.WriteString("héllo"); writer.WriteArrayOfByte(new byte[] { 1, 2, 3 }); writer.WriteListOfByte(new List<byte> { 9 });
        writer.WriteMatrix4x4(ref matrix); writer.WriteColor32(new Color32(1, 2, 3, 4)); writer.WriteUnityEngineObject(target);
        writer.WriteGUIStyle(style); writer.WriteRectOffset(offset); writer.WriteAnimationCurve(curve); writer.WriteGradient(gradient);
        // Each struct-like value is logged by its m_Ptr, in write order.
        Assert.Equal(new[] { (int)style.m_Ptr, (int)offset.m_Ptr, (int)curve.m_Ptr, (int)gradient.m_Ptr }, structsWritten);

        var reader = Rewind();
        Assert.Equal(200, reader.ReadByte()); Assert.Equal(-5, reader.ReadInt32()); Assert.Equal(1.5f, reader.ReadSingle());
        Assert.Equal(2.25, reader.ReadDouble()); Assert.True(reader.ReadBoolean()); Assert.Equal("héllo", reader.ReadString());
        Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadArrayOfByte()); Assert.Equal(new List<byte> { 9 }, reader.ReadListOfByte());
        var readMatrix = reader.ReadMatrix4x4();
        Assert.Equal(new[] { 1f, 2f, 3f, 4f }, new[] { readMatrix.m00, readMatrix.m01, readMatrix.m10, readMatrix.m33 });
        var color = reader.ReadColor32();
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { color.r, color.g, color.b, color.a });
        Assert.Same(target, reader.ReadUnityEngineObject());
        var readStyle = (GUIStyle)reader.ReadGUIStyle();
        var readOffset = (RectOffset)reader.ReadRectOffset();
        var readCurve = (AnimationCurve)reader.ReadAnimationCurve();
        var readGradient = (Gradient)reader.ReadGradient();
        // Pairs of new pointer and stored pointer, in read order.
        Assert.Equal(new[] { (int)readStyle.m_Ptr, (int)style.m_Ptr, (int)readOffset.m_Ptr, (int)offset.m_Ptr, (int)readCurve.m_Ptr, (int)curve.m_Ptr, (int)readGradient.m_Ptr, (int)gradient.m_Ptr }, structsRead);
        // The reader must consume exactly the bytes written, padding included.
        Assert.Equal(stream.Count, position);
    }

    [Fact]
    public void MatrixIsStoredTransposed()
    {
        var matrix = new Matrix4x4 { m01 = 7 };
        Restart().WriteMatrix4x4(ref matrix);
        // m01 lands in the second float, at byte offset 4, so the matrix is written row by row.
        Assert.Equal(7f, BitConverter.ToSingle(stream.ToArray(), 4));
    }

    [Fact]
    public void RemapperMapsEngineObjectsOnly()
    {
        var replacement = new UnityEngine.Texture();
        objectsById[41] = replacement;
        // Instance 40 is replaced by the object stored under 41.
        Assert.Same(replacement, PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(new UnityEngine.Texture { m_InstanceID = 40 }));
        remapped.Clear();
        // A non-engine object yields null without reaching the Remap callback.
        Assert.Null(PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance("not an engine object"));
        Assert.Empty(remapped);
    }

    [Fact]
    public void NullsAreWrittenAsEmptyValues()
    {
        var writer = Restart();
        writer.WriteString(null);
        writer.WriteArrayOfByte(null);
        writer.WriteListOfByte(null);
        writer.WriteAnimationCurve(null);
        // Only the null AnimationCurve goes through the struct callback, and it still passes a
        // non-zero pointer.
        Assert.Single(structsWritten);
        Assert.NotEqual(0, structsWritten[0]);

        var reader = Rewind();
        // A null string reads back as empty, and a null array or list reads back as an empty
        // collection.
        Assert.Equal("", reader.ReadString());
        Assert.Empty(reader.ReadArrayOfByte());
        Assert.Empty(reader.ReadListOfByte());
    }
}
