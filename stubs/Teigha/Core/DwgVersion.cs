// Stand-in for Teigha.Core.DwgVersion of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public enum DwgVersion {
  kAC1009,
  kAC1012,
  kAC1014,
  kAC1015,
  kAC1018,
  kAC1021,
  kAC1024,
  kAC1027,
  kAC1032,
}
}
