using System;

namespace PWLib.Catalogs
{
    /// <summary>Holds the target the user picked last and tells listeners when it changes.</summary>
    public static class TargetManager
    {
        private static object _selectedTarget;

        public static event Action<object> SelectedTargetChanged;

        /// <summary>The picked target (e.g. a SkyObject), or null; setting another one raises SelectedTargetChanged.</summary>
        public static object SelectedTarget
        {
            get => _selectedTarget;
            set
            {
                if (Equals(_selectedTarget, value))
                    return;
                _selectedTarget = value;
                SelectedTargetChanged?.Invoke(value);
            }
        }
    }
}
