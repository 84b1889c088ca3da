using System;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class HopDongDAO : BaseDAO<HopDong>
    {
        public HopDongDAO(IDatabase db) : base(db)
        {
        }

        private const string Contracts = " FROM \"HopDong\" h LEFT JOIN \"KhachHang\" k ON k.\"IDKhachHang\" = h.\"IDKhachHang\""
            + " LEFT JOIN \"LoaiKH\" l ON l.\"IDLoaiKH\" = k.\"IDLoaiKH\" LEFT JOIN \"LoaiDV\" d ON d.\"IDLoaiDV\" = h.\"IDLoaiDV\"";

        private const string ContractColumns = "SELECT h.*, k.\"MaKH\", k.\"TenKH\", l.\"TenLoaiKH\", d.\"TenLoaiDV\", d.\"TablePhuLuc\"" + SecurityColumns;

        /// <summary>
        /// The annex tables that carry an annex number (SoPL).
        /// </summary>
        private static readonly string[] NumberedAnnexes = { "PLIMN", "PLMMSI", "PLKhac", "PLVT02", "PLCplus", "PLInmarsat", "PLVTDHangHai" };

        /// <summary>
        /// The service types that have contracts, each once.
        /// </summary>
        public DataSet SelectLoaiDV()
        {
            return Query("SELECT DISTINCT d.* FROM \"LoaiDV\" d JOIN \"HopDong\" h ON h.\"IDLoaiDV\" = d.\"IDLoaiDV\" ORDER BY d.\"TenLoaiDV\"");
        }

        /// <summary>
        /// Contracts with their customer, LoaiKH and LoaiDV names and TablePhuLuc; soPL matches the
        /// number of the contract's annex.
        /// </summary>
        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string soPL, string tenloaiDV, string ngayKy)
        {
            string annexes = string.Join(" UNION ALL ", NumberedAnnexes.Select(t => string.Format("SELECT \"IDHopDong\" FROM \"{0}\" WHERE \"SoPL\" LIKE @p4", t)));
            return Query(ContractColumns + Contracts + SecurityJoin("h")
                + " WHERE 1=1" + Contains("l.\"TenLoaiKH\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2) + Contains("h.\"SoHD\"", 3)
                + " AND (@p4 IS NULL OR h.\"IDHopDong\" IN (" + annexes + "))" + Contains("d.\"TenLoaiDV\"", 5) + OnDay("h.\"NgayKy\"", 6)
                + " ORDER BY h.\"NgayKy\" DESC, h.\"SoHD\"",
                Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(soHD), Like(soPL), Like(tenloaiDV), Day(ngayKy));
        }

        /// <summary>
        /// The same contracts, only those whose LoaiDV.TablePhuLuc is plName when it is given, with
        /// the columns of that annex table joined (its MoTa left out: the caller adds its own).
        /// </summary>
        public DataSet SelectPLCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string ngayKy, string dynamic, string plName)
        {
            bool annex = NumberedAnnexes.Contains(plName) || plName == "PLKyThuat";
            DataSet ds = Query(ContractColumns + (annex ? ", p.*" : "") + Contracts
                + (annex ? string.Format(" LEFT JOIN \"{0}\" p ON p.\"IDHopDong\" = h.\"IDHopDong\"", plName) : "") + SecurityJoin("h")
                + " WHERE 1=1" + Contains("l.\"TenLoaiKH\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2) + Contains("h.\"SoHD\"", 3)
                + OnDay("h.\"NgayKy\"", 4) + " AND (@p5 IS NULL OR d.\"TablePhuLuc\" = @p5)" + And(dynamic)
                + " ORDER BY h.\"NgayKy\" DESC, h.\"SoHD\"",
                Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(soHD), Day(ngayKy), string.IsNullOrEmpty(plName) ? null : plName);
            if (ds.Tables[0].Columns.Contains("MoTa"))
                ds.Tables[0].Columns.Remove("MoTa");
            return ds;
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
