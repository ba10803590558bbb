using Xunit;

// The test collections run one after another: run side by side, Mono's type loading crashed the test host now and then.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
