using System;
using System.Data;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class ReportDAO : BaseDAO
    {
        public ReportDAO(IDatabase db) : base(db)
        {
        }

        private static string Count(string table, string date)
        {
            return string.Format(", (SELECT COUNT(*) FROM \"{0}\" x WHERE x.\"IDLoaiDV\" = d.\"IDLoaiDV\" AND CAST(x.\"{1}\" AS DATE) BETWEEN @p0 AND @p1)", table, date);
        }

        /// <summary>
        /// One row per service type: the contracts signed and liquidated, and the complaints and
        /// orders received, from the day of "from" to the day of "to".
        /// </summary>
        public DataSet BaoCaoTongHop(DateTime from, DateTime to)
        {
            return Query("SELECT d.\"TenLoaiDV\"" + Count("HopDong", "NgayKy") + " AS \"SoLuongHopDongKy\"" + Count("HopDong", "NgayThanhLy") + " AS \"SoLuongHopDongThanhLy\""
                + Count("KhieuNai", "NgayTiepNhan") + " AS \"SoLuongKhieuNai\"" + Count("DonHang", "NgayTiepNhan") + " AS \"SoLuongDonHang\""
                + " FROM \"LoaiDV\" d ORDER BY d.\"TenLoaiDV\"", from.Date, to.Date);
        }
    }
}
