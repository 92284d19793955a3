/*
 * Converts a JsonData to int, long, bool, double, float or DateTime using the invariant culture.
 * Value unboxes the number, string or bool the JsonData holds, and Convert does the rest, so the
 * string "12" gives 12 from ToInt32.
 */
using System;
using System.Globalization;

namespace LitJson
{
    /// <summary>
    /// Reads a JsonData as a plain value whatever kind it holds; null gives the type's default and a
    /// string that does not parse throws.
    /// </summary>
    public static class MiniLitJson
    {
        private static object Value(JsonData data)
        {
            if (data == null) { return null; }
            switch (data.GetJsonType())
            {
                case JsonType.Int: return (int)data;
                case JsonType.Long: return (long)data;
                case JsonType.Double: return (double)data;
                case JsonType.String: return (string)data;
                case JsonType.Boolean: return (bool)data;
                // Objects, arrays and any other kind give null, which the Convert calls turn into
                // 0, false or DateTime.MinValue.
                default: return null;
            }
        }

        public static int ToInt32(JsonData data)
        {
            // A double is rounded to even, so 2.5 gives 2. A long or a numeric string beyond the
            // int range throws OverflowException.
            return Convert.ToInt32(Value(data), CultureInfo.InvariantCulture);
        }

        public static long ToInt64(JsonData data)
        {
            return Convert.ToInt64(Value(data), CultureInfo.InvariantCulture);
        }

        public static bool ToBoolean(JsonData data)
        {
            return Convert.ToBoolean(Value(data), CultureInfo.InvariantCulture);
        }

        public static double ToDouble(JsonData data)
        {
            return Convert.ToDouble(Value(data), CultureInfo.InvariantCulture);
        }

        public static float ToSingle(JsonData data)
        {
            return Convert.ToSingle(Value(data), CultureInfo.InvariantCulture);
        }

        public static DateTime ToDate(JsonData data)
        {
            return Convert.ToDateTime(Value(data), CultureInfo.InvariantCulture);
        }
    }
}
