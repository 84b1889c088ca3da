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

        public DataSet SelectCondition(string table, Guid id)
        {
            throw new NotImplementedException();
        }
    }
}
