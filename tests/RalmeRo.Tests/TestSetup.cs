using Xunit;

// The parts' tests share loopback ports and board addresses: run them one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
