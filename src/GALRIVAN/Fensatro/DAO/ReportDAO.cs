using System;
using System.Data;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class ReportDAO : BaseDAO
    {
        public ReportDAO(IDatabase db) : base(db)
        {
        }

        public DataSet BaoCaoTongHop(DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }
    }
}
