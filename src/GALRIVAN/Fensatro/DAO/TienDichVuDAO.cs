using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class TienDichVuDAO : BaseDAO<TienDichVu>
    {
        public TienDichVuDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition()
        {
            throw new NotImplementedException();
        }
    }
}
