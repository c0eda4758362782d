// The C++ runtime routines that the mixed-mode wrappers compiled in: operator new and the sized operator
// delete, the large-block allocator of the containers and their failure throws. Blocks for native records
// come from the process heap and go back to it; a size too large for its element count throws.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static void* AllocateMemory(ulong size)
    {
        return (void*)Marshal.AllocHGlobal(new IntPtr((long)size));
    }

    internal static void delete(void* block, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static void* AllocateLargeBlock(ulong size)
    {
        return AllocateMemory(size);
    }

    /// <summary>
    /// The large-block path under its other name; its callers use it exactly as AllocateLargeBlock.
    /// </summary>
    internal static void* uig(ulong size)
    {
        return AllocateLargeBlock(size);
    }

    internal static void FreeMemory(ulong block)
    {
        Marshal.FreeHGlobal(new IntPtr((long)block));
    }

    internal static void ThrowBadArrayLength()
    {
        throw new OutOfMemoryException("bad array new length");
    }

    /// <summary>
    /// The array-length throw under its other name; its callers use it exactly as ThrowBadArrayLength.
    /// </summary>
    internal static void uif()
    {
        ThrowBadArrayLength();
    }

    internal static void ThrowCapacityTooLarge()
    {
        throw new ArgumentOutOfRangeException("capacity", "capacity too large");
    }
}
