using System;
using System.Collections.Generic;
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

        private static readonly string Contracts = " FROM \"HopDong\" h" + CustomerJoins("h");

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
            List<object> values = new List<object> { Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(soHD), Day(ngayKy), string.IsNullOrEmpty(plName) ? null : plName };
            DataSet ds = Query(ContractColumns + (annex ? ", p.*" : "") + Contracts
                + (annex ? string.Format(" LEFT JOIN \"{0}\" p ON p.\"IDHopDong\" = h.\"IDHopDong\"", plName) : "") + SecurityJoin("h")
                + " WHERE 1=1" + Contains("l.\"TenLoaiKH\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2) + Contains("h.\"SoHD\"", 3)
                + OnDay("h.\"NgayKy\"", 4) + " AND (@p5 IS NULL OR d.\"TablePhuLuc\" = @p5)" + And(dynamic, values)
                + " ORDER BY h.\"NgayKy\" DESC, h.\"SoHD\"", values.ToArray());
            if (ds.Tables[0].Columns.Contains("MoTa"))
                ds.Tables[0].Columns.Remove("MoTa");
            return ds;
        }

        /// <summary>
        /// The annex rows of "from" (alias p, with its contract's id at contractKey) joined to their
        /// contract, customer and service type, filtered by "filters" and the caller's dynamic.
        /// </summary>
        private DataSet Statistic(string columns, string from, string contractKey, string filters, string dynamic, params object[] values)
        {
            List<object> all = new List<object>(values);
            return Query("SELECT p.*" + columns + ", h.\"IDHopDong\", h.\"SoHD\", h.\"NgayKy\", h.\"NgayThanhLy\", h.\"TenDonViKy\", k.\"MaKH\", k.\"TenKH\", d.\"TenLoaiDV\", d.\"TablePhuLuc\""
                + " FROM " + from + " JOIN \"HopDong\" h ON h.\"IDHopDong\" = " + contractKey
                + CustomerJoins("h")
                + " WHERE 1=1" + filters + And(dynamic, all) + " ORDER BY h.\"NgayKy\" DESC, h.\"SoHD\"", all.ToArray());
        }

        private DataSet ContractStatistic(string from, string contractKey, string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            return Statistic("", from, contractKey, Contains("h.\"TenDonViKy\"", 0) + OnDay("h.\"NgayKy\"", 1) + OnDay("h.\"NgayThanhLy\"", 2), dynamic,
                Like(tenDonViKy), Day(ngayKy), Day(ngayThanhLy));
        }

        /// <summary>
        /// MMSI annexes by the day the code was issued, craft type, purpose, total capacity range and
        /// the two agencies' names.
        /// </summary>
        public DataSet SelectPLMMSIThongKe(string ngayCapMa, string tenLoaiPhuongTien, string tenMucDich, double tongDungTichTu, double tongDungTichDen, string tenCoQuanDangKiem, string tenCoQuanDangKy, string dynamic)
        {
            return Statistic(", lpt.\"TenLoaiPhuongTien\", md.\"TenMucDich\", c1.\"TenCoQuan\" AS \"TenCoQuanDangKiem\", c2.\"TenCoQuan\" AS \"TenCoQuanDangKy\"",
                "\"PLMMSI\" p LEFT JOIN \"LoaiPhuongTien\" lpt ON lpt.\"IDLoaiPhuongTien\" = p.\"IDLoaiPhuongTien\" LEFT JOIN \"MucDich\" md ON md.\"IDMucDich\" = p.\"IDMucDich\""
                + " LEFT JOIN \"CoQuan\" c1 ON c1.\"IDCoQuan\" = p.\"IDCoQuanDangKiem\" LEFT JOIN \"CoQuan\" c2 ON c2.\"IDCoQuan\" = p.\"IDCoQuanDangKy\"", "p.\"IDHopDong\"",
                OnDay("p.\"NgayCapMa\"", 0) + Contains("lpt.\"TenLoaiPhuongTien\"", 1) + Contains("md.\"TenMucDich\"", 2) + Range("p.\"TongDungTich\"", 3, 4)
                + Contains("c1.\"TenCoQuan\"", 5) + Contains("c2.\"TenCoQuan\"", 6), dynamic,
                Day(ngayCapMa), Like(tenLoaiPhuongTien), Like(tenMucDich), tongDungTichTu, tongDungTichDen, Like(tenCoQuanDangKiem), Like(tenCoQuanDangKy));
        }

        /// <summary>
        /// IMN annexes by craft type, GMDSS, ISP, device kind and type names and their three days.
        /// </summary>
        public DataSet SelectPLIMNThongKe(string tenLoaiPhuongTien, string GMDSS, string tenISP, string tenChungLoaiThietBi, string tenLoaiThietBi, string ngayCapSo, string ngayHoaMang, string ngayHuyHoaMang, string dynamic)
        {
            return Statistic(", lpt.\"TenLoaiPhuongTien\", i.\"TenISP\", c.\"TenChungLoaiThietBi\", t.\"TenLoaiThietBi\"",
                "\"PLIMN\" p LEFT JOIN \"LoaiPhuongTien\" lpt ON lpt.\"IDLoaiPhuongTien\" = p.\"IDLoaiPhuongTien\" LEFT JOIN \"ISP\" i ON i.\"IDISP\" = p.\"IDISP\""
                + " LEFT JOIN \"ChungLoaiThietBi\" c ON c.\"IDChungLoaiThietBi\" = p.\"IDChungLoaiThietBi\" LEFT JOIN \"LoaiThietBi\" t ON t.\"IDLoaiThietBi\" = p.\"IDLoaiThietBi\"", "p.\"IDHopDong\"",
                Contains("lpt.\"TenLoaiPhuongTien\"", 0) + Contains("p.\"GMDSS\"", 1) + Contains("i.\"TenISP\"", 2) + Contains("c.\"TenChungLoaiThietBi\"", 3)
                + Contains("t.\"TenLoaiThietBi\"", 4) + OnDay("p.\"NgayCapSo\"", 5) + OnDay("p.\"NgayHoaMang\"", 6) + OnDay("p.\"NgayHuyHoaMang\"", 7), dynamic,
                Like(tenLoaiPhuongTien), Like(GMDSS), Like(tenISP), Like(tenChungLoaiThietBi), Like(tenLoaiThietBi), Day(ngayCapSo), Day(ngayHoaMang), Day(ngayHuyHoaMang));
        }

        /// <summary>
        /// VT02 annexes, without their stored MoTa: the caller fills its own.
        /// </summary>
        public DataSet SelectPLVT02ThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            DataSet ds = ContractStatistic("\"PLVT02\" p", "p.\"IDHopDong\"", tenDonViKy, ngayKy, ngayThanhLy, dynamic);
            ds.Tables[0].Columns.Remove("MoTa");
            return ds;
        }

        /// <summary>
        /// Technical annex devices, also by their expiry day and GuiHoaDon.
        /// </summary>
        public DataSet SelectPLKyThuatThietBiThongKe(string tenDonViKy, string ngayKy, string ngayHetHan, string ngayThanhLy, string guiHoaDon, string dynamic)
        {
            return Statistic("", "\"PLKyThuatThietBi\" p", "p.\"IDHopDong\"", Contains("h.\"TenDonViKy\"", 0) + OnDay("h.\"NgayKy\"", 1) + OnDay("p.\"NgayHetHan\"", 2)
                + OnDay("h.\"NgayThanhLy\"", 3) + Contains("p.\"GuiHoaDon\"", 4), dynamic,
                Like(tenDonViKy), Day(ngayKy), Day(ngayHetHan), Day(ngayThanhLy), Like(guiHoaDon));
        }

        /// <summary>
        /// Other annexes, also by GuiHoaDon.
        /// </summary>
        public DataSet SelectPLKhacThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string guiHoaDon, string dynamic)
        {
            return Statistic("", "\"PLKhac\" p", "p.\"IDHopDong\"", Contains("h.\"TenDonViKy\"", 0) + OnDay("h.\"NgayKy\"", 1) + OnDay("h.\"NgayThanhLy\"", 2)
                + Contains("p.\"GuiHoaDon\"", 3), dynamic,
                Like(tenDonViKy), Day(ngayKy), Day(ngayThanhLy), Like(guiHoaDon));
        }

        /// <summary>
        /// Maritime VTD annexes.
        /// </summary>
        public DataSet SelectPLVTHangHaiThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            return ContractStatistic("\"PLVTDHangHai\" p", "p.\"IDHopDong\"", tenDonViKy, ngayKy, ngayThanhLy, dynamic);
        }

        /// <summary>
        /// C-plus accounts.
        /// </summary>
        public DataSet SelectAccountThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic)
        {
            return ContractStatistic("\"PLCPlusAccount\" p JOIN \"PLCplus\" c ON c.\"IDPLCplus\" = p.\"IDPLCPlus\"", "c.\"IDHopDong\"", tenDonViKy, ngayKy, ngayThanhLy, dynamic);
        }
    }
}
