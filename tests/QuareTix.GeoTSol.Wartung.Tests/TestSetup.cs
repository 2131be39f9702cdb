using Xunit;

// The forms under test share Mono's one WinForms message loop: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
