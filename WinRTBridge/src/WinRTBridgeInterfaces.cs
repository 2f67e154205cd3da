/*
 * Declares internal contracts: one reads and writes a native pointer stored on an object, and the
 * other is a static accessor, exclusive to WinRTBridge, returning its instance.
 */
using System;

namespace WinRTBridge
{
    interface IIntPtrMarshaler
    {
        void SetIntPtr(object o, IntPtr ptr);
        IntPtr GetIntPtr(object o);
    }

    [Windows.Foundation.Metadata.Guid(727535997u, 50261, 22667, 115, 146, 83, 24, 70, 235, 60, 168)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(global::WinRTBridge.WinRTBridge))]
    interface IWinRTBridgeStatic
    {
        global::WinRTBridge.WinRTBridge GetInstance();
    }
}
