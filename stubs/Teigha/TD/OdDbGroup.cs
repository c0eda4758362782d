// Stand-in for Teigha.TD.OdDbGroup of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;

namespace Teigha.TD {

public class OdDbGroup : OdDbObject {
  public OdDbGroup(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  public void append(OdDbObjectId id) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
