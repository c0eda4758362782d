// Stand-in for Teigha.TD.Poly3dType of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public enum Poly3dType {
  k3dSimplePoly,
  kSimplePoly,
}
}
