/*
 * Provides reflection helpers over TypeInfo. One gathers fields along an inheritance chain; the
 * other finds a method by name, by static or instance kind and by exact parameter types,
 * optionally searching base classes.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WinRTBridge
{
    static class InternalUtils
    {
        internal static IEnumerable<FieldInfo> GetFields(this TypeInfo typeInfo, bool flattenHierarchy, bool includeStatics)
        {
            // Base fields are added before the type's own, so the list runs from the most-base
            // class down, and object's fields are never included.
            List<FieldInfo> retValue = new List<FieldInfo>();
            if (flattenHierarchy)
            {
                var baseType = typeInfo.BaseType;
                if (baseType != null && baseType != typeof(object))
                {
                    retValue.AddRange(baseType.GetTypeInfo().GetFields(flattenHierarchy, includeStatics));
                }
            }
            retValue.AddRange(typeInfo.DeclaredFields);
            if (!includeStatics)
            {
                // Base-class statics were already filtered in the recursive call; this removes the
                // type's own.
                return retValue.Where(x => !x.IsStatic);
            }
            return retValue;
        }

        internal static MethodInfo GetMethod(Type classType, string methodName, bool searchBaseTypes, bool instanceMethod, Type[] methodParamTypes)
        {
            // !IsStatic == instanceMethod keeps instance methods when instanceMethod is true and
            // static methods when it is false.
            var methods = classType.GetTypeInfo().DeclaredMethods.Where(method => method.Name == methodName && !method.IsStatic == instanceMethod).ToArray();
            foreach (var method in methods)
            {
                // A null type list means the first name match wins, whatever its overload.
                if (methodParamTypes == null)
                {
                    return method;
                }
                var methodParams = method.GetParameters();
                if (methodParams.Length == methodParamTypes.Length)
                {
                    bool found = true;
                    for (int i = 0; i < methodParams.Length && found; ++i)
                    {
                        // Types must be identical, not just assignable; for example, a parameter
                        // of type object does not match typeof(string).
                        found = methodParams[i].ParameterType == methodParamTypes[i];
                    }

                    if (found)
                        return method;
                }
            }

            // The search climbs one base class per recursion and stops before object.
            if (searchBaseTypes)
            {
                classType = classType.GetTypeInfo().BaseType;
                if (classType != null && classType != typeof(object))
                    return GetMethod(classType, methodName, searchBaseTypes, instanceMethod, methodParamTypes);
            }

            return null;
        }
    }
}
