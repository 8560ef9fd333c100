// The tests share the program's settings (registry) and database tables, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
