#region

using System.Threading;

#endregion

namespace ASCOM.SELMENEX ;

/// <summary>
/// Thread-safe bool: every read and write of _value goes through the same private lock, so readers
/// always see the latest value set by any thread. Starts false.
/// </summary>
internal class AtomicBool {
    private readonly object _lock = new();
    private bool _value = false;

    public bool Value {
        get {
            var lockWasTaken = false;
            object theLock   = _lock;
            try {
                // The ref overload sets lockWasTaken only once the lock is held, so finally
                // releases it only if it was actually acquired.
                Monitor.Enter(theLock, ref lockWasTaken);
                return _value;
            }
            finally {
                if( lockWasTaken )
                    Monitor.Exit(theLock);
            }
        }
        set {
            var lockWasTaken = false;
            object theLock   = _lock;
            try {
                Monitor.Enter(theLock, ref lockWasTaken);
                _value = value;
            }
            finally {
                if( lockWasTaken )
                    Monitor.Exit(theLock);
            }
        }
    }
}
