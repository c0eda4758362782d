using System;

namespace Brimeto.Sdk.UI.Testing
{
  /// <summary>
  /// Only holds the loaded and unloaded callbacks. Tests must invoke them to simulate the events.
  /// </summary>
  public class LoadedAndUnloadedFake : IHandleLoadedAndUnloaded
  {
    public Action LoadedAction { get; set; }

    public Action UnloadedAction { get; set; }
  }
}
