using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class PLMMSIDAO : BaseDAO<PLMMSI>
    {
        public PLMMSIDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectPhuongTienCuuSinh()
        {
            throw new NotImplementedException();
        }
    }
}
