/*
 * Holds a fixed, shared list of six method names as a static string array.
 */
namespace WinRTBridge
{
    internal static class OptimizedFunctions
    {
        internal static string[] functionStrings =
        {
            "Update",
            "LateUpdate",
            "OnGUI",
            "FixedUpdate",
            "Start",
            "Awake"
        };
    }
}
