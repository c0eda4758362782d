using Xunit;

// Mono's registry shares one cache of open keys across threads: a key one test closes can be
// dropped while another test reads it, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
