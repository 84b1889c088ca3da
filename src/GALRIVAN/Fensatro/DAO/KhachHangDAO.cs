using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class KhachHangDAO : BaseDAO<KhachHang>
    {
        public KhachHangDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenGDQuocTe, string diaChi, string tenTinh, string tenNguoiLienHe)
        {
            throw new NotImplementedException();
        }

        public string GetNextMaKH()
        {
            throw new NotImplementedException();
        }

        public DataSet SearchAdvance(string maKH, string tenKH, string tenTau, string mmsi, string imn, string account)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectThongKe(string tenPhanLoaiKH1, string tenPhanLoaiKH2, string tenLoaiKH, string tenTinh, int slnvTu, int slnvDen, double doanhThuNamTu, double doanhThuNamDen)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectTinh()
        {
            throw new NotImplementedException();
        }
    }
}
