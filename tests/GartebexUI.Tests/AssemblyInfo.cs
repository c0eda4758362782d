using Xunit;

// The host runner keeps static state (the office its commands are registered in), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
