namespace Teigha.Arc {

using System;

partial class CyneNix {
  // Holds the exception the native side reports during a call, one per thread, until the wrapper that
  // made the call checks Pending and rethrows it with Retrieve.
  internal class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;

    public static bool Pending {
      get { return pendingException != null; }
    }

    public static void Set(Exception e) {
      pendingException = e;
    }

    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }
}

}
