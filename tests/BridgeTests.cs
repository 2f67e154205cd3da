using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BridgeInterface;
using WinRTBridge;
using Xunit;

// The handle table is process-wide, and some tests free all its blocks.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs every bridge service through GCHandledObjects handles: H turns an object into a handle and
/// O turns it back, so each call goes through the same handle path the host uses.
/// </summary>
public unsafe class BridgeTests
{
    static readonly IBridge bridge = WinRTBridge.WinRTBridge.GetInstance();

    /// <summary>
    /// Handle 0 stands for null both ways: H(null) gives 0 and O(0) gives null.
    /// </summary>
    static long H(object o) { return GCHandledObjects.ObjectToGCHandle(o); }
    static object O(long h) { return GCHandledObjects.GCHandleToObject(h); }

    [Fact]
    public void BridgeStartGivesEveryService()
    {
        // Every service property must already be set once GetInstance has returned.
        var services = new object[] { bridge.ExceptionHandling, bridge.GCHandles, bridge.Marshalling, bridge.MethodTools, bridge.ObjectInstantiation, bridge.TypeInformation, bridge.UnityEngineObjectTools, bridge.Utils, bridge.GCHandledObjects, bridge.ArrayTools };
        Assert.DoesNotContain(null, services);
        Assert.IsType<GCHandledObjects>(bridge.GCHandledObjects);
        // GetInstance hands out one shared instance, so state set in one test is seen by the
        // others.
        Assert.Same(bridge, WinRTBridge.WinRTBridge.GetInstance());
    }

    [Fact]
    public void RaisedExceptionReachesHandlerAndHandleIsDescribed()
    {
        var got = new List<string>();
        // The handler receives the numeric type and the message, which the test joins as "4:boom".
        bridge.ExceptionHandling.SetupExceptionHandler((type, message) => got.Add(type + ":" + message));
        bridge.ExceptionHandling.RaiseException(4, "boom");
        Assert.Equal(new[] { "4:boom" }, got);

        Exception thrown;
        // The exception is thrown and caught so that it carries a stack trace; a merely
        // constructed exception has a null StackTrace, and the Contains check would fail.
        try { throw new ArgumentException("bad"); } catch (Exception e) { thrown = e; }
        var description = bridge.ExceptionHandling.GetExceptionDescription(H(thrown));
        Assert.Equal("System.ArgumentException", description.TypeName);
        Assert.Equal("bad", description.Message);
        Assert.Contains(nameof(RaisedExceptionReachesHandlerAndHandleIsDescribed), description.StackTrace);
    }

    [Fact]
    public void HandledObjectsRetainFreeAndCount()
    {
        var objects = bridge.GCHandledObjects;
        Assert.Equal(0, H(null));
        Assert.Null(O(0));
        // Free the handles left by earlier tests first, so the count starts from retained handles
        // only.
        objects.FreeHandles();
        int count = objects.AllocatedObjectCount;
        // A retained handle survives FreeHandles; the plain handle from H below does not.
        long retained = GCHandledObjects.ObjectToGCHandleRetain("kept");
        long temporary = H(true);
        Assert.True(objects.ConvertObjectToBool(temporary));
        // Each handle adds one to AllocatedObjectCount, whether it is retained or not.
        Assert.Equal(count + 2, objects.AllocatedObjectCount);

        // Only the unretained handle is freed, so the count drops from count + 2 to count + 1.
        objects.FreeHandles();
        Assert.Null(O(temporary));
        Assert.Equal("kept", O(retained));
        Assert.Equal(count + 1, objects.AllocatedObjectCount);
        objects.ValidateBlocks();

        // Dropping the retain does not free the slot at once; the next FreeHandles releases it.
        GCHandledObjects.FreeGCHandledObject(retained);
        objects.FreeHandles();
        Assert.Null(O(retained));
    }

    [Fact]
    public void ReferenceCountsLiveInPinnedBlockMemory()
    {
        var objects = bridge.GCHandledObjects;
        long handle = GCHandledObjects.ObjectToGCHandleRetain("counted");
        // Handles are 1-based and each block holds 1024 slots. For example, handle 1 is block 0,
        // slot 0, and handle 1025 is block 1, slot 0.
        int slot = (int)((handle - 1) % 1024), block = (int)((handle - 1) / 1024);
        // Address of the block's int array of per-slot reference counts.
        long references = objects.GetPointerToReferences(block);
        // Checks that the handle sits at this block and slot, has count 1, and that the block's
        // count array is at this address.
        objects.ValidateObject(handle, block, slot, 1, (int)references);

        ((int*)references)[slot] = 0;
        // The slot's count was zeroed directly in that memory, so FreeHandles treats the retained
        // handle as unreferenced and frees it. This shows the counts are read from the block
        // memory itself.
        objects.FreeHandles();
        Assert.Null(O(handle));

        // A fresh unretained handle has count 0. Each call below gets one argument wrong (the
        // count, the block, or the array address) and must throw.
        long again = H("again");
        Assert.Throws<InvalidOperationException>(() => objects.ValidateObject(again, block, (int)((again - 1) % 1024), 1, (int)references));
        Assert.Throws<InvalidOperationException>(() => objects.ValidateObject(again, block + 1, (int)((again - 1) % 1024), 0, (int)references));
        Assert.Throws<InvalidOperationException>(() => objects.ValidateObject(again, block, (int)((again - 1) % 1024), 0, (int)references + 4));
    }

