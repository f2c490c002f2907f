// Stand-in for the ASCOM Platform's driver exceptions (no package serves the platform here).
// Only the exceptions and constructors that the SELMENEX drivers throw.
using System;

namespace ASCOM.Exceptions
{
    /// <summary>Error numbers that the exceptions below carry as their HResult.</summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// These small numbers are fixed here; the ASCOM Platform's ErrorCodes use HRESULT values
        /// in the 0x80040400 range, so HResult checks written against the real numbers will not
        /// match.
        /// </summary>
        public const int DriverBase = 1;
        public const int NotImplemented = 2;
        public const int InvalidValue = 3;
        public const int NotConnected = 4;
        public const int ActionNotImplemented = 5;
    }
}

namespace ASCOM
{
    using ASCOM.Exceptions;

    public class DriverException : Exception
    {
        public DriverException(string message) : this(message, ErrorCodes.DriverBase, null) { }

        public DriverException(string message, int number, Exception inner) : base(message, inner)
        {
            HResult = number;
        }
    }

    /// <summary>A driver's failure to reach what it drives, with the original failure inside.</summary>
    public class DriverAccessCOMException : DriverException
    {
        public DriverAccessCOMException(string message, int number, Exception inner) : base(message, number, inner) { }
    }

    public class NotConnectedException : DriverException
    {
        public NotConnectedException(string message) : base(message, ErrorCodes.NotConnected, null) { }
    }

    public class InvalidValueException : DriverException
    {
        public InvalidValueException(string message) : base(message, ErrorCodes.InvalidValue, null) { }

        public InvalidValueException(string propertyOrMethod, string value, string range)
            : this(propertyOrMethod + " - '" + value + "' is an invalid value. The valid range is: " + range + ".") { }
    }

    public class PropertyNotImplementedException : DriverException
    {
        public PropertyNotImplementedException(string property, bool accessorSet)
            : base("Property " + (accessorSet ? "write " : "read ") + property + " is not implemented in this driver.", ErrorCodes.NotImplemented, null) { }
    }

    public class MethodNotImplementedException : DriverException
    {
        public MethodNotImplementedException(string method)
            : base("Method " + method + " is not implemented in this driver.", ErrorCodes.NotImplemented, null) { }
    }

    public class ActionNotImplementedException : DriverException
    {
        public ActionNotImplementedException(string action)
            : base("Action " + action + " is not implemented by this driver.", ErrorCodes.ActionNotImplemented, null) { }
    }
}
