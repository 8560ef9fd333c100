using Xunit;

// The window tests share one registry, one log and one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
