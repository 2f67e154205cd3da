using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WinRTBridge
{
    /// <summary>
    /// Loads the player's assemblies and names types for the native side.
    /// </summary>
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Native UTF-8 copies of each type's assembly, namespace and name, made once and kept, so
        /// the pointers handed to native code stay valid.
        /// </summary>
        static Dictionary<Type, IntPtr[]> typeNames = new Dictionary<Type, IntPtr[]>();

        internal static Assembly UnityEngineAssembly
        {
            get { return typeof(UnityEngine.Object).GetTypeInfo().Assembly; }
        }

        /// <summary>
        /// Throws on the first assembly that fails to load.
        /// </summary>
        internal static IntPtr LoadAssemblies(string[] assemblyNames)
        {
            foreach (var name in assemblyNames)
                Assembly.Load(new AssemblyName(name));
            return new IntPtr(assemblyNames.Length);
        }

        internal static unsafe bool GetUnityType(Type type, IntPtr assemblyName, IntPtr namespaze, IntPtr name)
        {
            if (type == null)
                return false;

            IntPtr[] names;
            if (!typeNames.TryGetValue(type, out names))
            {
                names = new[]
                {
                    Marshal.StringToCoTaskMemUTF8(type.GetTypeInfo().Assembly.GetName().Name),
                    Marshal.StringToCoTaskMemUTF8(type.Namespace ?? ""),
                    Marshal.StringToCoTaskMemUTF8(type.Name)
                };
                typeNames[type] = names;
            }

            *(IntPtr*)assemblyName = names[0];
            *(IntPtr*)namespaze = names[1];
            *(IntPtr*)name = names[2];
            return true;
        }
    }
}
