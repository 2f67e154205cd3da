// Plays the native player: it starts the bridge, hands it the host's input and prints what comes
// back from each service.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WinRTBridge;

static unsafe class Program
{
    /// <summary>
    /// The new object is referenced only by the weak handle, and building it here keeps it out of
    /// Main's locals, so the GC.Collect in Main is free to reclaim it.
    /// </summary>
    static int CreateWeakToGarbage(BridgeInterface.IGCHandles handles)
    {
        return handles.CreateWeak(new object());
    }

    /// <summary>
    /// Each block below drives one bridge service and prints what comes back; later blocks reuse
    /// values from earlier ones, such as kept, texture, textureHandle and tapHandle.
    /// </summary>
    static void Main()
    {
        var bridge = WinRTBridge.WinRTBridge.GetInstance();
        var utils = bridge.Utils;
        Console.WriteLine("Assemblies loaded: " + utils.LoadAssemblies("UnityEngine\r\nUnityEngineProxy\n"));
        // Prints the second line of the error text, trimmed; an error text with no newline would
        // make index 1 throw.
        Console.WriteLine("Loading NoSuchAssembly gives " + utils.LoadAssemblies("NoSuchAssembly") + ": " + utils.LoadAssembliesError.Split('\n')[1].Trim());
        utils.SetupDelegates();
        Console.WriteLine("Proxy set up " + UnityEngineProxy.InternalCalls.SetupDelegatesCalls + " time(s), platform invoke supported: " + utils.IsPlatformInvokeSupported());

        // The handler is registered before RaiseException so the raised exception has somewhere to
        // go.
        bridge.ExceptionHandling.SetupExceptionHandler((type, message) => Console.WriteLine("Exception handler got " + type + ": " + message));
        bridge.ExceptionHandling.RaiseException(2, "raised by the host");
        // The exception is passed as a handle, not as the object itself.
        var description = bridge.ExceptionHandling.GetExceptionDescription(GCHandledObjects.ObjectToGCHandle(new InvalidOperationException("held by a handle")));
        Console.WriteLine("Exception description: " + description.TypeName + ": " + description.Message);

        var objects = bridge.GCHandledObjects;
        long kept = GCHandledObjects.ObjectToGCHandleRetain("kept");
        long temporary = GCHandledObjects.ObjectToGCHandle(true);
        Console.WriteLine("Handles " + kept + " and " + temporary + ": " + objects.AllocatedObjectCount + " in " + objects.BlockCount + " block(s), references at 0x" + objects.GetPointerToReferences(0).ToString("x") + ", bool " + objects.ConvertObjectToBool(temporary));
        objects.FreeHandles();
        objects.ValidateBlocks();
        // The ?? covers the case where a freed handle gives null.
        Console.WriteLine("After FreeHandles: " + GCHandledObjects.GCHandleToObject(kept) + ", " + (GCHandledObjects.GCHandleToObject(temporary) ?? "(freed)"));

        // CreateGC takes the existing handle kept and returns a separate int handle, which
        // GetObjectGC turns back into a long handle.
        int strong = bridge.GCHandles.CreateGC(kept);
        int weak = CreateWeakToGarbage(bridge.GCHandles);
        GC.Collect();
        // The weak handle's object had no other reference before the collection, so the ?? covers
        // a null result.
        Console.WriteLine("GC handles: strong " + strong + " holds " + GCHandledObjects.GCHandleToObject(bridge.GCHandles.GetObjectGC(strong)) + ", weak " + weak + " holds " + (bridge.GCHandles.GetObject(weak) ?? "(collected)"));
        // Both int handles are released once read.
        bridge.GCHandles.Release(strong);
        bridge.GCHandles.Release(weak);

        long intType = GCHandledObjects.ObjectToGCHandle(typeof(int));
        // The element type is passed as a handle to a Type object, and the result is a handle to
        // the new array.
        long numbers = bridge.ObjectInstantiation.CreateArray(intType, 3);
        // Array values also go in as handles, here to a boxed 42.
        bridge.ArrayTools.SetArrayValue(numbers, 1, GCHandledObjects.ObjectToGCHandle(42));
        Console.WriteLine("int[" + bridge.ArrayTools.GetArrayLength(numbers) + "]: [1] = " + GCHandledObjects.GCHandleToObject(bridge.ArrayTools.GetArrayValue(numbers, 1)) + ", data at 0x" + bridge.ArrayTools.GetArrayPointerToElement(numbers).ToString("x"));
        long words = bridge.ObjectInstantiation.CreateArray(GCHandledObjects.ObjectToGCHandle(typeof(string)), 2);
        // String elements use the string overload, which takes the value itself rather than a
        // handle.
        bridge.ArrayTools.SetArrayStringValue(words, 0, "word");
        Console.WriteLine("string[2]: [0] = " + bridge.ArrayTools.GetArrayStringValue(words, 0) + ", data at 0x" + bridge.ArrayTools.GetArrayPointerToElement(words).ToString("x"));
        // The handle returned for the 3D array resolves to a pinned-array wrapper rather than to a
        // plain array.
        var grid = (BridgeInterface.IScriptingPinnedArray)GCHandledObjects.GCHandleToObject(bridge.ObjectInstantiation.CreateArray3D(intType, 2, 3, 4));
        Console.WriteLine("3D array of " + grid.Length + " at 0x" + grid.Ptr.ToString("x"));
        // Unlike CreateArray, this returns the wrapper directly, not a handle.
        var pinned = bridge.CreateArrayFromNativeArray(new object[] { "first", 2 });
        Console.WriteLine("Pinned array from native: " + pinned.Length + " values, [0] = " + pinned.GetValue(0) + ", Ptr " + pinned.Ptr);

        var texture = new UnityEngine.Texture();
        long textureHandle = GCHandledObjects.ObjectToGCHandle(texture);
        // The instance ID is set through the object overload and the cached pointer through the
        // handle overload; the next print reads each back through the other overload family.
        bridge.UnityEngineObjectTools.ScriptingObjectSetReferenceDataInstanceID(texture, 7);
        bridge.UnityEngineObjectTools.ScriptingObjectSetReferenceDataCachedPtrGC(textureHandle, 99);
        Console.WriteLine("Engine object: instance ID " + bridge.UnityEngineObjectTools.ScriptingObjectGetReferenceDataInstanceIDGC(textureHandle) + ", cached pointer " + bridge.UnityEngineObjectTools.ScriptingObjectGetReferenceDataCachedPtr(texture));

        // Each slot is a long wide enough to hold the pointer written through its address; the
        // three slots receive pointers to UTF-8 strings for the assembly, namespace and type name,
        // decoded below with PtrToStringUTF8.
        long* slots = stackalloc long[3];
        // The bool result is not checked.
        bridge.TypeInformation.GetUnityTypeFromObject(textureHandle, (long)&slots[0], (long)&slots[1], (long)&slots[2]);
        Console.WriteLine("Type of the texture: " + Marshal.PtrToStringUTF8((IntPtr)slots[0]) + ", " + Marshal.PtrToStringUTF8((IntPtr)slots[1]) + ", " + Marshal.PtrToStringUTF8((IntPtr)slots[2]));
        var cast = (BridgeInterface.IScriptingPinnedArray)GCHandledObjects.GCHandleToObject(bridge.TypeInformation.CastObjectToArray(GCHandledObjects.ObjectToGCHandle(new[] { 1.5, 2.5 })));
        Console.WriteLine("double[] as array wrapper: " + cast.Length + " values at 0x" + cast.Ptr.ToString("x"));

        // In the object overload the image arrives as an object, null when unset; in the GC
        // overload it arrives as a handle.
        utils.ScriptingGUIContentToTempNative(new UnityEngine.GUIContent { tooltip = "tip" }, (text, tooltip, image) => Console.WriteLine("GUI content: " + text + ", " + tooltip + ", " + (image ?? "no image")));
        utils.ScriptingGUIContentToTempNativeGC(GCHandledObjects.ObjectToGCHandle(new UnityEngine.GUIContent { text = "Play", image = texture }), (text, tooltip, image) => Console.WriteLine("GUI content (GC): " + text + ", " + (tooltip ?? "no tooltip") + ", image handle " + image));

        // Setup registers the HostStream callbacks first, so the writes below land in its buffer.
        HostStream.Setup(bridge);
        var target = new UnityEngine.Texture { m_InstanceID = 5 };
        // Entry 5 lets ReadPPtr resolve the ID written for target; entry 6 is what
        // HostStream.Remap returns for old ID 5.
        HostStream.objectsById[5] = target;
        HostStream.objectsById[6] = new UnityEngine.Texture { m_InstanceID = 6 };
        var matrix = new UnityEngine.Matrix4x4 { m00 = 1, m01 = 2, m33 = 3 };
        var style = new UnityEngine.GUIStyle();
        var writer = UnityEngine.Serialization.SerializedStateWriter.Instance;
        // The reads further down must follow exactly this order, because the reader walks one
        // shared buffer from the start.
        writer.WriteInt32(42); writer.WriteSingle(0.5f); writer.WriteBoolean(true); writer.WriteString("saved text"); writer.WriteArrayOfByte(new byte[] { 1, 2, 3 });
        writer.WriteMatrix4x4(ref matrix); writer.WriteColor32(new UnityEngine.Color32(10, 20, 30, 255)); writer.WriteUnityEngineObject(target); writer.WriteGUIStyle(style);
        Console.WriteLine("Serialized through the host (GUIStyle " + style.m_Ptr + "):");
        // Rewind resets the position only, so the reads start at the first byte written.
        HostStream.Rewind();
        var reader = UnityEngine.Serialization.SerializedStateReader.Instance;
        Console.WriteLine("  read back: " + reader.ReadInt32() + ", " + reader.ReadSingle() + ", " + reader.ReadBoolean() + ", \"" + reader.ReadString() + "\", bytes " + string.Join(" ", reader.ReadArrayOfByte()));
        var readMatrix = reader.ReadMatrix4x4();
        var color = reader.ReadColor32();
        Console.WriteLine("  matrix m00 " + readMatrix.m00 + " m01 " + readMatrix.m01 + " m33 " + readMatrix.m33 + ", color " + color.r + "/" + color.g + "/" + color.b + "/" + color.a + ", object " + ((UnityEngine.Object)reader.ReadUnityEngineObject()).m_InstanceID);
        // When the remapper passes instance ID 5, HostStream.Remap returns the object under ID 6,
        // so 6 is printed.
        Console.WriteLine("  GUIStyle read as native struct " + ((UnityEngine.GUIStyle)reader.ReadGUIStyle()).m_Ptr + "; object 5 remaps to " + ((UnityEngine.Object)UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(target)).m_InstanceID);

        var marshalling = bridge.Marshalling;
        // Only the tree prototype callback is set; every other slot is null.
        marshalling.SetupMarshalCallbacks(null, null, null, null, (prefab, bendFactor) => Console.WriteLine("Tree prototype to native: prefab handle " + prefab + ", bend factor " + bendFactor), null, null, null, null);
        marshalling.MarshallManagedMonoTreePrototype(GCHandledObjects.ObjectToGCHandle(new UnityEngine.TreePrototype { m_Prefab = new UnityEngine.GameObject(), m_BendFactor = 0.3f }));
        var request = new UnityEngine.ResourceRequest();
        // Native pointer 77, the path and a handle to the Texture2D type are written into the
        // request passed as dest; the next line prints its fields.
        marshalling.MarshallNativeResourceRequestTo(77, "Textures/grass", GCHandledObjects.ObjectToGCHandle(typeof(UnityEngine.Texture2D)), GCHandledObjects.ObjectToGCHandle(request));
        Console.WriteLine("Resource request from native: m_Ptr " + request.m_Ptr + ", path " + request.m_Path + ", type " + request.m_Type.Name + "; first field read back " + marshalling.MarshalFirstFieldIntoNativePtr(request));

        var bindings = new List<UnityEngine.Internal.Types.TypeInfoBase>();
        // Every subclass of TypeInfoBase in that assembly is created through its parameterless
        // constructor; a subclass without one would make Activator.CreateInstance throw.
        foreach (var type in typeof(UnityEngine.Internal.Types.TaskTypeBinding).Assembly.GetTypes())
            if (type.IsSubclassOf(typeof(UnityEngine.Internal.Types.TypeInfoBase)))
                bindings.Add((UnityEngine.Internal.Types.TypeInfoBase)Activator.CreateInstance(type));
        int filled = 0;
        // Counts nonzero 4-byte words in NativeHeap; a hit skips the next word as well, so a
        // nonzero word at offset 0 moves the next check to offset 8.
        for (int offset = 0; offset < UnityEngine.Internal.Types.NativeHeap.Size; offset += 4)
            if (*(int*)(UnityEngine.Internal.Types.NativeHeap.data + offset) != 0) { filled++; offset += 4; }
        Console.WriteLine(bindings.Count + " type bindings filled " + filled + " callback slots; the Task binding's system type is " + new UnityEngine.Internal.Types.TaskTypeBinding().GetSystemType());

        var detector = new UnityEngine.GameObject().AddComponent<FingerUpDetector>();
        detector.OnFingerUp += e => Console.WriteLine("OnFingerUp: " + e.Name + " for finger " + e.Finger.Index + ", held " + ((FingerUpEvent)e).TimeHeldDown + " s");
        var finger = FingerGestures.Fingers[0];
        // Time.time is set before each finger.Update because a press takes its StarTime from it:
        // down at 10 s, up at 10.75 s, so 0.75 s of clock time pass between them.
        UnityEngine.Time.time = 10f;
        finger.Update(true);
        // Each detector.Update runs ProcessFinger for all five fingers, though only finger 0
        // changes.
        detector.Update();
        UnityEngine.Time.time = 10.75f;
        finger.Update(false);
        detector.Update();

        var tap = new TapRecognizer();
        tap.StateChanged += g => Console.WriteLine("Tap recognizer saw state " + g.State);
        tap.OnGesture += g => Console.WriteLine("Tap raised at " + g.State);
        long tapHandle = GCHandledObjects.ObjectToGCHandle(tap);
        // Each pass wraps a new TapGesture in a handle and passes the recognizer's handle and the
        // address of the gesture handle, in the form a native caller would use.
        foreach (var state in new[] { GestureRecognitionState.Started, GestureRecognitionState.Ended })
        {
            long gesture = GCHandledObjects.ObjectToGCHandle(new TapGesture { State = state });
            DiscreteGestureRecognizer<TapGesture>.InvokeTapStateChanged(tapHandle, &gesture);
        }

        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Windows.Storage.ApplicationData.Current.LocalFolder.Path, "Saves"));
        // The writer sits in its own using block, so it is disposed, which flushes and closes the
        // file, before the reader opens it.
        using (var writerStream = new System.IO.StreamWriter(WinRTLegacy.UnityFileStreams.OpenFileForWriting("ms-appdata:///local/Saves/Slot1.txt")))
            writerStream.Write("level=3; score=1200");
        using (var readerStream = new System.IO.StreamReader(WinRTLegacy.UnityFileStreams.OpenFileForReading(new Uri("ms-appdata:///local/Saves/Slot1.txt"))))
            Console.WriteLine("Read back from ms-appdata:///local/Saves/Slot1.txt: " + readerStream.ReadToEnd());

        // Nineteen pointer slots, zeroed so any slot InitializeFunctionTable leaves unset reads as
        // null.
        var table = (IntPtr*)NativeMemory.AllocZeroed(19 * (nuint)sizeof(IntPtr));
        bridge.MethodTools.InitializeFunctionTable((long)table);
        Console.WriteLine("Function table filled: InvokeMethod in slot 4 at 0x" + table[4].ToString("x"));
        // Slot 4 is called as an unmanaged function taking a target handle, a pointer to argument
        // handles and a method pointer, and returning a long.
        var invokeMethod = (delegate* unmanaged<long, long*, IntPtr, long>)table[4];
        long endedTap = GCHandledObjects.ObjectToGCHandle(new TapGesture { State = GestureRecognitionState.Ended });
        // The tap entry point goes in as a managed function pointer cast to IntPtr, with the
        // recognizer's handle and the address of one gesture handle.
        Console.WriteLine("InvokeMethod through the table with the tap entry point returned " + invokeMethod(tapHandle, &endedTap, (IntPtr)(delegate*<long, long*, long>)&DiscreteGestureRecognizer<TapGesture>.InvokeTapStateChanged));
        // The method pointer here is read from a fixed offset in NativeHeap, called with handle 0
        // and no arguments.
        Console.WriteLine("InvokeMethod through the table with the Task binding's first callback returned " + invokeMethod(0, null, *(IntPtr*)(UnityEngine.Internal.Types.NativeHeap.data + 267228)));
        // After Free the table's memory is gone, and the function pointers read from it are not
        // used again.
        NativeMemory.Free(table);

        // CompareObjects gets two different handles to the same object: kept and a fresh handle
        // made from the object that kept resolves to.
        Console.WriteLine("Same object: " + utils.CompareObjects(kept, GCHandledObjects.ObjectToGCHandle(GCHandledObjects.GCHandleToObject(kept))) + ", GC generations 0-" + utils.GCMaxGeneration() + ", " + utils.GCGetTotalMemory(false) + " bytes in use");
    }
}
