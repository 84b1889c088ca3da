using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class LoaiPLDAO : BaseDAO<LoaiPL>
    {
        public LoaiPLDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition()
        {
            throw new NotImplementedException();
        }
    }
}
