/*
 * Implements ISerializedStateReader by calling native-supplied delegates for every read.
 * Fixed-size values are read into a stack local whose address and byte count are passed to the
 * Read delegate. Strings and byte arrays are prefixed with an Int32 length. Unity struct-like
 * types are constructed on the managed side, and their m_Ptr is handed to a dedicated delegate to
 * fill. The layout mirrors SerializationWeaverWriter, so values must be read in the same order
 * they were written.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;


namespace WinRTBridge
{ 
    class SerializationWeaverReader
        : ISerializedStateReader
    {
        SerializationWeaverReader_Align _serializationReader_Align;
        SerializationWeaverReader_Read _serializationReader_Read;
        SerializationWeaverReader_ReadPPtr _serializationReaderReadPPtr;
        SerializationWeaverReader_ReadStruct _serializationReaderReadGUIStyle;
        SerializationWeaverReader_ReadStruct _serializationReaderReadRectOffset;
        SerializationWeaverReader_ReadStruct _serializationReaderReadAnimationCurve;
        SerializationWeaverReader_ReadStruct _serializationReaderReadGradient;

        public SerializationWeaverReader(SerializationWeaverReader_Align serializationReader_Align, SerializationWeaverReader_Read serializationReader_Read, SerializationWeaverReader_ReadPPtr serializationReader_ReadPPtr, SerializationWeaverReader_ReadStruct serializationReader_ReadGUIStyle, SerializationWeaverReader_ReadStruct serializationReader_ReadRectOffset, SerializationWeaverReader_ReadStruct serializationReader_ReadAnimationCurve, SerializationWeaverReader_ReadStruct serializationReaderReadGradient)
        {
            _serializationReader_Align = serializationReader_Align;
            _serializationReader_Read = serializationReader_Read;
            _serializationReaderReadPPtr = serializationReader_ReadPPtr;
            _serializationReaderReadGUIStyle = serializationReader_ReadGUIStyle;
            _serializationReaderReadRectOffset = serializationReader_ReadRectOffset;
            _serializationReaderReadAnimationCurve = serializationReader_ReadAnimationCurve;
            _serializationReaderReadGradient = serializationReaderReadGradient;
        }


        public void Align() { _serializationReader_Align(); }
        /// <summary>
        /// Each read passes the address of a stack local together with its byte count.
        /// </summary>
        public unsafe byte ReadByte() { var value = new byte(); _serializationReader_Read((System.IntPtr)(&value), 1); return value; }
        public unsafe int ReadInt32() {var value = new int(); _serializationReader_Read((System.IntPtr)(&value), 4); return value; }
        public unsafe float ReadSingle() {var value = new float(); _serializationReader_Read((System.IntPtr)(&value), 4); return value; }
        public unsafe double ReadDouble() {var value = new double(); _serializationReader_Read((System.IntPtr)(&value), 8); return value; }
        /// <summary>
        /// One byte is read and any nonzero value counts as true, matching the writer's 1/0
        /// encoding.
        /// </summary>
        public unsafe bool ReadBoolean() {var value = new byte(); _serializationReader_Read((System.IntPtr)(&value), 1); return value != 0; }

        public string ReadString()
        {
            // The length is a byte count, not a character count. For "abc" the stream holds Int32
            // 3, three UTF-8 bytes, then whatever Align consumes. A negative length makes the byte
            // array allocation throw. A null written by SerializationWeaverWriter comes back as a
            // zero-length string, not null.
            var length = ReadInt32();
            var bytes = new byte[length];

            // The buffer is pinned only for the duration of the native copy and freed before
            // decoding.
            GCHandle bytesHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            _serializationReader_Read(bytesHandle.AddrOfPinnedObject(), length);
            bytesHandle.Free();

            Align();

            return System.Text.Encoding.UTF8.GetString(bytes, 0, length);
        }
        public object ReadUnityEngineObject() { return GCHandledObjects.GCHandleToObject(_serializationReaderReadPPtr());}
        public object ReadGUIStyle()
        {
            // The managed object is created first so that its m_Ptr can be passed to the native
            // reader, which fills it in place; the same pattern repeats for RectOffset,
            // AnimationCurve and Gradient.
            var value = new UnityEngine.GUIStyle(); _serializationReaderReadGUIStyle(value.m_Ptr.ToInt32());

            return value;
        }

        public object ReadRectOffset()
        {
            var value = new UnityEngine.RectOffset(); _serializationReaderReadRectOffset(value.m_Ptr.ToInt32());
            return value;
        }

        public object ReadAnimationCurve()
        {
            var value = new UnityEngine.AnimationCurve(); _serializationReaderReadAnimationCurve(value.m_Ptr.ToInt32());
           return value;
        }

        public object ReadGradient()
        {
            var value = new UnityEngine.Gradient(); _serializationReaderReadGradient(value.m_Ptr.ToInt32());
            return value;
        }

        /// <summary>
        /// The raw bytes are transposed after reading, undoing the transpose
        /// SerializationWeaverWriter applies before writing, so a matrix round-trips unchanged.
        /// </summary>
        public unsafe Matrix4x4 ReadMatrix4x4() { var value = new UnityEngine.Matrix4x4(); _serializationReader_Read((System.IntPtr)(&value), sizeof(UnityEngine.Matrix4x4));return value.transpose; }
        public unsafe Color32 ReadColor32() { var value = new UnityEngine.Color32(); _serializationReader_Read((System.IntPtr)(&value), sizeof(UnityEngine.Color32)); return value; }

        public unsafe byte[] ReadArrayOfByte()
        {
            // Unlike ReadString, no Align follows the bytes, matching WriteArrayOfByte. With count
            // 0, fixed on an empty array yields a null pointer, and the native call receives a
            // length of 0.
            int count = ReadInt32();
            byte[] value = new byte[count];
            fixed(byte* arrayPtr = value)
            {
                _serializationReader_Read((System.IntPtr)arrayPtr, count);
            }
            return value;
        }

        /// <summary>
        /// The bytes are copied into a new list, so the list and the intermediate array do not
        /// share storage.
        /// </summary>
        public List<byte> ReadListOfByte() {
            return new List<byte>(ReadArrayOfByte());
        }
    }
}
