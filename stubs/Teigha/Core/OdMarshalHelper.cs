// Stand-in for Teigha.Core.OdMarshalHelper of the other vendor's .NET wrapper (not available here): plain
// managed code written from what the Teigha parts call; it makes no native calls.
using System;
using System.Reflection;

namespace Teigha.Core {

  public static class OdMarshalHelper {
    // Wraps a pointer the native side passes into a callback. The native side keeps the object, so the
    // wrapper does not own it; a null pointer gives no wrapper.
    public static T PtrToObject<T>(IntPtr ptr) where T : class {
      if (ptr == IntPtr.Zero)
        return null;
      try {
        return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { ptr, false }, null);
      }
      catch (TargetInvocationException e) when (e.InnerException != null) {
        throw e.InnerException;
      }
    }
  }
}
