/*
 * Relays errors across the bridge. Native code registers a handler, and RaiseException forwards a
 * type code and message to it. GetExceptionDescription turns a handle to a managed exception into
 * its type name, message and stack trace.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    public sealed class ExceptionHandling : BridgeInterface.IExceptionHandling, IStringable
    {
        BridgeInterface.ExceptionHandler handler;

        public ExceptionHandling()
        {
        }
        public void SetupExceptionHandler([In] BridgeInterface.ExceptionHandler handler) { this.handler = handler; }
        /// <summary>
        /// SetupExceptionHandler must run first, since invoking a null handler throws
        /// NullReferenceException.
        /// </summary>
        public void RaiseException([In] int exceptionType, [In] string exceptionMessage) { handler(exceptionType, exceptionMessage); }
        public BridgeInterface.ExceptionDescription GetExceptionDescription([In] long handleId)
        {
            // The cast throws unless the handle refers to a System.Exception.
            var e = (System.Exception)GCHandledObjects.GCHandleToObject(handleId);
            return new BridgeInterface.ExceptionDescription { TypeName = e.GetType().FullName, Message = e.Message, StackTrace = e.StackTrace };
        }
        string IStringable.ToString() { return base.ToString(); }
    }
}
