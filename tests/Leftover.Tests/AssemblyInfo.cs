using Xunit;

// The host keeps static state (loaded snap-ins listen to every new project), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
