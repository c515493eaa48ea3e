// The add-in keeps process-wide state (its instance, the GUI manager, the bound application): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
