using Xunit;

// The host runner keeps static state (the office, the global selection), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
