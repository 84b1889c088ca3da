using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class GeneralDAO : BaseDAO
    {
        public GeneralDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// True when value is not among lsValues and no row of the table but the one whose idField
        /// is id has fieldName compared by op ("=" when empty, else checked by Bind) to value. The
        /// names are quoted with their double quotes doubled.
        /// </summary>
        public bool CheckUnique(string value, string fieldName, string tableName, string idField, Guid id, List<string> lsValues, string op)
        {
            if (lsValues != null && lsValues.Contains(value))
                return false;
            List<object> values = new List<object> { value, id };
            string sql = string.Format("SELECT COUNT(*) FROM \"{0}\" WHERE \"{1}\" {2} @p0 AND \"{3}\" <> @p1",
                tableName.Replace("\"", "\"\""), fieldName.Replace("\"", "\"\""), string.IsNullOrEmpty(op) ? "=" : Bind(op, values), idField.Replace("\"", "\"\""));
            return Convert.ToInt32(Query(sql, values.ToArray()).Tables[0].Rows[0][0]) == 0;
        }

        /// <summary>
        /// Runs the data source's SQL with its parameters bound by name and value.
        /// </summary>
        public DataSet ExecuteDataSet(PrintDataSource dataSource)
        {
            return Query(dataSource.SQL, dataSource.Parameters.Select(p => new KeyValuePair<string, object>(p.ParameterName, p.Value)));
        }
    }
}
