// Stand-in for Teigha.Core.RxSystemServicesImpl of the other vendor's .NET wrapper (not available here): plain
// managed code written from what the Teigha parts call; it makes no native calls.
using System;

namespace Teigha.Core {

public class RxSystemServicesImpl {
  public RxSystemServicesImpl() {
  }
}
}
