using System;
using System.Data;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class ReportDAO
    {
        private IDatabase db;

        public ReportDAO(IDatabase db)
        {
            this.db = db;
        }

        public DataSet BaoCaoTongHop(DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }
    }
}
