/*
 * Exercises the customer (KhachHang) operations of the web service: saving with contacts and
 * deleting them, searching by name, contact, MMSI, province and revenue range, computing the next
 * MaKH, and record-level security between user groups. Unique names and tags keep each test's
 * queries to its own rows. Save and Ids wrap the common save call and the extraction of result
 * IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class KhachHangTests
    {
        private readonly FensatroWebService ws = Service.Create();

        /// <summary>
        /// Turns contact names into NguoiLienHe objects and deletes no contacts.
        /// </summary>
        private KhachHang Save(KhachHang kh, params string[] contacts)
        {
            return ws.KhachHang_Save(kh, contacts.Select(c => new NguoiLienHe { TenNguoiLienHe = c }).ToList(), new List<Guid>(), Service.Admin, Service.Password);
        }

        /// <summary>
        /// Returns IDKhachHang from every row of the first table, in row order.
        /// </summary>
        private static Guid[] Ids(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (Guid)r["IDKhachHang"]).ToArray();
        }

        [Fact]
        public void SaveWithContactsThenDeleteOne()
        {
            KhachHang kh = Save(new KhachHang { TenKH = "Cảng Hải Phòng" }, "Anh Tuấn", "Chị Hoa");
            DataTable dt = ws.NguoiLienHe_SelectCondition(kh.Id, Service.Admin, Service.Password).Tables[0];
            // Contacts come back in the order they were saved.
            Assert.Equal(new[] { "Anh Tuấn", "Chị Hoa" }, dt.Rows.Cast<DataRow>().Select(r => r["TenNguoiLienHe"]));

            // Re-saving with no new contacts and the first contact's ID deletes only that contact.
            ws.KhachHang_Save(kh, new List<NguoiLienHe>(), new List<Guid> { (Guid)dt.Rows[0]["IDNguoiLienHe"] }, Service.Admin, Service.Password);
            dt = ws.NguoiLienHe_SelectCondition(kh.Id, Service.Admin, Service.Password).Tables[0];
            Assert.Equal("Chị Hoa", Assert.Single(dt.Rows.Cast<DataRow>())["TenNguoiLienHe"]);
        }

        [Fact]
        public void SelectConditionByNameAndByContact()
        {
            // The tag is added to every name so that substring searches match only this test's
            // data.
            string tag = Service.Unique("");
            Tinh tinh = ws.Tinh_Save(new Tinh { TenTinh = "Quảng Ninh " + tag }, Service.Admin, Service.Password);
            KhachHang a = Save(new KhachHang { TenKH = "Công ty Biển Đông " + tag, IDTinh = tinh.Id }, "Ông Nam " + tag, "Bà Lan " + tag);
            KhachHang b = Save(new KhachHang { TenKH = "Công ty Sông Hồng " + tag }, "Ông Hải " + tag);

            // A part of TenKH is enough to match through the third argument. The row also carries
            // TenTinh from the linked Tinh.
            DataSet ds = ws.KhachHang_SelectCondition("", "", "Biển Đông " + tag, "", "", "", "", Service.Admin, Service.Password);
            Assert.Equal(new[] { a.Id }, Ids(ds));
            Assert.Equal("Quảng Ninh " + tag, ds.Tables[0].Rows[0]["TenTinh"]);
            // The seventh argument searches contact names: "Lan" finds a through its second
            // contact, and "Hải" finds b.
            Assert.Equal(new[] { a.Id }, Ids(ws.KhachHang_SelectCondition("", "", "", "", "", "", "Lan " + tag, Service.Admin, Service.Password)));
            Assert.Equal(new[] { b.Id }, Ids(ws.KhachHang_SelectCondition("", "", "", "", "", "", "Hải " + tag, Service.Admin, Service.Password)));
            // Both customers match once each, although a has two contacts that match, so the
            // search adds no duplicate rows.
            Assert.Equal(2, Ids(ws.KhachHang_SelectCondition("", "", tag, "", "", "", tag, Service.Admin, Service.Password)).Length);
        }

        [Fact]
        public void NextMaKHComparesAsNumbers()
        {
            // Reads the current next code as a number, so the codes saved next are known to be
            // larger or smaller.
            long next = long.Parse(ws.KhachHang_GetNextMaKH(Service.Admin, Service.Password));
            Save(new KhachHang { MaKH = (next + 100).ToString() });
            Save(new KhachHang { MaKH = "99" });
            // The result is next+101, so codes are compared as numbers. If next were 5, saving
            // "105" and "99" gives 106, while a text comparison would rank "99" highest.
            Assert.Equal((next + 101).ToString(), ws.KhachHang_GetNextMaKH(Service.Admin, Service.Password));
        }

        [Fact]
        public void SearchAdvanceByMMSI()
        {
            string mmsi = Service.Unique("574");
            KhachHang a = Save(new KhachHang { TenKH = "Chủ tàu" }), b = Save(new KhachHang { TenKH = "Chủ tàu" });
            ws.PLMMSI_Save(new HopDong { IDKhachHang = a.Id }, new PLMMSI { TenTau = "Hải Âu", MMSI = mmsi }, new List<EPIRB>(), new List<Guid>(), Service.Admin, Service.Password);
            // b's MMSI differs only in its first character, and both customers share TenKH and
            // TenTau, so only a whole-MMSI match can tell them apart.
            ws.PLMMSI_Save(new HopDong { IDKhachHang = b.Id }, new PLMMSI { TenTau = "Hải Âu", MMSI = "x" + mmsi.Substring(1) }, new List<EPIRB>(), new List<Guid>(), Service.Admin, Service.Password);

            Assert.Equal(new[] { a.Id }, Ids(ws.KhachHang_SearchAdvance("", "", "", mmsi, "", "", Service.Admin, Service.Password)));
        }

        [Fact]
        public void SelectThongKeByRevenueRange()
        {
            LoaiKH loai = ws.LoaiKH_Save(new LoaiKH { TenLoaiKH = Service.Unique("Loại ") }, Service.Admin, Service.Password);
            KhachHang small = Save(new KhachHang { IDLoaiKH = loai.Id, DoanhThuNam = 50, SoLuongNhanVien = 10 });
            Save(new KhachHang { IDLoaiKH = loai.Id, DoanhThuNam = 500, SoLuongNhanVien = 10 });

            // Revenue limits 0 to 100 keep the customer with 50 and drop the one with 500.
            Assert.Equal(new[] { small.Id }, Ids(ws.KhachHang_SelectThongKe("", "", loai.TenLoaiKH, "", 0, 0, 0, 100, Service.Admin, Service.Password)));
            // With the revenue pair at 0, 0 both customers are returned, so zero limits do not
            // filter. The employee range 10 to 10 includes both.
            Assert.Equal(2, Ids(ws.KhachHang_SelectThongKe("", "", loai.TenLoaiKH, "", 10, 10, 0, 0, Service.Admin, Service.Password)).Length);
        }

        [Fact]
        public void SelectTinhListsProvincesWithCustomersOnce()
        {
            Tinh used = ws.Tinh_Save(new Tinh { TenTinh = Service.Unique("Tỉnh ") }, Service.Admin, Service.Password);
            Tinh unused = ws.Tinh_Save(new Tinh { TenTinh = Service.Unique("Tỉnh ") }, Service.Admin, Service.Password);
            Save(new KhachHang { IDTinh = used.Id });
            Save(new KhachHang { IDTinh = used.Id });

            DataTable dt = ws.KhachHang_SelectTinh(Service.Admin, Service.Password).Tables[0];
            // A province with two customers is listed once; one with none is not listed.
            Assert.Single(dt.Select(string.Format("IDTinh='{0}'", used.Id)));
            Assert.Empty(dt.Select(string.Format("IDTinh='{0}'", unused.Id)));
        }

        [Fact]
        public void SecuredCustomerHiddenFromAnotherGroupShownToAdmin()
        {
            GroupUser ga = ws.GroupUser_Save(new GroupUser { GroupUserName = "A" }, Service.Permissions(), Service.Admin, Service.Password);
            GroupUser gb = ws.GroupUser_Save(new GroupUser { GroupUserName = "B" }, Service.Permissions(), Service.Admin, Service.Password);
            string ua = Service.Unique("ua"), ub = Service.Unique("ub");
            // Users in groups A and B, so that visibility can be compared across groups.
            ws.User_Save(new User { Username = ua, IDGroupUser = ga.Id }, Service.Permissions(), Service.Admin, Service.Password);
            ws.User_Save(new User { Username = ub, IDGroupUser = gb.Id }, Service.Permissions(), Service.Admin, Service.Password);
            // The admin account is saved as well, with no group set.
            ws.User_Save(new User { Username = Service.Admin }, Service.Permissions(), Service.Admin, Service.Password);

            string name = Service.Unique("Bí mật ");
            // Saved by ua with RecordSecurityLevel 1, which ties the row to ua's group.
            KhachHang kh = ws.KhachHang_Save(new KhachHang { TenKH = name, RecordSecurityLevel = 1 }, new List<NguoiLienHe>(), new List<Guid>(), ua, Service.Password);

            // ua's group sees the row, user B's group does not, and admin sees it.
            Assert.Equal(new[] { kh.Id }, Ids(ws.KhachHang_SelectCondition("", "", name, "", "", "", "", ua, Service.Password)));
            Assert.Empty(Ids(ws.KhachHang_SelectCondition("", "", name, "", "", "", "", ub, Service.Password)));
            Assert.Equal(new[] { kh.Id }, Ids(ws.KhachHang_SelectCondition("", "", name, "", "", "", "", Service.Admin, Service.Password)));
        }
    }
}
