/*
 * Checks that creating the Task, Version and extended Task bindings stores callback pointers into
 * NativeHeap.data at fixed byte offsets. It also checks that each binding reports the expected
 * System type. Slot reads one pointer-sized value at a byte offset.
 */
using System;
using UnityEngine.Internal.Types;
using Xunit;

public unsafe class TypeBindingTests
{
    static IntPtr Slot(int offset) { return *(IntPtr*)(NativeHeap.data + offset); }

    [Fact]
    public void ConstructorsPutTheirCallbacksAtTheirOffsets()
    {
        new TaskTypeBinding();
        new VersionTypeBinding();
        new TaskExtendedTypeBinding();
        Assert.Equal((IntPtr)(delegate*<long, long*, long>)&NativeCallbacks.hov, Slot(267228));
        Assert.Equal((IntPtr)(delegate*<long, long*, long>)&NativeCallbacks.hsl, Slot(269860));
        Assert.Equal((IntPtr)(delegate*<long, long*, long>)&NativeCallbacks.hwo, Slot(272856));
        // The stored pointer must be callable; with a zero handle and null arguments it returns
        // −1.
        Assert.Equal(-1, ((delegate*<long, long*, long>)Slot(272856))(0, null));
    }

    [Fact]
    public void BindingsGiveTheirSystemTypes()
    {
        Assert.Equal(typeof(System.Threading.Tasks.Task), new TaskTypeBinding().GetSystemType());
        Assert.Equal(typeof(System.Threading.Tasks.Task), new TaskExtendedTypeBinding().GetSystemType());
        Assert.Equal(typeof(Version), new VersionTypeBinding().GetSystemType());
        Assert.Equal(typeof(Version), new VersionDescriptorTypeBinding().GetSystemType());
        Assert.Equal(typeof(void), new VoidTypeBinding().GetSystemType());
    }
}
