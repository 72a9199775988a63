// The engine's stand-in and the game keep their state in static fields: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
