// Stand-in for Teigha.Core.Helpers of the other vendor's .NET wrapper (not available here): plain managed
// code written from what the Teigha parts call; it makes no native calls.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Teigha.Core {

  public static class Helpers {
    // Wraps a native pointer in a new instance of the given wrapper type through its (IntPtr, bool)
    // constructor. A null pointer gives no wrapper.
    public static IDisposable odrxCreateObjectInternalUniversal(Type type, IntPtr cPtr, bool memoryOwn) {
      if (cPtr == IntPtr.Zero)
        return null;
      try {
        return (IDisposable)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { cPtr, memoryOwn }, null);
      }
      catch (TargetInvocationException e) when (e.InnerException != null) {
        throw e.InnerException;
      }
    }

    public static T odCreateObjectInternal<T>(Type type, IntPtr cPtr, bool memoryOwn) where T : class {
      return (T)(object)odrxCreateObjectInternalUniversal(type, cPtr, memoryOwn);
    }

    // The wrapper type of a native object is found from its native class, which only the native kernel
    // can tell; without it only a null pointer can be wrapped (as no object).
    public static OdRxObject odrxCreateObjectInternal(IntPtr cPtr, bool memoryOwn) {
      if (cPtr == IntPtr.Zero)
        return null;
      throw new NotSupportedException("The native kernel is not present in this stand-in.");
    }

    public static OdRxObject odrxCreateObjectInternal(IntPtr cPtr) {
      return odrxCreateObjectInternal(cPtr, false);
    }

    // The marshalled blocks this stand-in builds and reads carry their element count first (an Int32),
    // then the elements; a block is allocated with AllocCoTaskMem and the caller frees it with
    // FreeCoTaskMem.
    public static IntPtr MarshalbyteFixedArray(byte[] data) {
      IntPtr ptr = Alloc(data.Length, 1);
      Marshal.Copy(data, 0, ptr + 4, data.Length);
      return ptr;
    }

    public static IntPtr MarshaldoubleFixedArray(double[] data) {
      IntPtr ptr = Alloc(data.Length, 8);
      Marshal.Copy(data, 0, ptr + 4, data.Length);
      return ptr;
    }

    public static IntPtr MarshalInt32FixedArray(int[] data) {
      IntPtr ptr = Alloc(data.Length, 4);
      Marshal.Copy(data, 0, ptr + 4, data.Length);
      return ptr;
    }

    // A point is three doubles (x, y, z); each is copied from the native point the wrapper holds.
    public static IntPtr MarshalPoint3dArray(OdGePoint3d[] points) {
      IntPtr ptr = Alloc(points.Length, 24);
      double[] xyz = new double[3];
      for (int i = 0; i < points.Length; i++) {
        IntPtr src = OdGePoint3d.getCPtr(points[i]).Handle;
        if (src == IntPtr.Zero) {
          Marshal.FreeCoTaskMem(ptr);
          throw new ArgumentException("Point " + i + " holds no native point.", "points");
        }
        Marshal.Copy(src, xyz, 0, 3);
        Marshal.Copy(xyz, 0, ptr + 4 + i * 24, 3);
      }
      return ptr;
    }

    public static IntPtr MarshalUInt32FixedArray(uint[] data) {
      IntPtr ptr = Alloc(data.Length, 4);
      for (int i = 0; i < data.Length; i++)
        Marshal.WriteInt32(ptr + 4 + i * 4, unchecked((int)data[i]));
      return ptr;
    }

    // A 2d point is two doubles (x, y); each is copied from the native point the wrapper holds.
    public static IntPtr MarshalPoint2dArray(OdGePoint2d[] points) {
      IntPtr ptr = Alloc(points.Length, 16);
      double[] xy = new double[2];
      for (int i = 0; i < points.Length; i++) {
        IntPtr src = OdGePoint2d.getCPtr(points[i]).Handle;
        if (src == IntPtr.Zero) {
          Marshal.FreeCoTaskMem(ptr);
          throw new ArgumentException("Point " + i + " holds no native point.", "points");
        }
        Marshal.Copy(src, xy, 0, 2);
        Marshal.Copy(xy, 0, ptr + 4 + i * 16, 2);
      }
      return ptr;
    }

    public static byte[] UnMarshalbyteFixedArray(IntPtr ptr) {
      if (ptr == IntPtr.Zero)
        return null;
      byte[] data = new byte[Marshal.ReadInt32(ptr)];
      Marshal.Copy(ptr + 4, data, 0, data.Length);
      return data;
    }

    public static uint[] UnMarshalPalette(IntPtr ptr) {
      if (ptr == IntPtr.Zero)
        return null;
      int[] data = new int[Marshal.ReadInt32(ptr)];
      Marshal.Copy(ptr + 4, data, 0, data.Length);
      uint[] palette = new uint[data.Length];
      for (int i = 0; i < data.Length; i++)
        palette[i] = unchecked((uint)data[i]);
      return palette;
    }

    private static IntPtr Alloc(int count, int elementSize) {
      IntPtr ptr = Marshal.AllocCoTaskMem(4 + count * elementSize);
      Marshal.WriteInt32(ptr, count);
      return ptr;
    }
  
    // The native kernel is never started here, so there is nothing to shut down.
    public static void odUninit() {
    }
}
}
