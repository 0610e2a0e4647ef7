// Windows Forms under Mono wants its controls made one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
