/*
 * Exercises the search and report calls for KhieuNai, DonHang and CongViec. It also covers the
 * cascading delete of CongViec subtasks and the span counts of Report_BaoCaoTongHop. A
 * per-instance tag goes into user names, MaKH and TenKH, so name and code filters match only this
 * test's rows. NewUser and Customer create the people and the customer each test links its records
 * to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class KhieuNaiDonHangCongViecTests
    {
        private readonly FensatroWebService ws = Service.Create();
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a fresh tag.
        /// </summary>
        private readonly string tag = Service.Unique("");

        /// <summary>
        /// A unique Username; the searches below match on Name, which carries the tag.
        /// </summary>
        private User NewUser(string name)
        {
            return ws.User_Save(new User { Username = Service.Unique("u"), Name = name + " " + tag }, Service.Permissions(), Service.Admin, Service.Password);
        }

        /// <summary>
        /// MaKH and TenKH both carry the tag; each test calls this once.
        /// </summary>
        private KhachHang Customer()
        {
            return ws.KhachHang_Save(new KhachHang { MaKH = "KH" + tag, TenKH = "Khách " + tag }, new List<NguoiLienHe>(), new List<Guid>(), Service.Admin, Service.Password);
        }

        /// <summary>
        /// Fails unless there is exactly one row, then returns that row's value in the named column
        /// as a Guid.
        /// </summary>
        private static Guid Single(DataSet ds, string key)
        {
            return (Guid)ds.Tables[0].Rows.Cast<DataRow>().Single()[key];
        }

        [Fact]
        public void KhieuNaiByReceiverAndByDay()
        {
            KhachHang kh = Customer();
            User an = NewUser("An"), binh = NewUser("Bình");
            KhieuNai a = ws.KhieuNai_Save(new KhieuNai { IDKhachHang = kh.Id, IDNguoiTiepNhan = an.Id, NgayTiepNhan = new DateTime(2026, 2, 3, 10, 0, 0) }, Service.Admin, Service.Password);
            KhieuNai b = ws.KhieuNai_Save(new KhieuNai { IDKhachHang = kh.Id, IDNguoiTiepNhan = binh.Id, NgayTiepNhan = new DateTime(2026, 2, 4) }, Service.Admin, Service.Password);

            // Filters by customer name and by receiver name ("An " plus the tag), which only a
            // matches.
            DataSet ds = ws.KhieuNai_SelectCondition("", "", kh.TenKH, "", "", "An " + tag, "", "", Service.Admin, Service.Password);
            Assert.Equal(a.Id, Single(ds, "IDKhieuNai"));
            // The row carries the receiver's Name as TenNguoiTiepNhan.
            Assert.Equal(an.Name, ds.Tables[0].Rows[0]["TenNguoiTiepNhan"]);
            // The day string matches b's NgayTiepNhan; a, received at 10:00 the day before, falls
            // outside.
            Assert.Equal(b.Id, Single(ws.KhieuNai_SelectThongKe(kh.MaKH, "", "2026-02-04", "", Service.Admin, Service.Password), "IDKhieuNai"));
        }

        [Fact]
        public void DonHangByHandlerAndByNumber()
        {
            KhachHang kh = Customer();
            User an = NewUser("An"), binh = NewUser("Bình");
            DonHang a = ws.DonHang_Save(new DonHang { SoDonHang = "DH1-" + tag, IDKhachHang = kh.Id, IDNguoiXuLy = an.Id }, Service.Admin, Service.Password);
            DonHang b = ws.DonHang_Save(new DonHang { SoDonHang = "DH2-" + tag, IDKhachHang = kh.Id, IDNguoiXuLy = binh.Id }, Service.Admin, Service.Password);

            // The customer code in the second argument and the handler name in the fifth argument
            // select b.
            Assert.Equal(b.Id, Single(ws.DonHang_SelectCondition("", kh.MaKH, "", "", "Bình " + tag, "", "", Service.Admin, Service.Password), "IDDonHang"));
            // The first argument matches SoDonHang, and "DH1-" plus the tag does not occur in b's
            // number.
            Assert.Equal(a.Id, Single(ws.DonHang_SelectThongKe("DH1-" + tag, "", "", "", "", Service.Admin, Service.Password), "IDDonHang"));
        }

        [Fact]
        public void CongViecOfUserAndByPriority()
        {
            KhachHang kh = Customer();
            User an = NewUser("An"), binh = NewUser("Bình");
            CongViec mine = ws.CongViec_Save(new CongViec { IDKhachHang = kh.Id, IDNguoiLap = binh.Id, IDNguoiThucHien = an.Id, MucUuTien = "Cao" }, Service.Admin, Service.Password);
            CongViec other = ws.CongViec_Save(new CongViec { IDKhachHang = kh.Id, IDNguoiLap = binh.Id, IDNguoiThucHien = binh.Id, MucUuTien = "Thấp" }, Service.Admin, Service.Password);

            // The first argument limits results to tasks whose IDNguoiThucHien is an, and the row
            // carries the creator's Name as TenNguoiLap.
            DataSet ds = ws.CongViec_SelectCondition(an.Id, "", "", kh.TenKH, "", "", "", "", "", "", "", Service.Admin, Service.Password);
            Assert.Equal(mine.Id, Single(ds, "IDCongViec"));
            Assert.Equal(binh.Name, ds.Tables[0].Rows[0]["TenNguoiLap"]);
            // Guid.Empty means no user filter, and the priority "Thấp" then picks the other task.
            Assert.Equal(other.Id, Single(ws.CongViec_SelectCondition(Guid.Empty, "", "", kh.TenKH, "", "", "Thấp", "", "", "", "", Service.Admin, Service.Password), "IDCongViec"));
        }

        [Fact]
        public void CongViecDeleteRemovesSubtasks()
        {
            CongViec top = ws.CongViec_Save(new CongViec(), Service.Admin, Service.Password);
            CongViec sub = ws.CongViec_Save(new CongViec { IDCongViecMe = top.Id }, Service.Admin, Service.Password);
            // A three-level chain shows that the delete goes down more than one level.
            CongViec subSub = ws.CongViec_Save(new CongViec { IDCongViecMe = sub.Id }, Service.Admin, Service.Password);

            ws.CongViec_Delete(top.Id, Service.Admin, Service.Password);
            Assert.All(new[] { top, sub, subSub }, c => Assert.Null(ws.CongViec_Get(c.Id, Service.Admin, Service.Password)));
        }

        [Fact]
        public void ReportCountsWithinTheSpan()
        {
            LoaiDV loai = ws.LoaiDV_Save(new LoaiDV { TenLoaiDV = "DV " + tag, TablePhuLuc = "PLKhac" }, Service.Admin, Service.Password);
            // Signed at 15:00 on the span's last day and liquidated on its first day, so it adds
            // to both contract counts. The end day therefore counts as a whole day.
            ws.PLKhac_Save(new HopDong { IDLoaiDV = loai.Id, NgayKy = new DateTime(2026, 4, 30, 15, 0, 0), NgayThanhLy = new DateTime(2026, 4, 1) }, new PLKhac(), Service.Admin, Service.Password);
            // Signed the day after the span, so it is not counted.
            ws.PLKhac_Save(new HopDong { IDLoaiDV = loai.Id, NgayKy = new DateTime(2026, 5, 1) }, new PLKhac(), Service.Admin, Service.Password);
            ws.KhieuNai_Save(new KhieuNai { IDLoaiDV = loai.Id, NgayTiepNhan = new DateTime(2026, 4, 2) }, Service.Admin, Service.Password);
            // Received the day before the span, so the DonHang count stays 0.
            ws.DonHang_Save(new DonHang { IDLoaiDV = loai.Id, NgayTiepNhan = new DateTime(2026, 3, 31) }, Service.Admin, Service.Password);

            // The unique TenLoaiDV picks this test's row out of the report.
            DataRow row = ws.Report_BaoCaoTongHop(new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), Service.Admin, Service.Password).Tables[0].Select("TenLoaiDV='" + loai.TenLoaiDV + "'").Single();
            // Convert.ToInt32 lets the comparison hold whatever integer type the count columns
            // come back as.
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { "SoLuongHopDongKy", "SoLuongHopDongThanhLy", "SoLuongKhieuNai", "SoLuongDonHang" }.Select(c => Convert.ToInt32(row[c])));
        }
    }
}
