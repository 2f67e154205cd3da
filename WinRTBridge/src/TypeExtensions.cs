/*
 * Type predicates built on reflection that classify structs, generic List and Dictionary types,
 * and UnityEngine.Object subclasses.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace WinRTBridge
{
    internal static class TypeExtensions
    {
        public static bool IsStruct(this Type type)
        {
            TypeInfo tInfo = type.GetTypeInfo();
            // For example, a user-defined struct and DateTime return true, while int, an enum and
            // decimal return false.
            return tInfo.IsValueType && !tInfo.IsEnum && !tInfo.IsPrimitive && type != typeof(decimal);
        }
        public static bool IsGenericList(this Type type)
        {
            // The match is on the generic definition name and namespace, so any closed List<T>,
            // such as List<int> (Name "List`1"), is accepted.
            return type.Name == "List`1" && type.Namespace == "System.Collections.Generic";
        }

        public static bool IsGenericDictionary(this Type type)
        {
            return type.Name == "Dictionary`2" && type.Namespace == "System.Collections.Generic";
        }

        public static bool IsUnityEngineObject(this Type t)
        {
            // UnityEngine.Object itself also returns true, not just its subclasses.
            return typeof(UnityEngine.Object).GetTypeInfo().IsAssignableFrom(t.GetTypeInfo());
        }
    }
}
