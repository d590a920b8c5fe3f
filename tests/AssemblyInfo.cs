using Xunit;

// The program keeps static state (the pane manager, the project's events, the settings), as one
// program would; the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