    [Fact]
    public void FreeAllBlocksNamesTheLeakingBlocks()
    {
        var objects = bridge.GCHandledObjects;
        // Start with no blocks. With false, live objects do not cause a throw.
        objects.FreeAllBlocks(false);
        GCHandledObjects.ObjectToGCHandleRetain("leak");
        Assert.Equal(1, objects.BlockCount);
        // With true, a block still holding a live object causes a throw, and the message ends with
        // that block's index (": 0"). The blocks are freed even so.
        var error = Assert.Throws<InvalidOperationException>(() => objects.FreeAllBlocks(true));
        Assert.EndsWith(": 0", error.Message);
        Assert.Equal(0, objects.BlockCount);
        // No blocks are left, so the strict call passes.
        objects.FreeAllBlocks(true);
    }

    /// <summary>
    /// NoInlining keeps the new object out of the test's own frame, so nothing in the caller holds
    /// it and GC.Collect can reclaim it. Otherwise the weak target could stay alive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static int WeakToGarbage() { return bridge.GCHandles.CreateWeak(new object()); }

    [Fact]
    public void GCHandlesHoldStronglyOrWeakly()
    {
        var handles = bridge.GCHandles;
        var target = new object();
        // CreateGC takes a bridge handle and returns an int id. GetObjectGC gives back a bridge
        // handle, while GetObject gives the object itself.
        int strong = handles.CreateGC(H(target));
        int weak = WeakToGarbage();
        // Waiting for finalizers after the collection makes sure the weak target has been cleared
        // before it is read.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.Same(target, O(handles.GetObjectGC(strong)));
        Assert.Null(handles.GetObject(weak));
        handles.Release(strong);
        handles.Release(weak);
        // A released id must no longer resolve.
        Assert.ThrowsAny<Exception>(() => handles.GetObject(strong));
    }

    [Fact]
    public void ArrayToolsReadAndWriteByHandle()
    {
        var tools = bridge.ArrayTools;
        // CreateArray returns a handle to a pinned wrapper, and ArrayTools accepts that handle.
        long numbers = bridge.ObjectInstantiation.CreateArray(H(typeof(int)), 3);
        tools.SetArrayValue(numbers, 2, H(7));
        Assert.Equal(7, O(tools.GetArrayValue(numbers, 2)));
        Assert.Equal(3, tools.GetArrayLength(numbers));
        var array = (int[])tools.GetArrayObject(numbers);
        // The pointer is to element 0, so int element 2 is 2 × 4 = 8 bytes further on.
        Assert.Equal(7, *(int*)(tools.GetArrayPointerToElement(numbers) + 8));
        Assert.Equal(7, array[2]);

        // A handle to a plain string[] also works, and writes land in that same array. An array of
        // references has no element pointer, so the bridge gives 0.
        var raw = new string[2];
        long words = H(raw);
        tools.SetArrayStringValue(words, 1, "b");
        Assert.Equal("b", tools.GetArrayStringValue(words, 1));
        Assert.Equal("b", raw[1]);
        Assert.Equal(0, tools.GetArrayPointerToElement(words));
    }

    [Fact]
    public void ArraysAreCreatedAsPinnedWrappers()
    {
        long type = H(typeof(float));
        var one = (IScriptingPinnedArray)O(bridge.ObjectInstantiation.CreateArray(type, 5));
        var two = (IScriptingPinnedArray)O(bridge.ObjectInstantiation.CreateArray2D(type, 3, 4));
        var three = (IScriptingPinnedArray)O(bridge.ObjectInstantiation.CreateArray3D(type, 2, 3, 4));
        // Length counts all elements: 3 × 4 = 12 and 2 × 3 × 4 = 24.
        Assert.Equal(new[] { 5, 12, 24 }, new[] { one.Length, two.Length, three.Length });
        Assert.IsType<float[,,]>(three.ArrayObject);
        Assert.NotEqual(0, three.Ptr);
        // An element type that holds a reference is not pinned, so Ptr is 0, whereas the float
        // arrays get a real address.
        var pairs = (IScriptingPinnedArray)O(bridge.ObjectInstantiation.CreateArray(H(typeof(KeyValuePair<IComparable, int>)), 2));
        Assert.Equal(2, pairs.Length);
        Assert.Equal(0, pairs.Ptr);
    }

    [Fact]
    public void NativeArrayIsWrapped()
    {
        var objs = new object[] { "a", 1 };
        // The given array is wrapped as it is: ArrayObject is the same instance. Being object[],
        // it gets no pointer.
        var pinned = bridge.CreateArrayFromNativeArray(objs);
        Assert.Equal(2, pinned.Length);
        Assert.Same(objs, pinned.ArrayObject);
        pinned.SetValue(1, "b");
        Assert.Equal("b", pinned.GetValue(1));
        Assert.Equal(0, pinned.Ptr);
    }

