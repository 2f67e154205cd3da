/*
 * Implements ISerializedStateWriter as the counterpart of SerializationWeaverReader, pushing each
 * value through native-supplied delegates. Fixed-size values are written from the address of a
 * local or parameter with an explicit byte count. Strings and byte arrays are written as an Int32
 * length followed by the bytes. Unity struct-like types are passed by their m_Ptr to dedicated
 * delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;


namespace WinRTBridge
{
    class SerializationWeaverWriter
        : ISerializedStateWriter
    {
        SerializationWeaverWriter_Align _serializationWriter_Align;
        SerializationWeaverWriter_Write _serializationWriter_Write;
        SerializationWeaverWriter_WritePPtr _serializationWriter_WritePPtr;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteGUIStyle;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteRectOffset;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteAnimationCurve;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteGradient;

        public SerializationWeaverWriter(SerializationWeaverWriter_Align serializationWriter_Align, SerializationWeaverWriter_Write serializationWriter_Write, SerializationWeaverWriter_WritePPtr serializationWriter_WritePPtr, SerializationWeaverWriter_WriteStruct serializationWriter_WriteGUIStyle, SerializationWeaverWriter_WriteStruct serializationWriter_WriteRectOffset, SerializationWeaverWriter_WriteStruct serializationWriter_WriteAnimationCurve, SerializationWeaverWriter_WriteStruct serializationWriter_WriteGradient)
        {
            _serializationWriter_Align = serializationWriter_Align;
            _serializationWriter_Write = serializationWriter_Write;
            _serializationWriter_WritePPtr = serializationWriter_WritePPtr;
            _serializationWriter_WriteGUIStyle = serializationWriter_WriteGUIStyle;
            _serializationWriter_WriteRectOffset = serializationWriter_WriteRectOffset;
            _serializationWriter_WriteAnimationCurve = serializationWriter_WriteAnimationCurve;
            _serializationWriter_WriteGradient = serializationWriter_WriteGradient;
        }

        public void Align() { _serializationWriter_Align();}
        public unsafe void WriteByte(byte value) { _serializationWriter_Write((System.IntPtr)(&value), 1); }
        public unsafe void WriteInt32(int value) {_serializationWriter_Write((System.IntPtr)(&value), 4);}
        public unsafe void WriteSingle(float value) {_serializationWriter_Write((System.IntPtr)(&value), 4);}
        public unsafe void WriteDouble(double value) {_serializationWriter_Write((System.IntPtr)(&value), 8);}
        /// <summary>
        /// bool is written as exactly one byte, 1 or 0, independent of the runtime's in-memory bool
        /// size.
        /// </summary>
        public unsafe void WriteBoolean(bool value) { byte temp = (byte)(value ? 1 : 0); _serializationWriter_Write((System.IntPtr)(&temp), 1); }

        public void WriteString(string value)
        {
            // A null string is written as length 0, which the reader reads back as an empty
            // string.
            if (value == null) { WriteInt32(0); return; }

            // The length written is the UTF-8 byte count, so "é" writes length 2. The byte array
            // is pinned only while the native write runs.
            var bytes = System.Text.Encoding.UTF8.GetBytes(value);
            WriteInt32(bytes.Length);

            GCHandle bytesHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            _serializationWriter_Write(bytesHandle.AddrOfPinnedObject(), bytes.Length);
            bytesHandle.Free();

            Align();
        }
        /// <summary>
        /// A null object is written as instance ID 0. A non-null value that is not a
        /// UnityEngine.Object throws InvalidCastException.
        /// </summary>
        public void WriteUnityEngineObject(object value) { _serializationWriter_WritePPtr(value != null ? ((UnityEngine.Object)value).m_InstanceID : 0); }
        public void WriteGUIStyle(object value) { _serializationWriter_WriteGUIStyle(((GUIStyle)value).m_Ptr.ToInt32()); }
        public void WriteRectOffset(object value) { _serializationWriter_WriteRectOffset(((RectOffset)value).m_Ptr.ToInt32()); }
        /// <summary>
        /// Null is replaced by a fresh AnimationCurve so the native writer always receives a real
        /// pointer. The other struct writers cast directly and throw on null.
        /// </summary>
        public void WriteAnimationCurve(object value) { if (value == null) value = new AnimationCurve(); _serializationWriter_WriteAnimationCurve(((AnimationCurve)value).m_Ptr.ToInt32()); }
        public void WriteGradient(object value) { _serializationWriter_WriteGradient(((Gradient)value).m_Ptr.ToInt32()); }
        /// <summary>
        /// The transpose goes into a local copy, so the caller's matrix is not modified despite
        /// being passed by ref.
        /// </summary>
        public unsafe void WriteMatrix4x4(ref Matrix4x4 value) {var temp = value.transpose;_serializationWriter_Write((System.IntPtr)(&temp), sizeof(UnityEngine.Matrix4x4)); }
        public unsafe void WriteColor32(Color32 value) {_serializationWriter_Write((System.IntPtr)(&value), sizeof(UnityEngine.Color32));}

        public unsafe void WriteArrayOfByte(byte[] value)
        {
            // Null and an empty array both produce just a zero count, and no Align follows the
            // bytes in either case.
            if (value == null)
            {
                WriteInt32(0);
                return;
            }

            WriteInt32(value.Length);
            fixed (byte* valuePtr = value)
            {
                _serializationWriter_Write((System.IntPtr)valuePtr, value.Length);
            }
        }

        public void WriteListOfByte(List<byte> value) {
            // The list is copied to an array first, so the native write reads a fixed snapshot of
            // its contents.
            WriteArrayOfByte(value != null ? value.ToArray() : null);
        }

    }
}
