using Xunit;

// The host keeps static state (its settings), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
