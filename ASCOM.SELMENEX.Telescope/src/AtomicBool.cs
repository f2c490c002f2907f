/*
 * Holds one boolean shared between threads, and every read and write goes through the same lock.
 */
#region

using System.Threading;

#endregion

namespace ASCOM.SELMENEX ;

internal class AtomicBool {
    private readonly object _lock = new();
    /// <summary>
    /// Reads return false until the first set.
    /// </summary>
    private bool _value = false;

    public bool Value {
        get {
            lock( _lock ) {
                return _value;
            }
        }
        set {
            lock( _lock ) {
                _value = value;
            }
        }
    }
}
