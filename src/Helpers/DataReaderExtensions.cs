/*
 * Each method reads one named column once and checks it against DBNull. Otherwise it passes the
 * value to the matching Convert method, so a value of another type, such as a numeric string, is
 * converted rather than rejected.
 */
using System;
using System.Data;

namespace Model.Helpers
{
    /// <summary>
    /// Reads a column by name as the wanted type. A NULL column gives the type's default, null for
    /// a string.
    /// </summary>
    public static class DataReaderExtensions
    {
        public static String parseToString(this IDataReader dataReader, String column)
        {
            var value = dataReader[column];
            return value == DBNull.Value ? null : Convert.ToString(value);
        }
        public static int parseToInt(this IDataReader dataReader, String column)
        {
            var value = dataReader[column];
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
        public static float parseToFloat(this IDataReader dataReader, String column)
        {
            var value = dataReader[column];
            return value == DBNull.Value ? 0 : Convert.ToSingle(value);
        }
        public static bool parseToBool(this IDataReader dataReader, String column)
        {
            var value = dataReader[column];
            // The && stops before Convert.ToBoolean when the value is DBNull, and any nonzero
            // number, such as a tinyint 1, converts to true.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }
        public static DateTime parseToDate(this IDataReader dataReader, String column)
        {
            var value = dataReader[column];
            // default(DateTime) is 0001-01-01 00:00:00, which callers can't tell apart from a
            // stored value of that date.
            return value == DBNull.Value ? default(DateTime) : Convert.ToDateTime(value);
        }
    }
}
