// Stand-in for the engine's internal method utility, UnityEngine.Internal.$MethodUtility, whose
// static methods the bridge puts into the native function table. Each calls the managed function
// pointer it is given with its other arguments; where it is given none, it hands back its input.
using System;

namespace UnityEngine.Internal
{
    public static unsafe class MethodUtility
    {
        public static IntPtr GetUnityType(int id, IntPtr methodPtr) { return ((delegate*<int, IntPtr>)methodPtr)(id); }
        public static long GetSystemTypeHandle(IntPtr managedHandle) { return (long)managedHandle; }
        public static long CreateInstance(IntPtr managedHandle) { return (long)managedHandle; }
        public static long InvokeDefaultConstructor(long instance) { return instance; }
        public static long InvokeMethod(long instance, long* args, IntPtr methodPtr) { return ((delegate*<long, long*, long>)methodPtr)(instance, args); }
        public static long InvokeMethodBoolean(long instance, long arg, IntPtr unityMethod) { return ((delegate*<long, long, long>)unityMethod)(instance, arg); }
        public static long InvokeMethodInt32(long instance, long arg, IntPtr unityMethod) { return ((delegate*<long, long, long>)unityMethod)(instance, arg); }
        public static long InvokeMethodSingle(long instance, long arg, IntPtr unityMethod) { return ((delegate*<long, long, long>)unityMethod)(instance, arg); }
        public static long InvokeMethodDouble(long instance, long arg, IntPtr unityMethod) { return ((delegate*<long, long, long>)unityMethod)(instance, arg); }
        public static long InvokeMethodString(long instance, long arg, IntPtr unityMethod) { return ((delegate*<long, long, long>)unityMethod)(instance, arg); }
        public static long InvokeMethodClass(long instance, long arg, IntPtr unityMethod) { return ((delegate*<long, long, long>)unityMethod)(instance, arg); }
        public static bool GetFieldBoolean(long instance, IntPtr getterMethodPtr) { return ((delegate*<long, bool>)getterMethodPtr)(instance); }
        public static void SetFieldBoolean(long instance, bool value, IntPtr setterMethodPtr) { ((delegate*<long, bool, void>)setterMethodPtr)(instance, value); }
        public static float GetFieldSingle(long instance, IntPtr getterMethodPtr) { return ((delegate*<long, float>)getterMethodPtr)(instance); }
        public static void SetFieldSingle(long instance, float value, IntPtr setterMethodPtr) { ((delegate*<long, float, void>)setterMethodPtr)(instance, value); }
        public static float GetFieldStruct(long instance, int index, IntPtr getterMethodPtr) { return ((delegate*<long, int, float>)getterMethodPtr)(instance, index); }
        public static void SetFieldStruct(long instance, float value, int index, IntPtr setterMethodPtr) { ((delegate*<long, float, int, void>)setterMethodPtr)(instance, value, index); }
        public static long GetFieldInt64(long instance, IntPtr getterMethodPtr) { return ((delegate*<long, long>)getterMethodPtr)(instance); }
        public static void SetFieldInt64(long instance, long value, IntPtr setterMethodPtr) { ((delegate*<long, long, void>)setterMethodPtr)(instance, value); }
    }
}
