using Xunit;

// Every test starts the host runner, which creates the host's main window: WinForms under Mono wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
