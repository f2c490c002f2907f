using System.Threading;

namespace CsharpLibrary.Concurrent
{
    /// <summary>Thread-safe int counter. Starts at 0.</summary>
    public class AtomicInteger
    {
        private int _value;

        public int IncrementAndGet()
        {
            return Interlocked.Increment(ref _value);
        }
    }
}
