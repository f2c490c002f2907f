using System;
using System.Globalization;
using System.Text;

namespace PWLib
{
    public static class StringUtil
    {
        /// <summary>The singular word for a count of one, the plural for any other count.</summary>
        public static string Pluralize(int count, string singular, string plural)
        {
            return count == 1 ? singular : plural;
        }

        /// <summary>
        /// Parses a number written with '.' as decimal point whatever the machine's culture;
        /// anything but a plain number (blank, thousands separators, trailing text) throws FormatException.
        /// </summary>
        public static double ParseDoubleStrict(string text)
        {
            if (text == null)
                throw new FormatException("Expected a number, got null");
            return double.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>Formats with '.' as decimal point and enough digits to read back the same value.</summary>
        public static string FormatDoubleStrict(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Escapes the text as Python writes a string literal's contents: backslash, quotes, tab,
        /// CR and LF as \\ \' \" \t \r \n, other control characters as \xNN.
        /// </summary>
        public static string ToPythonicEscapedString(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    default:
                        if (c < 0x20 || c == 0x7f)
                            sb.Append("\\x").Append(((int)c).ToString("x2"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
