using Xunit;

// The parts' tests drive WinForms windows, one display and Mono's libgdiplus: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
