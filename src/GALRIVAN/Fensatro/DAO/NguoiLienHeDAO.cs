using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class NguoiLienHeDAO : BaseDAO<NguoiLienHe>
    {
        public NguoiLienHeDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition(Guid idKhachHang)
        {
            throw new NotImplementedException();
        }
    }
}
