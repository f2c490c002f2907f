using System;

namespace PWLib.Catalogs
{
    /// <summary>The event the main window listens to for a picked target; nothing in the program raises it, so it keeps no listeners.</summary>
    public static class TargetManager
    {
        public static event Action<object> SelectedTargetChanged { add { } remove { } }
    }
}
