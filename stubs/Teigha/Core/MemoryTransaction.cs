// Stand-in for Teigha.Core.MemoryTransaction of the other vendor's .NET wrapper (not available here): plain
// managed code written from what the Teigha parts call. A transaction holds the owning wrappers handed to
// it and disposes them, last added first, when it ends.
using System;
using System.Collections.Generic;

namespace Teigha.Core {

  public class MemoryTransaction : IDisposable {
    private readonly List<IDisposable> objects = new List<IDisposable>();

    public void AddObject(IDisposable obj) {
      if (obj != null)
        objects.Add(obj);
    }

    public void Dispose() {
      for (int i = objects.Count - 1; i >= 0; i--)
        objects[i].Dispose();
      objects.Clear();
    }
  }
}
