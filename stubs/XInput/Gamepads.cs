// Stand-in for the gamepad library (XInput game controllers, user indexes 0 to 3): a device that
// cannot be had here. No pad is attached until Gamepads.Attach adds one; its state is whatever
// the caller sets.
using System;
using System.Collections.Generic;

namespace XInput
{
    [Flags]
    public enum GamepadButtons
    {
        None = 0,
        DPadUp = 0x0001,
        DPadDown = 0x0002,
        DPadLeft = 0x0004,
        DPadRight = 0x0008,
        Start = 0x0010,
        Back = 0x0020,
        LeftThumb = 0x0040,
        RightThumb = 0x0080,
        LeftShoulder = 0x0100,
        RightShoulder = 0x0200,
        A = 0x1000,
        B = 0x2000,
        X = 0x4000,
        Y = 0x8000
    }

    /// <summary>One attached pad and its current state.</summary>
    public class Gamepad
    {
        public Gamepad(int userIndex)
        {
            UserIndex = userIndex;
        }

        public int UserIndex { get; }

        public GamepadButtons Buttons { get; set; }

        public short LeftThumbX { get; set; }

        public short LeftThumbY { get; set; }

        public short RightThumbX { get; set; }

        public short RightThumbY { get; set; }
    }

    public static class Gamepads
    {
        private static readonly Dictionary<int, Gamepad> _attached = new Dictionary<int, Gamepad>();

        /// <summary>Plugs a pad in at the user index and returns it.</summary>
        public static Gamepad Attach(int userIndex)
        {
            lock (_attached)
            {
                return _attached[userIndex] = new Gamepad(userIndex);
            }
        }

        /// <summary>False when no pad is attached at the user index.</summary>
        public static bool GetGamepadByXInputIndex(int userIndex, out Gamepad gamepad)
        {
            lock (_attached)
            {
                return _attached.TryGetValue(userIndex, out gamepad);
            }
        }
    }
}
