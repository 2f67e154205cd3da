using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Foundation.Metadata;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace WinRTBridge
{
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    public sealed class ExceptionHandling : BridgeInterface.IExceptionHandling, IStringable
    {
        public extern ExceptionHandling();
        /// <summary>
        /// The handler given here receives exceptions reported through RaiseException.
        /// </summary>
        public extern void SetupExceptionHandler([In] BridgeInterface.ExceptionHandler handler);
        /// <summary>
        /// exceptionType is an integer code agreed with the native side.
        /// </summary>
        public extern void RaiseException([In] int exceptionType, [In] string exceptionMessage);
        /// <summary>
        /// Describes the exception held by the given handle.
        /// </summary>
        public extern BridgeInterface.ExceptionDescription GetExceptionDescription([In] long handleId);
        extern string IStringable.ToString();
    }
}
