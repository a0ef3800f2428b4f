using Xunit;

// The engine's scene and the game's singletons are process-wide, as on a device: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
