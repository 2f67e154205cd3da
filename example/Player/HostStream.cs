/*
 * Serves as an in-memory serialization stream for the bridge: Setup hands the bridge function
 * pointers to these callbacks, the writer callbacks append to one shared byte list, and after
 * Rewind the reader callbacks walk the same bytes from the start in the order they were written.
 * Object references travel as 4-byte IDs that the reader resolves through objectsById, which the
 * caller must fill first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WinRTBridge;

/// <summary>
/// The host's serialization stream: one byte buffer that the writer callbacks fill and the reader
/// callbacks read back. Engine objects travel by instance ID, native structs by their m_Ptr id.
/// </summary>
static unsafe class HostStream
{
    static List<byte> bytes = new List<byte>();
    static int position;
    internal static Dictionary<int, object> objectsById = new Dictionary<int, object>();

    /// <summary>
    /// While writing, position sits at the list's end, so each step appends a zero (position 6 gets
    /// two zeros and ends at 8); while reading, the bytes already exist and are only skipped.
    /// </summary>
    [UnmanagedCallersOnly] static void Align() { while (position % 4 != 0) { if (position++ >= bytes.Count) bytes.Add(0); } }
    [UnmanagedCallersOnly] static void Write(IntPtr ptr, int size) { for (int i = 0; i < size; i++, position++) bytes.Add(((byte*)ptr)[i]); }
    [UnmanagedCallersOnly] static void Read(IntPtr ptr, int size) { for (int i = 0; i < size; i++) ((byte*)ptr)[i] = bytes[position++]; }
    [UnmanagedCallersOnly] static void WriteId(int id) { bytes.AddRange(BitConverter.GetBytes(id)); position += 4; }
    static int ReadId() { position += 4; return BitConverter.ToInt32(bytes.ToArray(), position - 4); }
    [UnmanagedCallersOnly] static long ReadPPtr() { return GCHandledObjects.ObjectToGCHandle(objectsById[ReadId()]); }
    [UnmanagedCallersOnly] static void ReadStruct(int ptr) { Console.WriteLine("  native struct " + ptr + " filled from stored struct " + ReadId()); }
    /// <summary>
    /// Looks up the next ID, so old ID 5 gives the object stored under 6; an ID with no entry
    /// throws KeyNotFoundException.
    /// </summary>
    [UnmanagedCallersOnly] static long Remap(int oldInstanceId) { return GCHandledObjects.ObjectToGCHandle(objectsById[oldInstanceId + 1]); }

    internal static void Setup(WinRTBridge.WinRTBridge bridge)
    {
        long align = (long)(delegate* unmanaged<void>)&Align, writeId = (long)(delegate* unmanaged<int, void>)&WriteId, readStruct = (long)(delegate* unmanaged<int, void>)&ReadStruct;
        bridge.SetupSerializationWriter(align, (long)(delegate* unmanaged<IntPtr, int, void>)&Write, writeId, writeId, writeId, writeId, writeId);
        bridge.SetupSerializationReader(align, (long)(delegate* unmanaged<IntPtr, int, void>)&Read, (long)(delegate* unmanaged<long>)&ReadPPtr, readStruct, readStruct, readStruct, readStruct);
        bridge.SetupSerializationRemapper((long)(delegate* unmanaged<int, long>)&Remap);
    }

    internal static void Rewind()
    {
        Console.WriteLine("  host stream holds " + bytes.Count + " bytes");
        position = 0;
    }
}
