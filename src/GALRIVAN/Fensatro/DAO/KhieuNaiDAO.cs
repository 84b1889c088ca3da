/*
 * Builds KhieuNai search queries for a list screen and a statistics screen on top of one shared
 * SELECT. The shared text joins the customer, the status and the receiving user and adds the
 * security columns. Each method then appends SecurityJoin, its own filters and newest-first
 * ordering.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Static and built once. The t and u aliases declared here are the ones the status and
        /// receiver filters below refer to.
        /// </summary>
        private static readonly string Complaints = "SELECT x.*, k.\"MaKH\", k.\"TenKH\", l.\"TenLoaiKH\", d.\"TenLoaiDV\", t.\"TenTinhTrangKhieuNai\", u.\"Name\" AS \"TenNguoiTiepNhan\"" + SecurityColumns
            + " FROM \"KhieuNai\" x" + CustomerJoins("x")
            + " LEFT JOIN \"TinhTrangKhieuNai\" t ON t.\"IDTinhTrangKhieuNai\" = x.\"IDTinhTrangKhieuNai\" LEFT JOIN \"User\" u ON u.\"IDUser\" = x.\"IDNguoiTiepNhan\"";

        /// <summary>
        /// Complaints with their customer, LoaiKH, LoaiDV, TinhTrangKhieuNai and receiver names;
        /// ngay is the day received.
        /// </summary>
        public DataSet SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenTinhTrangKhieuNai, string tenNguoiTiepNhan, string ngay, string dynamic)
        {
            // The slot order must match the indices: status is 4, receiver is 5 and the day is 6.
            // Reordering only one side shifts every filter after it.
            List<object> values = new List<object> { Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(tenLoaiDV), Like(tenTinhTrangKhieuNai), Like(tenNguoiTiepNhan), Day(ngay) };
            return Query(Complaints + SecurityJoin("x") + " WHERE 1=1" + Contains("l.\"TenLoaiKH\"", 0) + Contains("k.\"MaKH\"", 1) + Contains("k.\"TenKH\"", 2)
                + Contains("d.\"TenLoaiDV\"", 3) + Contains("t.\"TenTinhTrangKhieuNai\"", 4) + Contains("u.\"Name\"", 5) + OnDay("x.\"NgayTiepNhan\"", 6)
                + And(dynamic, values) + " ORDER BY x.\"NgayTiepNhan\" DESC", values.ToArray());
        }

        public DataSet SelectThongKe(string maKH, string tenKH, string ngayTiepNhan, string dynamic)
        {
            List<object> values = new List<object> { Like(maKH), Like(tenKH), Day(ngayTiepNhan) };
            // Indices start again at 0 here because this list holds only three values. And sees
            // the list before ToArray runs, so anything it adds is included.
            return Query(Complaints + SecurityJoin("x") + " WHERE 1=1" + Contains("k.\"MaKH\"", 0) + Contains("k.\"TenKH\"", 1) + OnDay("x.\"NgayTiepNhan\"", 2)
                + And(dynamic, values) + " ORDER BY x.\"NgayTiepNhan\" DESC", values.ToArray());
        }
    }
}
