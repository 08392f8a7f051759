using Xunit;

// Windows Forms windows and the registry are shared by the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
