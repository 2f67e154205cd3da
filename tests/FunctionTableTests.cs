/*
 * Checks that InitializeFunctionTable writes a non-null pointer into each of 19 native slots. It
 * then calls slot 4 as an unmanaged function with a recognizer handle, a pointer to a gesture
 * handle and a target entry point, and expects -1 and one OnGesture raise.
 */
using System;
using System.Runtime.InteropServices;
using WinRTBridge;
using Xunit;

public unsafe class FunctionTableTests
{
    [Fact]
    public void TableIsFilledAndInvokeMethodReachesTheInvoker()
    {
        // Zeroed memory makes any slot the bridge leaves unset fail the non-null check.
        var table = (IntPtr*)NativeMemory.AllocZeroed(19 * (nuint)sizeof(IntPtr));
        WinRTBridge.WinRTBridge.GetInstance().MethodTools.InitializeFunctionTable((long)table);
        for (int slot = 0; slot < 19; slot++)
            Assert.NotEqual(IntPtr.Zero, table[slot]);

        var tap = new TapRecognizer();
        int raised = 0;
        tap.OnGesture += g => raised++;
        long instance = GCHandledObjects.ObjectToGCHandle(tap);
        long arg = GCHandledObjects.ObjectToGCHandle(new TapGesture { State = GestureRecognitionState.Ended });
        var invokeMethod = (delegate* unmanaged<long, long*, IntPtr, long>)table[4];
        Assert.Equal(-1, invokeMethod(instance, &arg, (IntPtr)(delegate*<long, long*, long>)&DiscreteGestureRecognizer<TapGesture>.InvokeTapStateChanged));
        Assert.Equal(1, raised);
        NativeMemory.Free(table);
    }
}
