using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class KhieuNaiDAO : BaseDAO<KhieuNai>
    {
        public KhieuNaiDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenTinhTrangKhieuNai, string tenNguoiTiepNhan, string ngay, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectThongKe(string maKH, string tenKH, string ngayTiepNhan, string dynamic)
        {
            throw new NotImplementedException();
        }
    }
}
