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

    // Copies the bytes into a new block of unmanaged memory; the caller frees it with FreeCoTaskMem.
    public static IntPtr MarshalbyteFixedArray(byte[] data) {
      IntPtr ptr = Marshal.AllocCoTaskMem(data.Length);
      Marshal.Copy(data, 0, ptr, data.Length);
      return ptr;
    }
  }
}
