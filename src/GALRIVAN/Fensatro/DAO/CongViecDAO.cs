using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class CongViecDAO : BaseDAO<CongViec>
    {
        public CongViecDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition(Guid idUser, string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenTinhTrangCongViec, string mucUuTien, string tenNguoiThucHien, string tenNguoiLap, string ngay, string dynamic)
        {
            throw new NotImplementedException();
        }
    }
}
