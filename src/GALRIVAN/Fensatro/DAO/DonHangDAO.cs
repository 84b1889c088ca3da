/*
 * Builds DonHang search queries for two screens on top of one shared SELECT that adds customer,
 * handler and security columns. Each method fills its value list so that the index passed to every
 * Contains or OnDay call is that value's position in the list.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Built once for the type. Both methods append SecurityJoin("x") directly after it, so the
        /// extra joins come before WHERE.
        /// </summary>
        private static readonly string Orders = "SELECT x.*, k.\"MaKH\", k.\"TenKH\", l.\"TenLoaiKH\", d.\"TenLoaiDV\", u.\"Name\" AS \"TenNguoiXuLy\"" + SecurityColumns
            + " FROM \"DonHang\" x" + CustomerJoins("x") + " LEFT JOIN \"User\" u ON u.\"IDUser\" = x.\"IDNguoiXuLy\"";

        /// <summary>
        /// Orders with their customer, LoaiKH, LoaiDV and handler names; ngay is the day received.
        /// </summary>
        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenNguoiXuLy, string ngay, string dynamic)
        {
            // The handler name sits in slot 4 and is matched against the u alias joined in Orders.
            List<object> values = new List<object> { Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(tenLoaiDV), Like(tenNguoiXuLy), Day(ngay) };
            return Query(Orders + SecurityJoin("x") + " WHERE 1=1" + Contains("l.\"TenLoaiKH\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2)
                + Contains("d.\"TenLoaiDV\"", 3) + Contains("u.\"Name\"", 4) + OnDay("x.\"NgayTiepNhan\"", 5) + And(dynamic, values) + " ORDER BY x.\"NgayTiepNhan\" DESC",
                values.ToArray());
        }

        /// <summary>
        /// Filters only on SoDonHang, the customer and the day received. Indices 0 to 3 follow the
        /// order of the list below, and results come newest first.
        /// </summary>
        public DataSet SelectThongKe(string soDonHang, string maKH, string tenKH, string ngayTiepNhan, string dynamic)
        {
            List<object> values = new List<object> { Like(soDonHang), Like(maKH), Like(tenKH), Day(ngayTiepNhan) };
            return Query(Orders + SecurityJoin("x") + " WHERE 1=1" + Contains("x.\"SoDonHang\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2)
                + OnDay("x.\"NgayTiepNhan\"", 3) + And(dynamic, values) + " ORDER BY x.\"NgayTiepNhan\" DESC", values.ToArray());
        }
    }
}
