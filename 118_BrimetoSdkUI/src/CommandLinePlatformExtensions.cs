/*
 * Turns the platform's waiting-for-input flag into a stream that emits the current command line's
 * control each time waiting starts.
 */
using System;
using System.Reactive.Linq;

namespace Brimeto.Sdk.UI;

public static class CommandLinePlatformExtensions
{
  public static IObservable<ICommandLineControl<ICustomControl>> GetCommandLineControlObservable(this ICommandLineCommandPlatform platform)
  {
    return platform.IsWaitingForUserInputObservable.DistinctUntilChanged().Where(x => x).Select(x => platform.CurrentCommandLine.Control);
  }
}
