// Stand-in for Teigha.Core.DelegateHolder of the other vendor's .NET wrapper (not available here): plain
// managed code written from what the Teigha parts call. It keeps the delegates handed to native code
// reachable, so the garbage collector does not free them while native code may still call them.
using System;
using System.Collections.Generic;

namespace Teigha.Core {

  public static class DelegateHolder {
    private static readonly List<Delegate> delegates = new List<Delegate>();

    public static void Add(Delegate d) {
      lock (delegates)
        delegates.Add(d);
    }
  }
}
