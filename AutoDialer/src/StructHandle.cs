using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

internal sealed class StructHandle<T> : SafeHandleZeroOrMinusOneIsInvalid where T : struct
{
    public StructHandle() : base(true)
    {
        handle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
    }

    public StructHandle(T value) : this()
    {
        Marshal.StructureToPtr(value, handle, true);
    }

    public T ToStructure()
    {
        return (T)Marshal.PtrToStructure(handle, typeof(T));
    }

    protected override bool ReleaseHandle()
    {
        if (IntPtr.Zero != handle)
        {
            Marshal.FreeHGlobal(handle);
            handle = IntPtr.Zero;
        }
        return true;
    }
}
