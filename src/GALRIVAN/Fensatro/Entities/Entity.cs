using System;
using System.Data;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// Base of every record: Id is the key column "ID" + the table name, and the table is named
    /// as the class.
    /// </summary>
    [Serializable]
    public abstract class Entity : IEntity
    {
        public Guid Id { get; set; }

        public int RecordSecurityLevel { get; set; }

        public Guid IDRecord
        {
            get { return Id; }
        }

        public string DataTable
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Joins with ", " the non-empty values of a column over the rows the table's DefaultView
        /// shows; "" when there is no table.
        /// </summary>
        protected static string JoinColumn(System.Data.DataTable dt, string column)
        {
            if (dt == null || !dt.Columns.Contains(column))
                return "";
            string s = "";
            foreach (DataRowView row in dt.DefaultView)
            {
                if (row[column] + "" != "")
                    s += (s == "" ? "" : ", ") + row[column];
            }
            return s;
        }
    }
}
