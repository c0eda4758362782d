// The host runner's office is one for the process: the test classes that start the runner run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
