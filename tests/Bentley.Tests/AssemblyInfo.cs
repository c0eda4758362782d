using Xunit;

// The schema manager, its locaters and the locater caches are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