    [Fact]
    public void EngineObjectDataByObjectAndHandle()
    {
        var tools = bridge.UnityEngineObjectTools;
        var o = new UnityEngine.Texture();
        // The object and handle overloads read and write the same fields, so values set one way
        // are read back the other.
        tools.ScriptingObjectSetReferenceDataCachedPtr(o, 11);
        tools.ScriptingObjectSetReferenceDataInstanceIDGC(H(o), 12);
        Assert.Equal(11, tools.ScriptingObjectGetReferenceDataCachedPtrGC(H(o)));
        Assert.Equal(12, tools.ScriptingObjectGetReferenceDataInstanceID(o));
    }

    /// <summary>
    /// getUnityType writes three UTF-8 string pointers into the slots the caller supplies: assembly
    /// name, namespace and type name. The slots are on the stack, so their addresses stay fixed
    /// while they are passed as longs.
    /// </summary>
    static string[] TypeNames(Func<long, long, long, bool> getUnityType)
    {
        long* slots = stackalloc long[3];
        Assert.True(getUnityType((long)&slots[0], (long)&slots[1], (long)&slots[2]));
        return new[] { Marshal.PtrToStringUTF8((IntPtr)slots[0]), Marshal.PtrToStringUTF8((IntPtr)slots[1]), Marshal.PtrToStringUTF8((IntPtr)slots[2]) };
    }

    [Fact]
    public void TypeInformationWritesNamesAndWrapsArrays()
    {
        var info = bridge.TypeInformation;
        Assert.Equal(new[] { "UnityEngine", "UnityEngine", "GUIContent" }, TypeNames((a, n, t) => info.GetUnityType(H(typeof(UnityEngine.GUIContent)), a, n, t)));
        // A type in the global namespace gets an empty namespace string, not a null pointer.
        Assert.Equal(new[] { "Tests", "", "BridgeTests" }, TypeNames((a, n, t) => info.GetUnityTypeFromObject(H(this), a, n, t)));
        // A null handle gives false.
        Assert.False(info.GetUnityType(0, 0, 0, 0));

        var wrapper = (IScriptingPinnedArray)O(info.CastScriptingObjectToScriptingArray(H(new[] { 1, 2 })));
        Assert.Equal(2, wrapper.Length);
        // A non-array object gives an empty wrapper rather than an exception, and a null handle
        // gives 0.
        Assert.Equal(0, ((IScriptingPinnedArray)O(info.CastScriptingObjectToScriptingArray(H("not an array")))).Length);
        Assert.Equal(0, info.CastObjectToArray(0));
    }

    [Fact]
    public void LoadAssembliesCountsOrReportsTheFailure()
    {
        var utils = bridge.Utils;
        // Names are read one per line. "\r" and blank lines are ignored, and the result is the
        // number of assemblies loaded.
        Assert.Equal(2, utils.LoadAssemblies("UnityEngine\r\n\nBridgeInterface\n"));
        // If any name fails, the result is 0 and LoadAssembliesError names the failing assembly.
        Assert.Equal(0, utils.LoadAssemblies("UnityEngine\nNoSuchAssembly"));
        Assert.StartsWith("Failed to load assemblies:", utils.LoadAssembliesError);
        Assert.Contains("NoSuchAssembly", utils.LoadAssembliesError);
    }

    [Fact]
    public void ProxyCallsReachInternalCalls()
    {
        int before = UnityEngineProxy.InternalCalls.SetupDelegatesCalls;
        bridge.Utils.SetupDelegates();
        Assert.Equal(before + 1, UnityEngineProxy.InternalCalls.SetupDelegatesCalls);
        Assert.True(bridge.Utils.IsPlatformInvokeSupported());
    }

    [Fact]
    public void GUIContentReachesTheHostCallback()
    {
        var image = new UnityEngine.Texture();
        var got = new List<object>();
        // A null text reaches the callback as "(Null)", while a null tooltip stays null. The GC
        // variant passes the image as a handle.
        bridge.Utils.ScriptingGUIContentToTempNative(new UnityEngine.GUIContent { text = "Play", tooltip = "tip", image = image }, (text, tooltip, img) => got.AddRange(new object[] { text, tooltip, img }));
        bridge.Utils.ScriptingGUIContentToTempNativeGC(H(new UnityEngine.GUIContent { image = image }), (text, tooltip, img) => got.AddRange(new object[] { text, tooltip, O(img) }));
        Assert.Equal(new object[] { "Play", "tip", image, "(Null)", null, image }, got);
    }

    [Fact]
    public void CompareObjectsByIdentityAndGCFigures()
    {
        var a = new List<int>();
        // Two handles to one object compare equal, so the comparison is by the objects, not by the
        // handle values.
        Assert.True(bridge.Utils.CompareObjects(H(a), H(a)));
        Assert.False(bridge.Utils.CompareObjects(H(a), H(new List<int>())));
        Assert.Equal(GC.MaxGeneration, bridge.Utils.GCMaxGeneration());
        bridge.Utils.GCCollect(0);
        Assert.True(bridge.Utils.GCGetTotalMemory(true) > 0);
    }
}
