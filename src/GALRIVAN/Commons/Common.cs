/*
 * Static helpers that turn loose values into a Guid or an int with a fallback instead of an
 * exception, read app settings, and blank out placeholder dates in a DataTable.
 */
using System;
using System.Configuration;
using System.Data;

namespace GALRIVAN.Commons
{
    public class Common
    {
        public static Guid ParseGuid(object o)
        {
            if (o is Guid)
                return (Guid)o;
            Guid g;
            // Any input that is not a Guid goes through o + "", so null becomes an empty string
            // and, like any other unparsable text, yields Guid.Empty.
            return Guid.TryParse(o + "", out g) ? g : Guid.Empty;
        }

        public static int ParseInt(string s)
        {
            int i;
            // Null, empty, non-numeric and out-of-range text such as "99999999999" all give 0.
            return int.TryParse(s, out i) ? i : 0;
        }

        public static string GetAppKey(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>
        /// Clears the date cells that hold no real date (at or before 1900-01-01).
        /// </summary>
        public static void FilterDate(DataTable dt)
        {
            foreach (DataColumn col in dt.Columns)
            {
                if (col.DataType != typeof(DateTime))
                    continue;
                foreach (DataRow row in dt.Rows)
                {
                    if (row[col] is DateTime && (DateTime)row[col] <= new DateTime(1900, 1, 1))
                        row[col] = DBNull.Value;
                }
            }
        }
    }
}
