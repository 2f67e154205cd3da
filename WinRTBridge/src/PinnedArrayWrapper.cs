/*
 * Wraps an array so native code can reach its elements. The constructor pins the array only when
 * IsBlittable accepts its element type, and Ptr then exposes the pinned address. The finalizer
 * releases the pin. Non-array targets leave the wrapper empty.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;
using System.Reflection;
using System;

namespace WinRTBridge
{

    internal sealed class PinnedArrayWrapper : IScriptingPinnedArray
    {
        GCHandle handle;

        // The actual array
        Array array;

        /// <summary>
        /// If target is not an Array, array stays null: Length then reports 0 and Ptr reports 0,
        /// while GetValue and SetValue throw NullReferenceException.
        /// </summary>
        public PinnedArrayWrapper([In] object target)
        {
            array = target as System.Array;
            if (array != null && IsBlittable(array))
            {
                handle = GCHandle.Alloc(array, GCHandleType.Pinned);
            }
        }

        /// <summary>
        /// The result is cached per element type in a static dictionary shared by all wrappers. A
        /// class or interface element type fails. A struct fails if any of its own declared fields
        /// is a class, an interface or bool, and nested struct fields are not inspected further.
        /// For example, an array of a struct holding a string field is not pinned, so its Ptr is 0.
        /// </summary>
        internal static bool IsBlittable(Array array)
        {
            Type elementType = array.GetType().GetElementType();
            if (m_CachedBlittableTypes.ContainsKey(elementType)) return m_CachedBlittableTypes[elementType];
            bool blittable = true;
            if (elementType.GetTypeInfo().IsClass || elementType.GetTypeInfo().IsInterface) blittable = false;
            if (blittable)
            {
                foreach (var field in elementType.GetTypeInfo().DeclaredFields)
                {
                    if (field.FieldType.GetTypeInfo().IsClass || field.FieldType.GetTypeInfo().IsInterface || field.FieldType == typeof(bool))
                    {
                        blittable = false;
                        break;
                    }
                }
            }

            m_CachedBlittableTypes[elementType] = blittable;
            return blittable;
        }

        public long Ptr
        {
            get
            {

                // An empty array returns 0 even when pinned, as does an unpinned one.
                if (array == null || array.Length <= 0 || !handle.IsAllocated)
                {
                    return 0;
                }

                return handle.AddrOfPinnedObject().ToInt64();
            }
        }
        ~PinnedArrayWrapper()
        {
            if (handle.IsAllocated)
            {
                handle.Free();
            }
        }
        /// <summary>
        /// A one-element index array is passed, so only rank-1 arrays accept it; a 2D or 3D array
        /// throws ArgumentException here.
        /// </summary>
        public void SetValue(int index, object value)
        {
            array.SetValue(value, new int[] { index });
        }

        public object GetValue(int index)
        {
            return array.GetValue(new int[] { index });
        }

        public int Length
        {
            get
            {
                if (array != null) return array.Length;
                return 0;
            }
        }

        public object ArrayObject
        {
            get
            {
                return array;
            }
        }

        internal static Dictionary<Type, bool> m_CachedBlittableTypes = new Dictionary<Type, bool>();
    }
}
