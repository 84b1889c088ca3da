using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class DonHangDAO : BaseDAO<DonHang>
    {
        public DonHangDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenNguoiXuLy, string ngay, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectThongKe(string soDonHang, string maKH, string tenKH, string ngayTiepNhan, string dynamic)
        {
            throw new NotImplementedException();
        }
    }
}
