using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PWLib.Astro;
using PWLib.Catalogs;

namespace SYNORO.Controls
{
    /// <summary>
    /// The area of the main window in which MountAlignmentHelper runs an alignment, one step at a
    /// time: a title, a view, up to two buttons, and hooks for periodic checks and chart clicks.
    /// </summary>
    public interface IAlignmentView
    {
        /// <summary>Clears the title, view, buttons, hooks and suggested targets of the last step.</summary>
        void Reset();

        void SetTitle(string title);

        void SetView(Control c);

        void SetView(string message);

        void SetLeftButton(string text, Action action);

        void SetRightButton(string text, Action action);

        /// <summary>Shows the slew controls, at the slower rate when useSlowSpeeds is set.</summary>
        void SetSlewControlValid(bool useSlowSpeeds);

        /// <summary>Runs handler periodically until Reset or another handler (null stops it).</summary>
        void SetPeriodicEventHandler(Action handler);

        /// <summary>Calls handler with the name and J2000 position of each target clicked on the chart.</summary>
        void SetTargetSelectedListener(Action<string, RaDec> handler);

        void ShowSuggestTarget(List<SkyObject> targets);

        void ForceUpdateAlignmentInfo();
    }
}
