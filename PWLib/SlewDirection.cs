using System;

namespace PWLib
{
    /// <summary>
    /// Direction of a manual slew, as pressed on a direction pad: Up/Down move the secondary axis
    /// (Dec or Alt) and Left/Right the primary axis (RA or Az); a corner moves both. A slew at rate 0
    /// stops the axes the direction moves. Lives here, below both the forms and the mount service.
    /// </summary>
    [Flags]
    public enum SlewDirection
    {
        Up = 1,
        Down = 2,
        Left = 4,
        Right = 8,
        UpLeft = Up | Left,
        UpRight = Up | Right,
        DownLeft = Down | Left,
        DownRight = Down | Right
    }
}
