// Stand-in for Teigha.Core.Globals of the other vendor's .NET wrapper (not available here): the library's
// activation. The stand-in holds no activation key, so no user info and signature activate it: the
// drawing library refuses to start ("not licensed").
using System;

namespace Teigha.Core {

public static class Globals {
  private static bool activated;

  public static bool IsActivated { get { return activated; } }

  public static void odActivate(string userInfo, string userSignature) {
    // No key is held here to check the pair against; activation always fails.
    activated = false;
  }
}
}
