using Xunit;

// The engine stand-in is one global scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
