using System.Diagnostics;

namespace PWLib
{
    public static class TraceUtil
    {
        private static readonly Stopwatch Benchmark = Stopwatch.StartNew();

        /// <summary>Traces the message with the time since the previous reset, and starts timing again.</summary>
        public static void ResetBenchmark(string message)
        {
            Trace.WriteLine(message + " (" + Benchmark.ElapsedMilliseconds + " ms since the last benchmark)");
            Benchmark.Restart();
        }
    }
}
