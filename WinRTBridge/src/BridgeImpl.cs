/*
 * Is the single entry object native code uses to reach every bridge service. The services live in
 * static fields created once when the class initializes, and each interface property returns that
 * shared instance, so all callers see the same state. The class also wraps native object arrays in
 * PinnedArrayWrapper. It turns native function pointers, passed as longs, into delegates that back
 * the engine's global serialization reader, writer and pointer remapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Metadata;
using Windows.Storage;

using BridgeInterface;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Static(typeof(IWinRTBridgeStatic), 16777216u)]
    sealed class BridgeImpl : IBridge
    {
        /// <summary>
        /// Gives internal code the concrete GCHandles object rather than the IGCHandles view that
        /// the GCHandles property returns.
        /// </summary>
        internal static GCHandles GetGCHandles()
        {
            return _gcHandles;
        }

        /// <summary>
        /// Creates the instance on first call and returns it afterwards. Because every service is
        /// static, any BridgeImpl would expose the same services anyway.
        /// </summary>
        public static BridgeImpl GetInstance()
        {
            if (_bridge == null) _bridge = new BridgeImpl();
            return _bridge;
        }

        public IExceptionHandling ExceptionHandling { get { return _exceptionHandling; } }
        public IGCHandles GCHandles { get { return _gcHandles; } }
        public IMarshalling Marshalling { get { return _marshalling; } }
        public IMethodTools MethodTools { get { return _methodTools; } }
        public IObjectInstantiation ObjectInstantiation { get { return _objectInstantiation; } }
        public ITypeInformation TypeInformation { get { return _typeInformation; } }
        public IUnityEngineObjectTools UnityEngineObjectTools { get { return _unityEngineObjectTools; } }
        public IUtils Utils { get { return _utils; } }
        public IGCHandledObjects GCHandledObjects { get { return _GCHandledObjects; } }
        public IArrayTools ArrayTools { get { return _arrayTools; } }

        /// <summary>
        /// ReadOnlyArray marks the incoming array as input-only. The returned wrapper is what
        /// ArrayTools.GetArray unwraps and what GetArrayPointerToElement reads Ptr from.
        /// </summary>
        public IScriptingPinnedArray CreateArrayFromNativeArray([ReadOnlyArray] object[] objs)
        {
            return new PinnedArrayWrapper(objs);
        }

        // Serialization
        public void SetupSerializationReader(long serializationReader_Align, long serializationReader_Read, long serializationReader_ReadPPtr, long serializationReader_ReadGUIStyle, long serializationReader_ReadRectOffset, long serializationReader_ReadAnimationCurve, long serializationReader_ReadGradient)
        {
            // Each long is an unmanaged function pointer, and GetDelegateForFunctionPointer wraps
            // it in a delegate of the named type, so the native function's signature must match
            // that delegate. The GUIStyle, RectOffset, AnimationCurve and Gradient readers share
            // one delegate type and are told apart only by their position in the argument list.
            UnityEngine.ISerializedStateReader serializedStateReader = new SerializationWeaverReader(
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_Align>(new IntPtr(serializationReader_Align)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_Read>(new IntPtr(serializationReader_Read)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_ReadPPtr>(new IntPtr(serializationReader_ReadPPtr)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadGUIStyle)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadRectOffset)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadAnimationCurve)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverReader_ReadStruct>(new IntPtr(serializationReader_ReadGradient))
                );

            // Later deserialization goes through these native callbacks only after this method has
            // run and installed the reader.
            UnityEngine.Serialization.SerializedStateReader.SetInstance(serializedStateReader);
        }

        public void SetupSerializationWriter(long serializationWriter_Align, long serializationWriter_Write, long serializationWriter_WritePPtr, long serializationWriter_WriteGUIStyle, long serializationWriter_WriteRectOffset, long serializationWriter_WriteAnimationCurve, long serializationWriter_WriteGradient)
        {
            // Mirrors SetupSerializationReader for writing. The four struct writers likewise share
            // one delegate type and are distinguished by position alone.
            UnityEngine.ISerializedStateWriter serializedStateWriter = new SerializationWeaverWriter(
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_Align>(new IntPtr(serializationWriter_Align)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_Write>(new IntPtr(serializationWriter_Write)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_WritePPtr>(new IntPtr(serializationWriter_WritePPtr)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteGUIStyle)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteRectOffset)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteAnimationCurve)),
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverWriter_WriteStruct>(new IntPtr(serializationWriter_WriteGradient))
                );

            UnityEngine.Serialization.SerializedStateWriter.SetInstance(serializedStateWriter);
        }

        public void SetupSerializationRemapper(long serializationRemapper_Remapper)
        {
            // Needs only one pointer: the native function that the remapper calls to get a
            // scripting wrapper.
            UnityEngine.IPPtrRemapper remapper = new SerializationWeaverRemapper(
                Marshal.GetDelegateForFunctionPointer<SerializationWeaverRemapper_GetScriptingWrapper>(new IntPtr(serializationRemapper_Remapper))
                );

            UnityEngine.Serialization.PPtrRemapper.SetInstance(remapper);
        }

        /// <summary>
        /// Static field initializers run once, in the order written, when the type is first used,
        /// so every service exists before GetInstance returns.
        /// </summary>
        static ExceptionHandling _exceptionHandling = new ExceptionHandling();
        static GCHandles _gcHandles = new GCHandles();
        static Marshalling _marshalling = new Marshalling();
        static NativeMethodTable _methodTools = new NativeMethodTable();
        static ObjectInstantiator _objectInstantiation = new ObjectInstantiator();
        static TypeInformationProvider _typeInformation = new TypeInformationProvider();
        static UnityObjectTools _unityEngineObjectTools = new UnityObjectTools();
        static BridgeUtils _utils = new BridgeUtils();
        static GCHandledObjects _GCHandledObjects = new GCHandledObjects();
        static ArrayTools _arrayTools = new ArrayTools();

        /// <summary>
        /// Stays null until the first GetInstance call fills it.
        /// </summary>
        static BridgeImpl _bridge = null;
    }
}
