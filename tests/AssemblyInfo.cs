using Xunit;

// The game keeps its state in statics (the engine's player loop, Futile's stage, the behaviour's
// INSTANCE), as one running program does, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
