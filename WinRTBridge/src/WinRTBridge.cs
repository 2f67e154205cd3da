/*
 * Exposes the bridge to Windows Runtime callers as an activatable class whose properties and
 * methods each forward straight to BridgeImpl.GetInstance(). The facade keeps no state besides its
 * static instance: every access looks BridgeImpl up again, so what any WinRTBridge object returns
 * is whatever BridgeImpl holds at that moment. Native code can reach it either by activating a new
 * object or through the static GetInstance, and both paths lead to BridgeImpl. The serialization
 * setup methods take function pointers as longs and keep their argument order when forwarding.
 */
namespace WinRTBridge
{
    using BridgeInterface;
    using global::System;
    using System.Runtime.InteropServices;
    using Windows.Foundation.Metadata;
    using System.Runtime.InteropServices.WindowsRuntime;
    
    
    /// <summary>
    /// Agile marshaling with the Both threading model lets the object be called from any apartment
    /// without a proxy. StaticAttribute declares that the class's static members are exposed
    /// through IWinRTBridgeStatic.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [Windows.Foundation.Metadata.StaticAttribute(typeof(IWinRTBridgeStatic), 16777216)]
    public sealed class WinRTBridge : IBridge
    {
        
        /// <summary>
        /// Activatable needs a public parameterless constructor for default activation. It is empty
        /// because all state lives in BridgeImpl.
        /// </summary>
        public WinRTBridge()
        {
        }
        
        /// <summary>
        /// This instance is created once, when the type is initialized. Objects made through
        /// activation are separate instances, but because they only forward, they behave the same.
        /// </summary>
        static readonly global::WinRTBridge.WinRTBridge instance = new global::WinRTBridge.WinRTBridge();

        /// <summary>
        /// Returns the shared bridge; every member hands on to BridgeImpl's.
        /// </summary>
        public static global::WinRTBridge.WinRTBridge GetInstance()
        {
            return instance;
        }
        
        public IExceptionHandling ExceptionHandling
        {
            get
            {
                // BridgeImpl.GetInstance() is called on every access rather than cached, here and
                // in each property below, so this class holds no component reference of its own.
                return BridgeImpl.GetInstance().ExceptionHandling;
            }
        }
        
        public IGCHandles GCHandles
        {
            get
            {
                return BridgeImpl.GetInstance().GCHandles;
            }
        }
        
        public IMarshalling Marshalling
        {
            get
            {
                return BridgeImpl.GetInstance().Marshalling;
            }
        }
        
        public IMethodTools MethodTools
        {
            get
            {
                return BridgeImpl.GetInstance().MethodTools;
            }
        }
        
        public IObjectInstantiation ObjectInstantiation
        {
            get
            {
                return BridgeImpl.GetInstance().ObjectInstantiation;
            }
        }
        
        public ITypeInformation TypeInformation
        {
            get
            {
                return BridgeImpl.GetInstance().TypeInformation;
            }
        }
        
        public IUnityEngineObjectTools UnityEngineObjectTools
        {
            get
            {
                return BridgeImpl.GetInstance().UnityEngineObjectTools;
            }
        }
        
        public IUtils Utils
        {
            get
            {
                return BridgeImpl.GetInstance().Utils;
            }
        }
        
        public IGCHandledObjects GCHandledObjects
        {
            get
            {
                return BridgeImpl.GetInstance().GCHandledObjects;
            }
        }
        
        public IArrayTools ArrayTools
        {
            get
            {
                return BridgeImpl.GetInstance().ArrayTools;
            }
        }
        
        /// <summary>
        /// ReadOnlyArray marks objs as input only, so Windows Runtime does not copy changes back to
        /// the caller.
        /// </summary>
        public IScriptingPinnedArray CreateArrayFromNativeArray([In][ReadOnlyArray()] object[] objs)
        {
            // objs is handed on unchanged, and BridgeImpl decides how its elements become a pinned
            // array.
            return BridgeImpl.GetInstance().CreateArrayFromNativeArray(objs);
        }
        
        /// <summary>
        /// Every callback arrives as a long function pointer, in the fixed order Align, Read,
        /// ReadPPtr, GUIStyle, RectOffset, AnimationCurve, Gradient. Swapping two arguments binds
        /// the wrong callback.
        /// </summary>
        public void SetupSerializationReader(
                    [In] long serializationReader_Align, 
                    [In] long serializationReader_Read, 
                    [In] long serializationReader_ReadPPtr, 
                    [In] long serializationReader_ReadGUIStyle, 
                    [In] long serializationReader_ReadRectOffset, 
                    [In] long serializationReader_ReadAnimationCurve, 
                    [In] long serializationReader_ReadGradient)
        {
            // The seven pointers are forwarded positionally in the order received, so the order
            // contract carries over to BridgeImpl's signature as well.
            BridgeImpl.GetInstance().SetupSerializationReader(serializationReader_Align, serializationReader_Read, serializationReader_ReadPPtr, serializationReader_ReadGUIStyle, serializationReader_ReadRectOffset, serializationReader_ReadAnimationCurve, serializationReader_ReadGradient);
        }
        
        /// <summary>
        /// Takes the writer callbacks in the same fixed order as the reader callbacks.
        /// </summary>
        public void SetupSerializationWriter(
                    [In] long serializationWriter_Align, 
                    [In] long serializationWriter_Write, 
                    [In] long serializationWriter_WritePPtr, 
                    [In] long serializationWriter_WriteGUIStyle, 
                    [In] long serializationWriter_WriteRectOffset, 
                    [In] long serializationWriter_WriteAnimationCurve, 
                    [In] long serializationWriter_WriteGradient)
        {
            // The writer pointers are forwarded positionally, as the reader's are, and no pointer
            // is checked for zero here.
            BridgeImpl.GetInstance().SetupSerializationWriter(serializationWriter_Align, serializationWriter_Write, serializationWriter_WritePPtr, serializationWriter_WriteGUIStyle, serializationWriter_WriteRectOffset, serializationWriter_WriteAnimationCurve, serializationWriter_WriteGradient);
        }
        
        /// <summary>
        /// The remapper is a single long function pointer.
        /// </summary>
        public void SetupSerializationRemapper([In] long serializationRemapper_Remapper)
        {
            // The remapper pointer is forwarded as it is, like the reader and writer pointers.
            BridgeImpl.GetInstance().SetupSerializationRemapper(serializationRemapper_Remapper);
        }
    }
}
