/*
 * Collects helpers that native code calls for assembly loading, GUI content and the garbage
 * collector. It loads assemblies from a newline-separated list and records any failure. By
 * reflection on the UnityEngineProxy.InternalCalls type, it runs that type's SetupDelegates and
 * IsPlatformInvokeSupported methods. It also passes GUIContent fields to native callbacks,
 * compares the objects behind two handles and forwards calls to System.GC.
 */
using System;
using System.Linq;
using System.Reflection;
using BridgeInterface;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    sealed class BridgeUtils : IUtils
    {
        /// <summary>
        /// Load assemblies required for a player to function.
        /// More information:
        ///   - http://msdn.microsoft.com/en-us/library/system.appdomain.load(v=vs.110).aspx
        ///   - http://msdn.microsoft.com/en-us/library/windows/desktop/ff984258(v=vs.85).aspx
        /// 
        /// This method will update an internal error string that can be retrieved
        /// through the LoadAssembliesError property.
        /// </summary>
        /// <param name="assemblies">newline separated list of assemblies</param>
        /// <returns>Number of assemblies that were successfully loaded</returns>
        public int LoadAssemblies(string assemblies)
        {
            // Any exception, including one from a null list, is caught below and reported as zero
            // loaded assemblies.
            try
            {
                // Splitting on both '\n' and '\r' with RemoveEmptyEntries keeps "\r\n" line ends
                // from producing blank names; for example "A\r\nB\n" yields ["A", "B"].
                var assemblyList = assemblies.Split(new[] { '\n', '\r' },
                                                    StringSplitOptions.RemoveEmptyEntries);
                return AssemblyLoader.LoadAssemblies(assemblyList).ToInt32();
            }
            catch (Exception e)
            {
                // The exception's full text, including its stack, is kept here for the caller to
                // read.
                this.LoadAssembliesError = "Failed to load assemblies:" + Environment.NewLine + e.ToString();
                return 0;
            }
        }

        /// <summary>
        /// This string will be empty if the assemblies were loaded successfully;
        /// otherwise it will contain the reason why loading failed.
        /// </summary>
        public string LoadAssembliesError
        {
            get;
            private set;
        }

        /// <summary>
        /// Type.GetType returns null when the named type is not in the assembly, and both callers
        /// treat a null result as having nothing to run.
        /// </summary>
        private Type GetUnityEngineProxyType()
        {
            Assembly UnityEngineProxyAssembly = Assembly.Load(new AssemblyName("UnityEngineProxy"));
            if (UnityEngineProxyAssembly != null)
                return UnityEngineProxyAssembly.GetType("UnityEngineProxy.InternalCalls");

            return null;
        }

        public void SetupDelegates()
        {
            Type type = GetUnityEngineProxyType();
            if (type == null)
                return;

            // The first declared method with that name is invoked as a static method with no
            // arguments.
            var method = type.GetTypeInfo().DeclaredMethods.First(m => m.Name == "SetupDelegates");
            if (method != null)
                method.Invoke(null, null);
        }

        public bool IsPlatformInvokeSupported()
        {
            Type type = GetUnityEngineProxyType();
            if (type == null)
                return false;

            // The proxy's method is expected to return a bool, since the boxed result is cast
            // directly.
            var method = type.GetTypeInfo().DeclaredMethods.First(m => m.Name == "IsPlatformInvokeSupported");
            if (method != null)
                return (bool)method.Invoke(null, null);
            return false;
        }

        public void ScriptingGUIContentToTempNative(Object content, BridgeInterface.ScriptingGUIContentToTempNativeDelegate callback)
        {
            var guiContent = (UnityEngine.GUIContent)content;
            // Null text becomes the literal "(Null)" before the callback; tooltip and image pass
            // through unchanged.
            callback.Invoke(guiContent.text == null ? "(Null)" : guiContent.text, guiContent.tooltip, guiContent.image);
        }

        public void ScriptingGUIContentToTempNativeGC(long content, BridgeInterface.ScriptingGUIContentToTempNativeDelegateGC callback)
        {
            var guiContent = (UnityEngine.GUIContent)GCHandledObjects.GCHandleToObject(content);
            // Same as the non-GC variant, except that the content arrives as a handle and the
            // image leaves as one.
            callback.Invoke(guiContent.text == null ? "(Null)" : guiContent.text, guiContent.tooltip, GCHandledObjects.ObjectToGCHandle(guiContent.image));
        }

        public bool CompareObjects(long a, long b)
        {
            // Both operands are typed object, so == compares references: two handles to one object
            // give true, while equal but distinct objects give false.
            return GCHandledObjects.GCHandleToObject(a) == GCHandledObjects.GCHandleToObject(b);
        }

        public int GCMaxGeneration()
        {
            return System.GC.MaxGeneration;
        }

        public void GCCollect(int maxGeneration)
        {
            // Collects generations 0 through maxGeneration; a negative value makes GC.Collect
            // throw.
            System.GC.Collect(maxGeneration);
        }

        public long GCGetTotalMemory(bool forceFullCollection)
        {
            // Passing true lets the runtime collect before measuring, so the figure excludes
            // garbage that was reclaimable.
            return System.GC.GetTotalMemory(forceFullCollection);
        }
    }
}
