// Stand-in for Teigha.TD.TD_Db of the other vendor's .NET wrapper (not available here): starting and
// stopping the drawing library. It starts only once activated, which the stand-in never is
// ("not licensed").
using System;

namespace Teigha.TD {

public static class TD_Db {
  public static void odInitialize(Teigha.Core.RxSystemServicesImpl systemServices) {
    if (!Teigha.Core.Globals.IsActivated)
      throw new Teigha.Core.OdError("The drawing library is not activated (not licensed).");
  }

  public static void odUninitialize() {
  }
}
}
