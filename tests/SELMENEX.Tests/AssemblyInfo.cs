using Xunit;

// The drivers call the server at the fixed address localhost:5555, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A stuck test ends the run with what it shows, rather than holding CI to its limit.
[assembly: SELMENEX.Tests.StuckTestWatch]
