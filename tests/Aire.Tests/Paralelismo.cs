// The program keeps its catalogues, caches, session and working folder in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
