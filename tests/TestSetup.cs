using Xunit;

// The tests share static state (settings files, the configuration system, data access), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
