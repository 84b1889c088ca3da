/*
 * Tests the HopDong_Select...ThongKe statistics queries for each kind of appendix, plus several
 * lookups that join names from related tables. Each test saves two contracts that differ in one
 * field and checks that filtering on that field returns exactly the expected one. Often it also
 * checks the MoTa column built from detail rows. A tag made by Service.Unique goes into names and
 * signing units, so filters on it ignore rows left by other tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class ThongKeTests
    {
        private readonly FensatroWebService ws = Service.Create();
        /// <summary>
        /// A shared empty Guid list, passed as the last list argument of the appendix saves that
        /// take one.
        /// </summary>
        private readonly List<Guid> none = new List<Guid>();
        /// <summary>
        /// Service.Unique is called with an empty prefix. xUnit builds a new class instance for
        /// each test, so every test gets its own tag.
        /// </summary>
        private readonly string tag = Service.Unique("");

        /// <summary>
        /// Saves a LoaiDV whose TablePhuLuc names the appendix table or tables. It then returns an
        /// unsaved HopDong of that type with a unique SoHD, the given TenDonViKy and a fixed NgayKy
        /// that later date filters match.
        /// </summary>
        private HopDong Contract(string table, string donVi)
        {
            LoaiDV loai = ws.LoaiDV_Save(new LoaiDV { TenLoaiDV = "DV " + tag, TablePhuLuc = table }, Service.Admin, Service.Password);
            return new HopDong { IDLoaiDV = loai.Id, SoHD = Service.Unique("HD"), TenDonViKy = donVi, NgayKy = new DateTime(2026, 7, 8) };
        }

        /// <summary>
        /// Enumerable.Single throws unless the first table has exactly one row, so every use is
        /// also an assertion.
        /// </summary>
        private static DataRow Single(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void PLMMSIThongKeByNameAndOpenRange()
        {
            LoaiPhuongTien lpt = ws.LoaiPhuongTien_Save(new LoaiPhuongTien { TenLoaiPhuongTien = "Tàu " + tag }, Service.Admin, Service.Password);
            HopDong small = ws.PLMMSI_Save(Contract("PLMMSI", ""), new PLMMSI { IDLoaiPhuongTien = lpt.Id, TongDungTich = 100 }, new List<EPIRB>(), none, Service.Admin, Service.Password);
            ws.PLMMSI_Save(Contract("PLMMSI", ""), new PLMMSI { IDLoaiPhuongTien = lpt.Id, TongDungTich = 300 }, new List<EPIRB>(), none, Service.Admin, Service.Password);

            // With the vehicle type's name as filter, the bounds 0 and 200 keep the contract with
            // 100 and drop the one with 300. The call with 100 and 0 returns both, so the lower
            // bound is inclusive and a zero upper bound leaves the range open.
            DataRow row = Single(ws.HopDong_SelectPLMMSIThongKe("", lpt.TenLoaiPhuongTien, "", 0, 200, "", "", "", Service.Admin, Service.Password));
            Assert.Equal(small.SoHD, row["SoHD"]);
            Assert.Equal(lpt.TenLoaiPhuongTien, row["TenLoaiPhuongTien"]);
            Assert.Equal(2, ws.HopDong_SelectPLMMSIThongKe("", lpt.TenLoaiPhuongTien, "", 100, 0, "", "", "", Service.Admin, Service.Password).Tables[0].Rows.Count);
        }

        [Fact]
        public void PLIMNThongKeWithMoTa()
        {
            // Only this contract has a GMDSS starting with the tag plus "A", and only it has a
            // service row.
            HopDong kept = ws.PLIMN_Save(Contract("PLIMN", ""), new PLIMN { GMDSS = tag + "A1" }, new List<PLIMNDichVu> { new PLIMNDichVu { MoTa = "Fleet77" } }, none, Service.Admin, Service.Password);
            ws.PLIMN_Save(Contract("PLIMN", ""), new PLIMN { GMDSS = tag + "B1" }, new List<PLIMNDichVu>(), none, Service.Admin, Service.Password);

            DataRow row = Single(ws.HopDong_SelectPLIMNThongKe("", tag + "A", "", "", "", "", "", "", "", Service.Admin, Service.Password));
            Assert.Equal(kept.SoHD, row["SoHD"]);
            // MoTa puts ", " after each detail description, so a single row gives the text
            // followed by that separator.
            Assert.Equal("Fleet77, ", row["MoTa"]);
        }

        [Fact]
        public void PLVT02ThongKeByDonViKyWithMoTa()
        {
            HopDong kept = Contract("PLVT02", "Đơn vị A " + tag);
            ws.PLVT02_Save(kept, new[] { new PLVT02 { MoTa = "Trạm A" } }, null, Service.Admin, Service.Password);
            ws.PLVT02_Save(Contract("PLVT02", "Đơn vị B " + tag), new[] { new PLVT02 { MoTa = "Trạm B" } }, null, Service.Admin, Service.Password);

            // Filtering on "A " plus the tag matches only the first signing unit through part of
            // TenDonViKy. MoTa again ends with the separator.
            DataRow row = Single(ws.HopDong_SelectPLVT02ThongKe("A " + tag, "", "", "", Service.Admin, Service.Password));
            Assert.Equal(kept.SoHD, row["SoHD"]);
            Assert.Equal("Trạm A, ", row["MoTa"]);
        }

        [Fact]
        public void PLKyThuatThietBiThongKeByExpiryWithMoTa()
        {
            LoaiThietBi loai = ws.LoaiThietBi_Save(new LoaiThietBi { TenLoaiThietBi = "Radar" }, Service.Admin, Service.Password);
            // Only the first device points at the saved LoaiThietBi, and the two expiry dates are
            // a day apart. So the expiry filter picks out one contract, and MoTa shows the type's
            // name.
            HopDong kept = ws.PLKyThuat_Save(Contract("PLKyThuat", tag), new List<PLKyThuatThietBi> { new PLKyThuatThietBi { IDThietBi = loai.Id, NgayHetHan = new DateTime(2027, 1, 2) } }, none, Service.Admin, Service.Password);
            ws.PLKyThuat_Save(Contract("PLKyThuat", tag), new List<PLKyThuatThietBi> { new PLKyThuatThietBi { NgayHetHan = new DateTime(2027, 1, 3) } }, none, Service.Admin, Service.Password);

            // Date filters are passed as yyyy-MM-dd strings, and an empty string leaves a filter
            // off.
            DataRow row = Single(ws.HopDong_SelectPLKyThuatThietBiThongKe(tag, "", "2027-01-02", "", "", "", Service.Admin, Service.Password));
            Assert.Equal(kept.SoHD, row["SoHD"]);
            Assert.Equal("Radar, ", row["MoTa"]);
        }

        [Fact]
        public void PLKhacThongKeByGuiHoaDon()
        {
            HopDong kept = ws.PLKhac_Save(Contract("PLKhac", tag), new PLKhac { GuiHoaDon = "Có" }, Service.Admin, Service.Password);
            ws.PLKhac_Save(Contract("PLKhac", tag), new PLKhac { GuiHoaDon = "Không" }, Service.Admin, Service.Password);

            // The GuiHoaDon filter separates the two tagged contracts, which differ only in that
            // value.
            Assert.Equal(kept.SoHD, Single(ws.HopDong_SelectPLKhacThongKe(tag, "", "", "Có", "", Service.Admin, Service.Password))["SoHD"]);
        }

        [Fact]
        public void PLVTHangHaiThongKeNarrowedByDynamic()
        {
            // TablePhuLuc lists three appendix tables separated by commas for the combined
            // PLVTHangHai save.
            HopDong a = Contract("PLCplus,PLInmarsat,PLVTDHangHai", tag), b = Contract("PLCplus,PLInmarsat,PLVTDHangHai", tag);
            // The backslash checks that such a SoHD survives saving and the quoted comparison in
            // the raw condition below.
            a.SoHD += @"\7";
            // Subscriber numbers travel as a DataTable inside the PLVTDHangHai detail.
            DataTable thueBao = new DataTable("ThueBao");
            thueBao.Columns.Add("SoThueBao");
            thueBao.Rows.Add("TB-9");
            foreach (HopDong hd in new[] { a, b })
                ws.PLVTHangHai_Save(hd, new DataSet(), null, null, new List<PLVTDHangHai> { new PLVTDHangHai { ThueBao = thueBao } }, Service.Admin, Service.Password);

            // Both contracts share the tag and the signing date, so the date filter gives two
            // rows. The fourth argument is a raw SQL condition over alias h, and it narrows the
            // result to one contract.
            Assert.Equal(2, ws.HopDong_SelectPLVTHangHaiThongKe(tag, "2026-07-08", "", "", Service.Admin, Service.Password).Tables[0].Rows.Count);
            DataRow row = Single(ws.HopDong_SelectPLVTHangHaiThongKe(tag, "", "", "h.SoHD = '" + a.SoHD + "'", Service.Admin, Service.Password));
            Assert.Equal(a.SoHD, row["SoHD"]);
            // MoTa starts with a section label, then each subscriber number followed by ", ".
            // StartsWith leaves room for text after that.
            Assert.StartsWith("VTD Hàng Hải: TB-9, ", (string)row["MoTa"]);
        }

        [Fact]
        public void AccountThongKeByNgayThanhLy()
        {
            HopDong a = Contract("PLCplus,PLInmarsat,PLVTDHangHai", tag), b = Contract("PLCplus,PLInmarsat,PLVTDHangHai", tag);
            // Only a has NgayThanhLy set, so filtering on that date must return just a's account.
            a.NgayThanhLy = new DateTime(2026, 9, 1);
            foreach (HopDong hd in new[] { a, b })
            {
                DataTable accounts = new DataTable("Accounts");
                accounts.Columns.Add("Account");
                accounts.Rows.Add("acc-" + hd.SoHD);
                // Here the account table goes in through the PLCplus list while the other two
                // lists are null, the reverse of the test above.
                ws.PLVTHangHai_Save(hd, new DataSet(), new List<PLCplus> { new PLCplus { Accounts = accounts } }, null, null, Service.Admin, Service.Password);
            }

            DataRow row = Single(ws.HopDong_SelectAccountThongKe(tag, "", "2026-09-01", "", Service.Admin, Service.Password));
            Assert.Equal("acc-" + a.SoHD, row["Account"]);
        }

        [Fact]
        public void LookupsWithTheirNames()
        {
            string craft = "Xuồng " + tag;
            // Two contracts share one PhuongTienCuuSinh, yet the lookup returns it once, so it
            // lists distinct values.
            HopDong hd = ws.PLMMSI_Save(Contract("PLMMSI", ""), new PLMMSI { PhuongTienCuuSinh = craft }, new List<EPIRB>(), none, Service.Admin, Service.Password);
            ws.PLMMSI_Save(Contract("PLMMSI", ""), new PLMMSI { PhuongTienCuuSinh = craft }, new List<EPIRB>(), none, Service.Admin, Service.Password);
            Assert.Single(ws.PLMMSI_GetPhuongTienCuuSinh(Service.Admin, Service.Password).Tables[0].Select("PhuongTienCuuSinh='" + craft + "'"));

            LoaiEPIRB loaiE = ws.LoaiEPIRB_Save(new LoaiEPIRB { TenLoaiEPIRB = "406MHz" }, Service.Admin, Service.Password);
            NhaSXEPIRB nsx = ws.NhaSXEPIRB_Save(new NhaSXEPIRB { TenNhaSXEPIRB = "Hãng X" }, Service.Admin, Service.Password);
            // The saved PLMMSI is reloaded for its Id. The contract is then saved again with one
            // EPIRB that references the new type and maker.
            PLMMSI mmsi = ws.PLMMSI_GetFromIDHopDong(hd.Id, Service.Admin, Service.Password);
            ws.PLMMSI_Save(hd, mmsi, new List<EPIRB> { new EPIRB { IDLoaiEPIRB = loaiE.Id, IDNhaSXEPIRB = nsx.Id } }, none, Service.Admin, Service.Password);
            DataRow e = Single(ws.EPIRB_SelectCondition(mmsi.Id, Service.Admin, Service.Password));
            // EPIRB_SelectCondition returns the names from both lookup tables, not only their Ids.
            Assert.Equal(new object[] { "406MHz", "Hãng X" }, new[] { e["TenLoaiEPIRB"], e["TenNhaSXEPIRB"] });

            LoaiDV dv = ws.LoaiDV_Save(new LoaiDV { TenLoaiDV = "DV " + tag }, Service.Admin, Service.Password);
            TienTe tt = ws.TienTe_Save(new TienTe { TenTienTe = "USD " + tag }, Service.Admin, Service.Password);
            TienDichVu fee = ws.TienDichVu_Save(new TienDichVu { IDLoaiDV = dv.Id, IDTienTe = tt.Id }, Service.Admin, Service.Password);
            // TienDichVu_SelectCondition takes no filter, so the new row is found locally with
            // DataTable.Select on its Id.
            DataRow f = ws.TienDichVu_SelectCondition(Service.Admin, Service.Password).Tables[0].Select(string.Format("IDTienDichVu='{0}'", fee.Id)).Single();
            Assert.Equal(new object[] { dv.TenLoaiDV, tt.TenTienTe }, new[] { f["TenLoaiDV"], f["TenTienTe"] });

            LoaiPL pl = ws.LoaiPL_Save(new LoaiPL { TenLoaiPL = "PL " + tag, IDLoaiDV = dv.Id }, Service.Admin, Service.Password);
            // LoaiPL_SelectCondition likewise returns every row, with the LoaiDV name joined in.
            Assert.Equal(dv.TenLoaiDV, ws.LoaiPL_SelectCondition(Service.Admin, Service.Password).Tables[0].Select(string.Format("IDLoaiPL='{0}'", pl.Id)).Single()["TenLoaiDV"]);
        }
    }
}
