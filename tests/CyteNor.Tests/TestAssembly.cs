using Xunit;

// The parts share static state (the application, cultures, WinForms): the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
