using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class EPIRBDAO : BaseDAO<EPIRB>
    {
        public EPIRBDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition(Guid idPLMMSI)
        {
            throw new NotImplementedException();
        }
    }
}
