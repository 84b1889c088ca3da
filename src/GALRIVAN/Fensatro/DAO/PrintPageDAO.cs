/*
 * Lists PrintPage rows without reading the stored image, while still giving callers an ImagePath
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class PrintPageDAO : BaseDAO<PrintPage>
    {
        public PrintPageDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The pages' rows without reading the image; ImagePath is an empty byte[] column.
        /// </summary>
        public DataSet SelectDynamicNoImage(string where, string order)
        {
            // Takes the key followed by every mapped column name, drops ImagePath and
            // double-quotes the rest. For example, Columns of Title and ImagePath yield the quoted
            // key and "Title".
            string columns = string.Join(", ", new[] { Key }.Concat(Columns.Select(p => p.Name)).Where(c => c != "ImagePath").Select(c => "\"" + c + "\""));
            List<object> values = new List<object>();
            // where is bound before order, and both are bound into the same values list.
            DataSet ds = Query(SelectSql(Bind(where, values), Bind(order, values), columns), values.ToArray());
            // Added after the query so that code reading ImagePath still finds the column, which
            // is empty in every row.
            ds.Tables[0].Columns.Add("ImagePath", typeof(byte[]));
            return ds;
        }
    }
}
