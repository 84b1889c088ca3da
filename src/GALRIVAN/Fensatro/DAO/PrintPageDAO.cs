using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class PrintPageDAO : BaseDAO<PrintPage>
    {
        public PrintPageDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectDynamicNoImage(string where, string order)
        {
            throw new NotImplementedException();
        }
    }
}
