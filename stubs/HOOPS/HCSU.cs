// Stands in for the graphics engine's managed helper HCSU: the error-handler delegates and the table that
// keeps each managed handler's native-facing callback alive and maps the two both ways.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

public static class HCSU {
  /// <summary>An error handler as managed code writes it.</summary>
  public delegate void ErrorFunc(int category, int specific, int severity, string message);

  /// <summary>The callback handed to the native library for an ErrorFunc.</summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void CppErrorFunc(int category, int specific, int severity, [MarshalAs(UnmanagedType.LPStr)] string message);

  public static class ErrorHandlerWrapper {
    private static readonly object gate = new object();
    private static readonly Dictionary<ErrorFunc, CppErrorFunc> toNative = new Dictionary<ErrorFunc, CppErrorFunc>();

    public static void Lock() {
      Monitor.Enter(gate);
    }

    public static void Unlock() {
      Monitor.Exit(gate);
    }

    /// <summary>
    /// The callback for func; with create, one is made and kept when func has none yet, otherwise null
    /// comes back for an unknown func.
    /// </summary>
    public static CppErrorFunc GetCppErrorFunc(ErrorFunc func, bool create) {
      if (func == null) return null;
      CppErrorFunc cpp;
      if (!toNative.TryGetValue(func, out cpp) && create) {
        cpp = (category, specific, severity, message) => func(category, specific, severity, message);
        toNative.Add(func, cpp);
      }
      return cpp;
    }

    /// <summary>The managed handler behind a callback, or null when it was not made here.</summary>
    public static ErrorFunc GetErrorFunc(CppErrorFunc cpp) {
      if (cpp == null) return null;
      foreach (var pair in toNative) {
        if (pair.Value == cpp || (pair.Value.Target == cpp.Target && pair.Value.Method == cpp.Method)) return pair.Key;
      }
      return null;
    }

    public static void Remove(ErrorFunc func) {
      if (func != null) toNative.Remove(func);
    }
  }
}
