using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class HopDongDAO : BaseDAO<HopDong>
    {
        public HopDongDAO(IDatabase db) : base(db)
        {
        }

        public DataSet SelectLoaiDV()
        {
            throw new NotImplementedException();
        }

        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string soPL, string tenloaiDV, string ngayKy)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string ngayKy, string dynamic, string plName)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLMMSIThongKe(string ngayCapMa, string tenLoaiPhuongTien, string tenMucDich, double tongDungTichTu, double tongDungTichDen, string tenCoQuanDangKiem, string tenCoQuanDangKy, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLIMNThongKe(string tenLoaiPhuongTien, string GMDSS, string tenISP, string tenChungLoaiThietBi, string tenLoaiThietBi, string ngayCapSo, string ngayHoaMang, string ngayHuyHoaMang, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLVT02ThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLKyThuatThietBiThongKe(string tenDonViKy, string ngayKy, string ngayHetHan, string ngayThanhLy, string guiHoaDon, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLKhacThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string guiHoaDon, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectPLVTHangHaiThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            throw new NotImplementedException();
        }

        public DataSet SelectAccountThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            throw new NotImplementedException();
        }
    }
}
