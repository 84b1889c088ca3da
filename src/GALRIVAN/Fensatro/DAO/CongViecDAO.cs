/*
 * Reads CongViec rows for a search screen as one joined, filtered query built from SQL text and a
 * positional list of values. Each filter call gives the index of its own value in that list, so
 * the list order and those indices must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class CongViecDAO : BaseDAO<CongViec>
    {
        public CongViecDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// Tasks with their customer, LoaiKH, LoaiDV, TinhTrangCV, doer and creator names; idUser
        /// keeps the tasks that user does or created (Guid.Empty keeps all); ngay is NgayLap.
        /// </summary>
        public DataSet SelectCondition(Guid idUser, string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenTinhTrangCongViec, string mucUuTien, string tenNguoiThucHien, string tenNguoiLap, string ngay, string dynamic)
        {
            // idUser stays in slot 0 even when it is Guid.Empty and its clause is left out, which
            // keeps indices 1 to 9 below pointing at the right values.
            List<object> values = new List<object> { idUser, Like(tenLoaiKH), Like(maKH), Like(tenKH), Like(tenLoaiDV), Like(tenTinhTrangCongViec), Like(mucUuTien), Like(tenNguoiThucHien), Like(tenNguoiLap), Day(ngay) };
            // The k, l and d aliases come from CustomerJoins("x"). And is called with the list
            // before values.ToArray() runs, so anything it appends is sent as well.
            return Query("SELECT x.*, k.\"MaKH\", k.\"TenKH\", l.\"TenLoaiKH\", d.\"TenLoaiDV\", t.\"TenTinhTrangCV\", th.\"Name\" AS \"TenNguoiThucHien\", lp.\"Name\" AS \"TenNguoiLap\""
                + " FROM \"CongViec\" x" + CustomerJoins("x") + " LEFT JOIN \"TinhTrangCV\" t ON t.\"IDTinhTrangCV\" = x.\"IDTinhTrangCV\""
                + " LEFT JOIN \"User\" th ON th.\"IDUser\" = x.\"IDNguoiThucHien\" LEFT JOIN \"User\" lp ON lp.\"IDUser\" = x.\"IDNguoiLap\""
                + " WHERE 1=1" + (idUser == Guid.Empty ? "" : " AND (x.\"IDNguoiThucHien\" = @p0 OR x.\"IDNguoiLap\" = @p0)") + Contains("l.\"TenLoaiKH\"", 1) + Contains("k.\"MaKH\"", 2)
                + Contains("k.\"TenKH\"", 3) + Contains("d.\"TenLoaiDV\"", 4) + Contains("t.\"TenTinhTrangCV\"", 5) + Contains("x.\"MucUuTien\"", 6)
                + Contains("th.\"Name\"", 7) + Contains("lp.\"Name\"", 8) + OnDay("x.\"NgayLap\"", 9) + And(dynamic, values) + " ORDER BY x.\"NgayLap\" DESC",
                values.ToArray());
        }
    }
}
