using Xunit;

// Synchronize keeps its sites and the editor's id in static fields: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
