using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PWI4Core;
using PWLib.UserControls;

namespace SYNORO.Controls
{
    /// <summary>
    /// The keyboard controls of the mount, shared by every SelmenexHotKeyForm: while enabled, an
    /// arrow key slews the mount at SlewRate for as long as it is held, the digits 1 to 9 set the
    /// rate and + / - raise or lower it.
    /// </summary>
    public static class SelmenexHotKeys
    {
        private const int MinRate = 1;
        private const int MaxRate = 9;

        private static readonly Dictionary<Keys, DirectionButton> _slewKeys = new Dictionary<Keys, DirectionButton>
        {
            { Keys.Up, DirectionButton.Up },
            { Keys.Down, DirectionButton.Down },
            { Keys.Left, DirectionButton.Left },
            { Keys.Right, DirectionButton.Right }
        };

        private static readonly HashSet<Keys> _heldKeys = new HashSet<Keys>();
        private static bool _enabled;

        /// <summary>The rate (1 to 9) at which the slew keys move the mount.</summary>
        public static int SlewRate { get; set; } = MaxRate;

        /// <summary>Turns the hot keys on or off; turning them off stops any slew a held key began.</summary>
        public static void SetEnabled(bool enabled)
        {
            _enabled = enabled;
            if (!enabled)
                ReleaseAll();
        }

        public static HotKeyList GetHotKeys()
        {
            var hotKeys = new HotKeyList();
            foreach (var slewKey in _slewKeys)
                hotKeys.Add(slewKey.Key + " arrow", "Slew " + slewKey.Value.ToString().ToLower() + " while held");
            hotKeys.Add(MinRate + " - " + MaxRate, "Set the slew rate");
            hotKeys.Add("+ / -", "Raise / lower the slew rate");
            return hotKeys;
        }

        /// <summary>Handles a key press; returns whether it was a hot key.</summary>
        internal static bool KeyDown(Keys key)
        {
            if (!_enabled)
                return false;
            if (_slewKeys.TryGetValue(key, out DirectionButton direction))
            {
                // A held key repeats its key-down: only the first one starts the slew.
                if (_heldKeys.Add(key))
                    SELMENEX.Mount.ManualSlewMount(direction, SlewRate);
                return true;
            }
            int rate;
            if (key >= Keys.D1 && key <= Keys.D9)
                rate = key - Keys.D0;
            else if (key >= Keys.NumPad1 && key <= Keys.NumPad9)
                rate = key - Keys.NumPad0;
            else if (key == Keys.Add || (key & ~Keys.Shift) == Keys.Oemplus)
                rate = SlewRate + 1;
            else if (key == Keys.Subtract || key == Keys.OemMinus)
                rate = SlewRate - 1;
            else
                return false;
            SlewRate = Math.Max(MinRate, Math.Min(MaxRate, rate));
            return true;
        }

        /// <summary>Handles a key release: a held slew key stops its slew.</summary>
        internal static bool KeyUp(Keys key)
        {
            if (!_heldKeys.Remove(key))
                return false;
            SELMENEX.Mount.ManualSlewMount(_slewKeys[key], 0);
            return true;
        }

        /// <summary>Stops the slews of all held keys, e.g. when the window loses the keyboard.</summary>
        internal static void ReleaseAll()
        {
            foreach (Keys key in new List<Keys>(_heldKeys))
                KeyUp(key);
        }
    }
}
