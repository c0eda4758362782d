// The CAD stand-in keeps the working database in static state: test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
