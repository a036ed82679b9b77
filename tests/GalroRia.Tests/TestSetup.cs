using Xunit;

// The program keeps process-wide singletons (culture, configuration, documents) and WinForms state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
