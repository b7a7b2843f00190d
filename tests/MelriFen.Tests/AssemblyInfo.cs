using Xunit;

// The core's container (Mvx.IoCProvider) and the settings it reads are process-wide: the collections
// that start the app take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
