/*
 * Fetches the Log rows recorded for one row of a given table.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class LogDAO : BaseDAO<Log>
    {
        public LogDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The record's Log rows, newest first.
        /// </summary>
        public DataSet SelectCondition(string table, Guid id)
        {
            // @p0 binds the table name and @p1 the row id, so a row is returned only when both
            // match.
            return Query("SELECT * FROM \"Log\" WHERE \"Table\" = @p0 AND \"IDRow\" = @p1 ORDER BY \"NgayUpdate\" DESC", table, id);
        }
    }
}
