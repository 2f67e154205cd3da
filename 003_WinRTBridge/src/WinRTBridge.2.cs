namespace WinRTBridge
{
    using BridgeInterface;
    using global::System;
    using System.Runtime.InteropServices;
    using Windows.Foundation.Metadata;
    using System.Runtime.InteropServices.WindowsRuntime;
    
    
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [Windows.Foundation.Metadata.StaticAttribute(typeof(IWinRTBridgeStatic), 16777216)]
    public sealed class WinRTBridge : IBridge
    {
        
        public WinRTBridge()
        {
        }
        
        /// <summary>
        /// As written, this returns null, so native code gets no instance from it.
        /// </summary>
        public static global::WinRTBridge.WinRTBridge GetInstance()
        {
            return default(global::WinRTBridge.WinRTBridge);
        }
        
        /// <summary>
        /// Every subsystem getter returns null as written. Callers must not dereference the result
        /// without checking it.
        /// </summary>
        public IExceptionHandling ExceptionHandling
        {
            get
            {
                return default(IExceptionHandling);
            }
        }
        
        public IGCHandles GCHandles
        {
            get
            {
                return default(IGCHandles);
            }
        }
        
        public IMarshalling Marshalling
        {
            get
            {
                return default(IMarshalling);
            }
        }
        
        public IMethodTools MethodTools
        {
            get
            {
                return default(IMethodTools);
            }
        }
        
        public IObjectInstantiation ObjectInstantiation
        {
            get
            {
                return default(IObjectInstantiation);
            }
        }
        
        public ITypeInformation TypeInformation
        {
            get
            {
                return default(ITypeInformation);
            }
        }
        
        public IUnityEngineObjectTools UnityEngineObjectTools
        {
            get
            {
                return default(IUnityEngineObjectTools);
            }
        }
        
        public IUtils Utils
        {
            get
            {
                return default(IUtils);
            }
        }
        
        public IGCHandledObjects GCHandledObjects
        {
            get
            {
                return default(IGCHandledObjects);
            }
        }
        
        public IArrayTools ArrayTools
        {
            get
            {
                return default(IArrayTools);
            }
        }
        
        /// <summary>
        /// ReadOnlyArray marks objs as input only, so Windows Runtime does not copy changes back to
        /// the caller.
        /// </summary>
        public IScriptingPinnedArray CreateArrayFromNativeArray([In][ReadOnlyArray()] object[] objs)
        {
            return default(IScriptingPinnedArray);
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
        }
        
        /// <summary>
        /// The remapper is a single long function pointer.
        /// </summary>
        public void SetupSerializationRemapper([In] long serializationRemapper_Remapper)
        {
        }
    }
}
