// Stand-in for the engine's proxy assembly: the two calls that the bridge makes into it.
namespace UnityEngineProxy
{
    public static class InternalCalls
    {
        /// <summary>
        /// Counts the calls, so a host can see that the bridge reached the proxy.
        /// </summary>
        public static int SetupDelegatesCalls { get; private set; }

        public static void SetupDelegates()
        {
            SetupDelegatesCalls++;
        }

        public static bool IsPlatformInvokeSupported()
        {
            return true;
        }
    }
}
