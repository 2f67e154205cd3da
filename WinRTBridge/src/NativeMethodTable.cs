/*
 * Binds a fixed set of static methods on the UnityEngine.Internal.$MethodUtility type to
 * delegates, then writes a native-callable function pointer for each into a table that native code
 * supplies. InitializeFunctionTable does all the work in three steps. It scans the type's declared
 * methods and picks each target by exact name. It converts each target to a private delegate type
 * whose signature must match. It then stores the pointers in a fixed slot order. The delegates
 * stay in instance fields, so the thunks behind those pointers remain valid only while this object
 * is reachable.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using BridgeInterface;

namespace WinRTBridge {
    /// <summary>
    /// Implements IMethodTools. Its only job is the one-time table setup, after which the instance
    /// must be kept reachable so the delegate fields it fills stay alive.
    /// </summary>
    internal sealed class NativeMethodTable : BridgeInterface.IMethodTools
    {
        /// <summary>
        /// These are the native-facing signatures. Every handle or instance travels as a long and
        /// every method reference as an IntPtr, and CreateDelegate later requires each target
        /// method to fit its delegate exactly.
        /// </summary>
        private delegate long CreateInstanceDelegate(System.IntPtr managedHandle);
        private delegate long GetSystemTypeHandleDelegate(System.IntPtr managedHandle);
        private delegate System.IntPtr GetUnityTypeDelegate(int id, System.IntPtr methodPtr);
        private delegate long InvokeDefaultConstructorDelegate(long instance);
        /// <summary>
        /// args is a raw pointer to long values, which is why this delegate type has to be declared
        /// unsafe.
        /// </summary>
        private unsafe delegate long InvokeMethodDelegate(long instance, long* args, System.IntPtr methodPtr);
        /// <summary>
        /// One signature is shared by all six typed invoke variants. They differ only in the method
        /// bound to them, so table slots 5 through 10 all have this shape.
        /// </summary>
        private delegate long InvokeMethodTypeDelegate(long instance, long arg, System.IntPtr unityMethod);


        /// <summary>
        /// The delegates whose pointers are handed to native code are held here. If one were
        /// collected by the garbage collector, its slot in the native table would point at a freed
        /// thunk.
        /// </summary>
        CreateInstanceDelegate createInstanceDelegate;
        GetSystemTypeHandleDelegate getSystemTypeHandleDelegate;
        GetUnityTypeDelegate getUnityTypeDelegate;
        InvokeDefaultConstructorDelegate invokeDefaultConstructorDelegate;
        InvokeMethodDelegate invokeMethodDelegate;
        /// <summary>
        /// These six fields share InvokeMethodTypeDelegate but are bound to different methods:
        /// InvokeMethodBoolean, Int32, Single, Double, String and Class.
        /// </summary>
        InvokeMethodTypeDelegate invokeMethodBooleanDelegate;
        InvokeMethodTypeDelegate invokeMethodInt32Delegate;
        InvokeMethodTypeDelegate invokeMethodSingleDelegate;
        InvokeMethodTypeDelegate invokeMethodDoubleDelegate;
        InvokeMethodTypeDelegate invokeMethodStringDelegate;
        InvokeMethodTypeDelegate invokeMethodClassDelegate;


        private delegate bool GetFieldBooleanDelegate(long instance, System.IntPtr getterMethodPtr);
        private delegate long GetFieldInt64Delegate(long instance, System.IntPtr getterMethodPtr);
        private delegate float GetFieldSingleDelegate(long instance, System.IntPtr getterMethodPtr);
        /// <summary>
        /// The struct accessors take an extra int index and move a single float per call: the
        /// getter returns a float, and the setter takes a float plus that index.
        /// </summary>
        private delegate float GetFieldStructDelegate(long instance, int index, System.IntPtr getterMethodPtr);

        private delegate void SetFieldBooleanDelegate(long instance, bool value, System.IntPtr setterMethodPtr);
        private delegate void SetFieldInt64Delegate(long instance, long value, System.IntPtr setterMethodPtr);
        private delegate void SetFieldSingleDelegate(long instance, float value, System.IntPtr setterMethodPtr);
        private delegate void SetFieldStructDelegate(long instance, float value, int index, System.IntPtr setterMethodPtr);

        /// <summary>
        /// The fields come in get/set pairs per type, the same pairing used for table slots 11 to
        /// 18.
        /// </summary>
        GetFieldBooleanDelegate getFieldBooleanDelegate;
        SetFieldBooleanDelegate setFieldBooleanDelegate;
        GetFieldSingleDelegate getFieldSingleDelegate;
        SetFieldSingleDelegate setFieldSingleDelegate;

        GetFieldStructDelegate getFieldStructDelegate;
        SetFieldStructDelegate setFieldStructDelegate;

        GetFieldInt64Delegate getFieldInt64Delegate;
        SetFieldInt64Delegate setFieldInt64Delegate;


		/// <summary>
		/// table is the address of a native array of pointer-sized slots, passed as a long. The slot
		/// order written at the end is the contract with the native side.
		/// </summary>
		unsafe public void InitializeFunctionTable(long table)
        {

            // If the assembly has no type of this name, GetType returns null and the foreach below
            // throws NullReferenceException before any slot is written.
            var internalUnityType = AssemblyLoader.UnityEngineAssembly.GetType("UnityEngine.Internal.$MethodUtility");

            // Each variable stays null unless a declared method with exactly its name is found. A
            // name left unmatched makes its CreateDelegate call throw, and that happens before the
            // table is touched, so a failed lookup writes no slots at all.
            MethodInfo getUnityTypeMethod = null;
            MethodInfo getSystemTypeHandleMethod = null;
            MethodInfo createInstanceMethod = null;
            MethodInfo invokeDefaultConstructorMethod = null;
            MethodInfo invokeMethodMethod = null;
            MethodInfo invokeMethodBooleanMethod = null;
            MethodInfo invokeMethodInt32Method = null;
            MethodInfo invokeMethodSingleMethod = null;
            MethodInfo invokeMethodDoubleMethod = null;
            MethodInfo invokeMethodStringMethod = null;
            MethodInfo invokeMethodClassMethod = null;

            MethodInfo getFieldBooleanMethod = null;
            MethodInfo setFieldBooleanMethod = null;
            MethodInfo getFieldSingleMethod = null;
            MethodInfo setFieldSingleMethod = null;
            MethodInfo getFieldStructMethod = null;
            MethodInfo setFieldStructMethod = null;
            MethodInfo getFieldInt64Method = null;
            MethodInfo setFieldInt64Method = null;


            // DeclaredMethods lists only methods declared on this type, not inherited ones. If
            // several share a name, each match overwrites the variable, so the one enumerated last
            // is kept.
            foreach (var method in internalUnityType.GetTypeInfo().DeclaredMethods)
            {
                // Skip the methods whose names start with $
                if (method.Name[0] == '$')
                    continue;

                // If the method being looked at corresponds to the method we look for by string
                // save it to the specified MethodInfo
                switch (method.Name)
                {
                    // Type handling functions
                    case "GetUnityType":
                        {
                            getUnityTypeMethod = method;
                            continue;
                        }
                    case "GetSystemTypeHandle":
                        {
                            getSystemTypeHandleMethod = method;
                            continue;
                        }

                    // Object functions
                    case "CreateInstance":
                        {
                            createInstanceMethod = method;
                            continue;
                        }
                    case "InvokeDefaultConstructor":
                        {
                            invokeDefaultConstructorMethod = method;
                            continue;
                        }
                    // Method invocation
                    case "InvokeMethod":
                        {
                            invokeMethodMethod = method;
                            continue;
                        }
                    case "InvokeMethodBoolean":
                        {
                            invokeMethodBooleanMethod = method;
                            continue;
                        }
                    case "InvokeMethodInt32":
                        {
                            invokeMethodInt32Method = method;
                            continue;
                        }
                    case "InvokeMethodSingle":
                        {
                            invokeMethodSingleMethod = method;
                            continue;
                        }
                    case "InvokeMethodDouble":
                        {
                            invokeMethodDoubleMethod = method;
                            continue;
                        }
                    case "InvokeMethodString":
                        {
                            invokeMethodStringMethod = method;
                            continue;
                        }
                    case "InvokeMethodClass":
                        {
                            invokeMethodClassMethod = method;
                            continue;
                        }
                    // Field getting
                    case "GetFieldBoolean":
                        {
                            getFieldBooleanMethod = method;
                            continue;
                        }
                    case "SetFieldBoolean":
                        {
                            setFieldBooleanMethod = method;
                            continue;
                        }
                    case "GetFieldSingle":
                        {
                            getFieldSingleMethod = method;
                            continue;
                        }
                    case "SetFieldSingle":
                        {
                            setFieldSingleMethod = method;
                            continue;
                        }
                    case "GetFieldStruct":
                        {
                            getFieldStructMethod = method;
                            continue;
                        }
                    case "SetFieldStruct":
                        {
                            setFieldStructMethod = method;
                            continue;
                        }

                    case "GetFieldInt64":
                        {
                            getFieldInt64Method = method;
                            continue;
                        }
                    case "SetFieldInt64":
                        {
                            setFieldInt64Method = method;
                            continue;
                        }
                    // Unmatched names are ignored, so extra methods on the type do not change the
                    // table.
                    default:
                        continue;
                }
            }


            // Binding happens with no target object, so each found method's parameter and return
            // types must fit its delegate type, or CreateDelegate throws ArgumentException.
            getUnityTypeDelegate = (GetUnityTypeDelegate)getUnityTypeMethod.CreateDelegate(typeof(GetUnityTypeDelegate));
            getSystemTypeHandleDelegate = (GetSystemTypeHandleDelegate)getSystemTypeHandleMethod.CreateDelegate(typeof(GetSystemTypeHandleDelegate));
            createInstanceDelegate = (CreateInstanceDelegate)createInstanceMethod.CreateDelegate(typeof(CreateInstanceDelegate));
            invokeDefaultConstructorDelegate = (InvokeDefaultConstructorDelegate)invokeDefaultConstructorMethod.CreateDelegate(typeof(InvokeDefaultConstructorDelegate));
            invokeMethodDelegate = (InvokeMethodDelegate)invokeMethodMethod.CreateDelegate(typeof(InvokeMethodDelegate));
            // All six typed invoke methods bind to InvokeMethodTypeDelegate, so each must take
            // (long, long, IntPtr) and return long.
            invokeMethodBooleanDelegate = (InvokeMethodTypeDelegate)invokeMethodBooleanMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodInt32Delegate = (InvokeMethodTypeDelegate)invokeMethodInt32Method.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodSingleDelegate = (InvokeMethodTypeDelegate)invokeMethodSingleMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodDoubleDelegate = (InvokeMethodTypeDelegate)invokeMethodDoubleMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodStringDelegate = (InvokeMethodTypeDelegate)invokeMethodStringMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));
            invokeMethodClassDelegate = (InvokeMethodTypeDelegate)invokeMethodClassMethod.CreateDelegate(typeof(InvokeMethodTypeDelegate));

            // Field accessors are bound in the same get/set order used for their slots.
            // GetFieldStruct must return float and SetFieldStruct must take a float followed by an
            // int index.
            getFieldBooleanDelegate = (GetFieldBooleanDelegate)getFieldBooleanMethod.CreateDelegate(typeof(GetFieldBooleanDelegate));
            setFieldBooleanDelegate = (SetFieldBooleanDelegate)setFieldBooleanMethod.CreateDelegate(typeof(SetFieldBooleanDelegate));
            getFieldSingleDelegate = (GetFieldSingleDelegate)getFieldSingleMethod.CreateDelegate(typeof(GetFieldSingleDelegate));
            setFieldSingleDelegate = (SetFieldSingleDelegate)setFieldSingleMethod.CreateDelegate(typeof(SetFieldSingleDelegate));
            getFieldStructDelegate = (GetFieldStructDelegate)getFieldStructMethod.CreateDelegate(typeof(GetFieldStructDelegate));
            setFieldStructDelegate = (SetFieldStructDelegate)setFieldStructMethod.CreateDelegate(typeof(SetFieldStructDelegate));
            getFieldInt64Delegate = (GetFieldInt64Delegate)getFieldInt64Method.CreateDelegate(typeof(GetFieldInt64Delegate));
            setFieldInt64Delegate = (SetFieldInt64Delegate)setFieldInt64Method.CreateDelegate(typeof(SetFieldInt64Delegate));



            unsafe
            {
                // Each slot is IntPtr.Size bytes wide. The layout is: 0 GetUnityType, 1
                // GetSystemTypeHandle, 2 CreateInstance, 3 InvokeDefaultConstructor, 4
                // InvokeMethod, 5–10 the typed invokes Boolean, Int32, Single, Double, String,
                // Class, and 11–18 the field accessors as get/set pairs for Boolean, Single,
                // Struct, Int64. With 8-byte pointers, slot 4 sits at table + 32 and the last slot
                // at table + 144. The native array must hold at least 19 slots, because nothing
                // here checks its size.
                System.IntPtr* iptr = (System.IntPtr*)table;

                // Type Functions
                *iptr++ = Marshal.GetFunctionPointerForDelegate(getUnityTypeDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(getSystemTypeHandleDelegate);

                // Object functions
                *iptr++ = Marshal.GetFunctionPointerForDelegate(createInstanceDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeDefaultConstructorDelegate);

                // Method Invocation
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodBooleanDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodInt32Delegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodSingleDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodDoubleDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodStringDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(invokeMethodClassDelegate);
                // Field getting
                *iptr++ = Marshal.GetFunctionPointerForDelegate(getFieldBooleanDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(setFieldBooleanDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(getFieldSingleDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(setFieldSingleDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(getFieldStructDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(setFieldStructDelegate);
                *iptr++ = Marshal.GetFunctionPointerForDelegate(getFieldInt64Delegate);
                *iptr = Marshal.GetFunctionPointerForDelegate(setFieldInt64Delegate);
            }
        }
    }
}
