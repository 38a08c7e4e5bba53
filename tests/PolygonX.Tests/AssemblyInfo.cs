using Xunit;

// Windows Forms under Mono is not safe to drive from several threads at once: test classes run
// one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
