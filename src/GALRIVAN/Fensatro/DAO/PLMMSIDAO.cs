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

        /// <summary>
        /// The lifesaving craft named in MMSI annexes, each once.
        /// </summary>
        public DataSet SelectPhuongTienCuuSinh()
        {
            return Query("SELECT DISTINCT \"PhuongTienCuuSinh\" FROM \"PLMMSI\" WHERE \"PhuongTienCuuSinh\" <> '' ORDER BY \"PhuongTienCuuSinh\"");
        }
    }
}
