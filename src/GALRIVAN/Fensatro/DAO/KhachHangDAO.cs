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

        private const string Select = "SELECT k.*" + SecurityColumns + " FROM \"KhachHang\" k";

        /// <summary>
        /// The customers with their LoaiKH and Tinh names, filtered by each text; tenNguoiLienHe keeps
        /// a customer with a contact whose name contains it.
        /// </summary>
        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenGDQuocTe, string diaChi, string tenTinh, string tenNguoiLienHe)
        {
            return Query("SELECT k.*, l.\"TenLoaiKH\", t.\"TenTinh\"" + SecurityColumns + " FROM \"KhachHang\" k"
                + " LEFT JOIN \"LoaiKH\" l ON l.\"IDLoaiKH\" = k.\"IDLoaiKH\" LEFT JOIN \"Tinh\" t ON t.\"IDTinh\" = k.\"IDTinh\"" + SecurityJoin("k")
                + " WHERE 1=1" + Contains("l.\"TenLoaiKH\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2)
                + Contains("k.\"TenGDQuocTe\"", 3) + Contains("k.\"DiaChi\"", 4) + Contains("t.\"TenTinh\"", 5)
                + " AND (@p6 IS NULL OR EXISTS (SELECT 1 FROM \"NguoiLienHe\" n WHERE n.\"IDKhachHang\" = k.\"IDKhachHang\" AND n.\"TenNguoiLienHe\" LIKE @p6))"
                + " ORDER BY k.\"MaKH\"",
                Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(tenGDQuocTe), Like(diaChi), Like(tenTinh), Like(tenNguoiLienHe));
        }

        /// <summary>
        /// The largest MaKH plus one, compared as numbers; "1" when there is none.
        /// </summary>
        public string GetNextMaKH()
        {
            long max = 0, n;
            foreach (DataRow row in Query("SELECT \"MaKH\" FROM \"KhachHang\"").Tables[0].Rows)
            {
                if (long.TryParse(row["MaKH"] + "", out n) && n > max)
                    max = n;
            }
            return (max + 1).ToString();
        }

        /// <summary>
        /// Customers by code and name, and by what their contracts' annexes hold: the ship's name
        /// and MMSI of an MMSI annex, an IMN of an IMN or Inmarsat annex, a C-plus account.
        /// </summary>
        public DataSet SearchAdvance(string maKH, string tenKH, string tenTau, string mmsi, string imn, string account)
        {
            const string contract = " FROM \"HopDong\" h JOIN ";
            const string ofCustomer = " WHERE h.\"IDKhachHang\" = k.\"IDKhachHang\"";
            return Query(Select + SecurityJoin("k") + " WHERE 1=1" + Contains("k.\"MaKH\"", 0) + Contains("k.\"TenKH\"", 1)
                + " AND (@p2 IS NULL AND @p3 IS NULL OR EXISTS (SELECT 1" + contract + "\"PLMMSI\" m ON m.\"IDHopDong\" = h.\"IDHopDong\"" + ofCustomer
                + Contains("m.\"TenTau\"", 2) + Contains("m.\"MMSI\"", 3) + "))"
                + " AND (@p4 IS NULL OR EXISTS (SELECT 1" + contract + "\"PLIMN\" p ON p.\"IDHopDong\" = h.\"IDHopDong\" JOIN \"PLIMNDichVu\" d ON d.\"IDPLIMN\" = p.\"IDPLIMN\""
                + ofCustomer + " AND d.\"IMN\" LIKE @p4)"
                + " OR EXISTS (SELECT 1" + contract + "\"PLInmarsat\" i ON i.\"IDHopDong\" = h.\"IDHopDong\" JOIN \"PLInmarsatIMN\" x ON x.\"IDPLInmarsat\" = i.\"IDPLInmarsat\""
                + ofCustomer + " AND x.\"IMN\" LIKE @p4))"
                + " AND (@p5 IS NULL OR EXISTS (SELECT 1" + contract + "\"PLCplus\" c ON c.\"IDHopDong\" = h.\"IDHopDong\" JOIN \"PLCPlusAccount\" a ON a.\"IDPLCPlus\" = c.\"IDPLCplus\""
                + ofCustomer + " AND a.\"Account\" LIKE @p5))"
                + " ORDER BY k.\"MaKH\"",
                Like(maKH), Like(tenKH), Like(tenTau), Like(mmsi), Like(imn), Like(account));
        }

        /// <summary>
        /// Customers by their two classifications, type and province names, staff count and yearly
        /// revenue ranges.
        /// </summary>
        public DataSet SelectThongKe(string tenPhanLoaiKH1, string tenPhanLoaiKH2, string tenLoaiKH, string tenTinh, int slnvTu, int slnvDen, double doanhThuNamTu, double doanhThuNamDen)
        {
            return Query("SELECT k.*, p1.\"TenPhanLoaiKH1\", p2.\"TenPhanLoaiKH2\", l.\"TenLoaiKH\", t.\"TenTinh\"" + SecurityColumns + " FROM \"KhachHang\" k"
                + " LEFT JOIN \"PhanLoaiKH1\" p1 ON p1.\"IDPhanLoaiKH1\" = k.\"IDPhanLoaiKH1\" LEFT JOIN \"PhanLoaiKH2\" p2 ON p2.\"IDPhanLoaiKH2\" = k.\"IDPhanLoaiKH2\""
                + " LEFT JOIN \"LoaiKH\" l ON l.\"IDLoaiKH\" = k.\"IDLoaiKH\" LEFT JOIN \"Tinh\" t ON t.\"IDTinh\" = k.\"IDTinh\"" + SecurityJoin("k")
                + " WHERE 1=1" + Contains("p1.\"TenPhanLoaiKH1\"", 0) + Contains("p2.\"TenPhanLoaiKH2\"", 1) + Contains("l.\"TenLoaiKH\"", 2) + Contains("t.\"TenTinh\"", 3)
                + Range("k.\"SoLuongNhanVien\"", 4, 5) + Range("k.\"DoanhThuNam\"", 6, 7) + " ORDER BY k.\"MaKH\"",
                Like(tenPhanLoaiKH1), Like(tenPhanLoaiKH2), Like(tenLoaiKH), Like(tenTinh), slnvTu, slnvDen, doanhThuNamTu, doanhThuNamDen);
        }

        /// <summary>
        /// The provinces that have customers, each once.
        /// </summary>
        public DataSet SelectTinh()
        {
            return Query("SELECT DISTINCT t.* FROM \"Tinh\" t JOIN \"KhachHang\" k ON k.\"IDTinh\" = t.\"IDTinh\" ORDER BY t.\"TenTinh\"");
        }
    }
}
