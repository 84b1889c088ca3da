using System;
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
            string columns = string.Join(", ", new[] { Key }.Concat(Columns.Select(p => p.Name)).Where(c => c != "ImagePath").Select(c => "\"" + c + "\""));
            DataSet ds = Query(SelectSql(where, order, columns));
            ds.Tables[0].Columns.Add("ImagePath", typeof(byte[]));
            return ds;
        }
    }
}
