/*
 * Exercises the web service's contract (HopDong) operations end to end. It covers saving each
 * annex kind with its child rows and deletion lists, cascading deletes, queuing child-row
 * deletions for a branch site, and the search, paging and listing queries. Each test creates its
 * own service types through Loai, with unique names, so that filters return only that test's rows.
 * Contract builds an unsaved contract, and SaveVtd performs the standard save of three annexes
 * that most tests start from. Every call passes the admin credentials.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class HopDongTests
    {
        /// <summary>
        /// Comma-separated list stored as TablePhuLuc for a service type whose contracts carry the
        /// three annex kinds that PLVTHangHai_Save writes together.
        /// </summary>
        private const string Vtd = "PLCplus,PLInmarsat,PLVTDHangHai";
        /// <summary>
        /// xUnit makes a new class instance for every test, so each test gets its own service
        /// object.
        /// </summary>
        private readonly FensatroWebService ws = Service.Create();
        /// <summary>
        /// Passed as the deletion-ID list when a save should remove nothing.
        /// </summary>
        private readonly List<Guid> none = new List<Guid>();

        /// <summary>
        /// Saves a new service type whose unique TenLoaiDV keeps type filters from matching other
        /// tests' rows; the table argument becomes its TablePhuLuc.
        /// </summary>
        private LoaiDV Loai(string table)
        {
            return ws.LoaiDV_Save(new LoaiDV { TenLoaiDV = Service.Unique("DV "), TablePhuLuc = table }, Service.Admin, Service.Password);
        }

        /// <summary>
        /// Returns an unsaved contract with a unique SoHD and a fixed NgayKy, which the date filter
        /// in SelectConditionFindsContractsWithTheirDescription matches. With no customer given,
        /// IDKhachHang is Guid.Empty.
        /// </summary>
        private HopDong Contract(LoaiDV loai, KhachHang kh = null)
        {
            return new HopDong { IDLoaiDV = loai.Id, IDKhachHang = kh == null ? Guid.Empty : kh.Id, SoHD = Service.Unique("HD"), NgayKy = new DateTime(2026, 5, 6) };
        }

        /// <summary>
        /// The select methods return their rows in the first table.
        /// </summary>
        private int Count(DataSet ds)
        {
            return ds.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Turns any *_SelectDynamic method group, which takes a where clause, an order, a user and
        /// a password, into a row count with no ordering.
        /// </summary>
        private int CountOf(Func<string, string, string, string, DataSet> select, string where)
        {
            return Count(select(where, "", Service.Admin, Service.Password));
        }

        /// <summary>
        /// Builds a single-column table with one row per value; its column type is string by
        /// default. With no values it is an empty table that callers fill and retype later.
        /// </summary>
        private static DataTable Rows(string name, string column, params string[] values)
        {
            DataTable dt = new DataTable(name);
            dt.Columns.Add(column);
            foreach (string v in values)
                dt.Rows.Add(v);
            return dt;
        }

        /// <summary>
        /// Saves one annex of each kind, with 2 accounts, 1 IMN and 2 ThueBao rows. Later tests
        /// rely on these counts, for example the 2, 1, 2 expected in MoTa. The empty DataSet means
        /// nothing is deleted, and the out parameters give callers the annex objects to build Id
        /// filters from.
        /// </summary>
        private HopDong SaveVtd(HopDong hd, out PLCplus cplus, out PLInmarsat inmarsat, out PLVTDHangHai vtd)
        {
            cplus = new PLCplus { SoPL = "PL-C", Accounts = Rows("Accounts", "Account", "acc1", "acc2") };
            inmarsat = new PLInmarsat { IMNs = Rows("IMNs", "IMN", "IMN-1") };
            vtd = new PLVTDHangHai { ThueBao = Rows("ThueBao", "SoThueBao", "TB-1", "TB-2") };
            return ws.PLVTHangHai_Save(hd, new DataSet(), new List<PLCplus> { cplus }, new List<PLInmarsat> { inmarsat }, new List<PLVTDHangHai> { vtd }, Service.Admin, Service.Password);
        }

        [Fact]
        public void AnnexesSavedAndReadByContractWithChildRows()
        {
            // Each block below uses a new service type whose TablePhuLuc names the annex kind it
            // saves.
            HopDong hd = Contract(Loai("PLIMN"));
            PLIMNDichVu dv1 = new PLIMNDichVu { IMN = "1", MoTa = "Fleet" }, dv2 = new PLIMNDichVu { IMN = "2", MoTa = "Mini-C" };
            // The first save creates the annex with two services and deletes nothing.
            hd = ws.PLIMN_Save(hd, new PLIMN { SoPL = "1" }, new List<PLIMNDichVu> { dv1, dv2 }, none, Service.Admin, Service.Password);
            // Reads the annex back to get the stored object and its Id for the second save and the
            // filter.
            PLIMN imn = ws.PLIMN_GetFromIDHopDong(hd.Id, Service.Admin, Service.Password);
            // Re-saves with no new services and dv1 in the deletion list, so only dv2 should
            // remain.
            ws.PLIMN_Save(hd, imn, new List<PLIMNDichVu>(), new List<Guid> { dv1.Id }, Service.Admin, Service.Password);
            Assert.Equal(1, CountOf(ws.PLIMNDichVu_SelectDynamic, string.Format("IDPLIMN='{0}'", imn.Id)));

            hd = Contract(Loai("PLMMSI"));
            EPIRB e1 = new EPIRB(), e2 = new EPIRB();
            // The same add-then-delete pattern with EPIRB children, checking afterwards that the
            // survivor is e2 itself and not just any single row.
            hd = ws.PLMMSI_Save(hd, new PLMMSI { MMSI = "574001" }, new List<EPIRB> { e1, e2 }, none, Service.Admin, Service.Password);
            PLMMSI mmsi = ws.PLMMSI_GetFromIDHopDong(hd.Id, Service.Admin, Service.Password);
            Assert.Equal("574001", mmsi.MMSI);
            ws.PLMMSI_Save(hd, mmsi, new List<EPIRB>(), new List<Guid> { e1.Id }, Service.Admin, Service.Password);
            Assert.Equal(e2.Id, (Guid)ws.EPIRB_SelectDynamic(string.Format("IDPLMMSI='{0}'", mmsi.Id), "", Service.Admin, Service.Password).Tables[0].Rows.Cast<DataRow>().Single()["IDEPIRB"]);

            // PLKhac has no child rows, so only a round trip of SoPL is checked.
            hd = ws.PLKhac_Save(Contract(Loai("PLKhac")), new PLKhac { SoPL = "K1" }, Service.Admin, Service.Password);
            Assert.Equal("K1", ws.PLKhac_GetFromIDHopDong(hd.Id, Service.Admin, Service.Password).SoPL);

            PLKyThuatThietBi t1 = new PLKyThuatThietBi(), t2 = new PLKyThuatThietBi();
            // PLKyThuat takes its child list directly, with no annex object, and is read back by
            // contract.
            hd = ws.PLKyThuat_Save(Contract(Loai("PLKyThuat")), new List<PLKyThuatThietBi> { t1, t2 }, none, Service.Admin, Service.Password);
            ws.PLKyThuat_Save(hd, new List<PLKyThuatThietBi>(), new List<Guid> { t1.Id }, Service.Admin, Service.Password);
            Assert.Equal(t2.Id, ws.PLKyThuatThietBi_GetFromIDHopDong(hd.Id, Service.Admin, Service.Password).Single().Id);

            hd = Contract(Loai("PLVT02"));
            PLVT02 a = new PLVT02 { MoTa = "a" }, b = new PLVT02 { MoTa = "b" };
            // A null deletion list is accepted here and deletes nothing.
            ws.PLVT02_Save(hd, new[] { a, b }, null, Service.Admin, Service.Password);
            // The second save adds nothing and deletes a, leaving one PLVT02 row for the contract.
            ws.PLVT02_Save(hd, new PLVT02[0], new[] { a }, Service.Admin, Service.Password);
            Assert.Equal(1, CountOf(ws.PLVT02_SelectDynamic, string.Format("IDHopDong='{0}'", hd.Id)));
        }

        [Fact]
        public void CplusInmarsatVtdSavedWithChildRowsAndDeletions()
        {
            PLCplus cplus; PLInmarsat inmarsat; PLVTDHangHai vtd;
            HopDong hd = SaveVtd(Contract(Loai(Vtd)), out cplus, out inmarsat, out vtd);
            string byCplus = string.Format("IDPLCplus='{0}'", cplus.Id);
            // Sorting by Account makes the order comparison with acc1 and acc2 stable.
            DataTable accounts = ws.PLCPlusAccount_SelectDynamic(byCplus, "Account", Service.Admin, Service.Password).Tables[0];
            Assert.Equal(new[] { "acc1", "acc2" }, accounts.Rows.Cast<DataRow>().Select(r => r["Account"]));
            Assert.Equal(1, CountOf(ws.PLInmarsatIMN_SelectDynamic, string.Format("IDPLInmarsat='{0}'", inmarsat.Id)));

            // With Accounts null and one ID in DeletedAccounts, the second save only deletes acc1
            // and adds nothing.
            cplus.Accounts = null;
            cplus.DeletedAccounts = new List<Guid> { (Guid)accounts.Rows[0]["IDPLCPlusAccount"] };
            DataSet ds = new DataSet();
            // The deletion table is named "<annex>Deleted" and holds an "ID<annex>" column. Rows
            // creates a string column, so the type is switched to Guid before any row is added.
            ds.Tables.Add(Rows("PLVTDHangHaiDeleted", "IDPLVTDHangHai"));
            ds.Tables[0].Columns[0].DataType = typeof(Guid);
            ds.Tables[0].Rows.Add(vtd.Id);
            // Null Inmarsat and VTD lists leave those annexes untouched, apart from the VTD annex
            // listed in ds.
            ws.PLVTHangHai_Save(hd, ds, new List<PLCplus> { cplus }, null, null, Service.Admin, Service.Password);
            Assert.Equal(1, CountOf(ws.PLCPlusAccount_SelectDynamic, byCplus));
            Assert.Equal(0, CountOf(ws.PLVTDHangHai_SelectDynamic, string.Format("IDHopDong='{0}'", hd.Id)));
            // Deleting the VTD annex also removes its ThueBao rows.
            Assert.Equal(0, CountOf(ws.PLVTDHangHaiThueBao_SelectDynamic, string.Format("IDPLVTDHangHai='{0}'", vtd.Id)));
        }

        [Fact]
        public void DeletedAnnexesQueueTheDeletionOfTheirChildRows()
        {
            PLCplus cplus; PLInmarsat inmarsat; PLVTDHangHai vtd;
            HopDong hd = SaveVtd(Contract(Loai(Vtd)), out cplus, out inmarsat, out vtd);
            DataSet ds = new DataSet();
            // Builds one "<annex>Deleted" table per annex, each with a Guid "ID<annex>" column, in
            // the order PLCplus, PLInmarsat, PLVTDHangHai.
            foreach (var annex in new[] { Tuple.Create("PLCplus", cplus.Id), Tuple.Create("PLInmarsat", inmarsat.Id), Tuple.Create("PLVTDHangHai", vtd.Id) })
            {
                DataTable dt = ds.Tables.Add(annex.Item1 + "Deleted");
                dt.Columns.Add("ID" + annex.Item1, typeof(Guid));
                dt.Rows.Add(annex.Item2);
            }
            // Registers a branch site, so that the save queues sync entries for it.
            Site branch = ws.Site_Save(new Site { TenSite = "Chi nhánh", WebSevice = "http://b1/ws.asmx" }, Service.Admin, Service.Password);
            // Synchronize.Instance is static and shared across tests. It is set to null before the
            // save and again in finally, after the branch is removed.
            Synchronize.Instance = null;
            try
            {
                ws.PLVTHangHai_Save(hd, ds, null, null, null, Service.Admin, Service.Password);
                // Exactly one Sync row is expected for the branch.
                DataRow sync = ws.Sync_SelectDynamic(string.Format("IDSite='{0}'", branch.Id), "", Service.Admin, Service.Password).Tables[0].Rows.Cast<DataRow>().Single();
                // Reads that sync's delete entries in InOrder. The expected child tables follow
                // the same order as the annex tables in ds.
                DataTable details = ws.SyncDetail_SelectDynamic(string.Format("IDSync='{0}' AND UpdateType={1}", sync["IDSync"], Synchronize.DeleteDynamicType), "InOrder", Service.Admin, Service.Password).Tables[0];
                Assert.Equal(new[] { "PLCPlusAccount", "PLInmarsatIMN", "PLVTDHangHaiThueBao" }, details.Rows.Cast<DataRow>().Select(r => r["UpdateTable"]));
            }
            finally
            {
                // Runs even when an assertion fails, so the branch site never outlives the test.
                ws.Site_Delete(branch.Id, Service.Admin, Service.Password);
                Synchronize.Instance = null;
            }
        }

        [Fact]
        public void DeleteLeavesNoAnnexOrChildRow()
        {
            HopDong kt = ws.PLKyThuat_Save(Contract(Loai("PLKyThuat")), new List<PLKyThuatThietBi> { new PLKyThuatThietBi() }, none, Service.Admin, Service.Password);
            // Deleting the contract removes its PLKyThuat child rows as well.
            ws.HopDong_Delete(kt.Id, Service.Admin, Service.Password);
            Assert.Empty(ws.PLKyThuatThietBi_GetFromIDHopDong(kt.Id, Service.Admin, Service.Password));

            PLCplus cplus; PLInmarsat inmarsat; PLVTDHangHai vtd;
            HopDong hd = SaveVtd(Contract(Loai(Vtd)), out cplus, out inmarsat, out vtd);
            ws.HopDong_Delete(hd.Id, Service.Admin, Service.Password);
            Assert.Null(ws.HopDong_Get(hd.Id, Service.Admin, Service.Password));
            string byContract = string.Format("IDHopDong='{0}'", hd.Id);
            // Counts are never negative, so a sum of zero proves every annex table is empty for
            // the contract.
            Assert.Equal(0, CountOf(ws.PLCplus_SelectDynamic, byContract) + CountOf(ws.PLInmarsat_SelectDynamic, byContract) + CountOf(ws.PLVTDHangHai_SelectDynamic, byContract));
            // The child rows of each deleted annex are gone too, two levels below the contract.
            Assert.Equal(0, CountOf(ws.PLCPlusAccount_SelectDynamic, string.Format("IDPLCplus='{0}'", cplus.Id))
                + CountOf(ws.PLInmarsatIMN_SelectDynamic, string.Format("IDPLInmarsat='{0}'", inmarsat.Id))
                + CountOf(ws.PLVTDHangHaiThueBao_SelectDynamic, string.Format("IDPLVTDHangHai='{0}'", vtd.Id)));
        }

        [Fact]
        public void SelectConditionFindsContractsWithTheirDescription()
        {
            // A unique customer name lets the name filter return only this test's contracts.
            KhachHang kh = ws.KhachHang_Save(new KhachHang { TenKH = Service.Unique("Tàu cá ") }, new List<NguoiLienHe>(), none, Service.Admin, Service.Password);
            LoaiDV vtd = Loai(Vtd), vt02 = Loai("PLVT02");
            PLCplus cplus; PLInmarsat inmarsat; PLVTDHangHai v;
            HopDong a = SaveVtd(Contract(vtd, kh), out cplus, out inmarsat, out v);
            // A second VTD contract with no customer: the name search must exclude it, but the
            // SoPL search below also finds it.
            SaveVtd(Contract(vtd), out cplus, out inmarsat, out v);
            HopDong b = Contract(vt02, kh);
            ws.PLVT02_Save(b, new[] { new PLVT02 { MoTa = "Trạm 1" } }, null, Service.Admin, Service.Password);

            // The third argument filters by customer name and finds contract a and contract b.
            DataTable dt = ws.HopDong_SelectCondition("", "", kh.TenKH, "", "", "", "", Service.Admin, Service.Password).Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            DataRow row = dt.Select(string.Format("IDHopDong='{0}'", a.Id)).Single();
            string moTa = (string)row["MoTa"];
            // For a VTD contract, MoTa is built from its child values. The counts 2, 1, 2 for TB-,
            // IMN-1 and acc mirror the rows SaveVtd adds.
            Assert.StartsWith("VTD Hàng Hải: TB-", moTa);
            Assert.Equal(new[] { 2, 1, 2 }, new[] { "TB-", "IMN-1", "acc" }.Select(s => Regex.Matches(moTa, s).Count));
            Assert.Equal(kh.TenKH, row["TenKH"]);
            // Filtering by the unique PLVT02 type and a date string equal to Contract's NgayKy
            // finds b. Its MoTa is each PLVT02's MoTa followed by ", ".
            dt = ws.HopDong_SelectCondition("", "", "", "", "", vt02.TenLoaiDV, "2026-05-06", Service.Admin, Service.Password).Tables[0];
            Assert.Equal("Trạm 1, ", dt.Rows.Cast<DataRow>().Single()["MoTa"]);
            // The following day matches nothing, so the date filter compares whole days.
            Assert.Empty(ws.HopDong_SelectCondition("", "", "", "", "", vt02.TenLoaiDV, "2026-05-07", Service.Admin, Service.Password).Tables[0].Rows);
            // "PL-C" is the SoPL SaveVtd gives every PLCplus, so both VTD contracts of this type
            // match. Selecting a.Id picks one of them.
            Assert.Single(ws.HopDong_SelectCondition("", "", "", "", "PL-C", vtd.TenLoaiDV, "", Service.Admin, Service.Password).Tables[0].Select(string.Format("IDHopDong='{0}'", a.Id)));
        }

        [Fact]
        public void SelectConditionPagePagesAndCountsPages()
        {
            KhachHang kh = ws.KhachHang_Save(new KhachHang { TenKH = Service.Unique("Trang ") }, new List<NguoiLienHe>(), none, Service.Admin, Service.Password);
            LoaiDV loai = Loai("PLKhac");
            // Five contracts for one unique customer give a known total for paging.
            for (int i = 0; i < 5; i++)
                ws.PLKhac_Save(Contract(loai, kh), new PLKhac(), Service.Admin, Service.Password);

            // With page size 2 the five rows make 3 pages, and index 2 holds only the fifth row.
            // The index-0 call returning 2 rows shows that page indexes start at 0.
            DataSet page = ws.HopDong_SelectConditionPage("", "", kh.TenKH, "", "", "", "", 2, 2, Service.Admin, Service.Password);
            Assert.Equal(1, page.Tables[0].Rows.Count);
            // Page metadata comes in a separate table named PageInfoDataTable.
            Assert.Equal(3, page.Tables["PageInfoDataTable"].Rows[0]["NumberOfPages"]);
            Assert.Equal(2, ws.HopDong_SelectConditionPage("", "", kh.TenKH, "", "", "", "", 0, 2, Service.Admin, Service.Password).Tables[0].Rows.Count);
        }

        [Fact]
        public void SelectPLConditionByAnnexTable()
        {
            KhachHang kh = ws.KhachHang_Save(new KhachHang { TenKH = Service.Unique("PL ") }, new List<NguoiLienHe>(), none, Service.Admin, Service.Password);
            HopDong mmsi = ws.PLMMSI_Save(Contract(Loai("PLMMSI"), kh), new PLMMSI { MMSI = "574002", MoTa = "Tàu Hải Âu" }, new List<EPIRB>(), none, Service.Admin, Service.Password);
            ws.PLKhac_Save(Contract(Loai("PLKhac"), kh), new PLKhac(), Service.Admin, Service.Password);

            // The last argument names the annex table, so only the PLMMSI contract is returned,
            // with that annex's MMSI and MoTa as columns.
            DataTable dt = ws.HopDong_SelectPLCondition("", "", kh.TenKH, "", "", "", "PLMMSI", Service.Admin, Service.Password).Tables[0];
            DataRow row = dt.Rows.Cast<DataRow>().Single();
            Assert.Equal(mmsi.Id, (Guid)row["IDHopDong"]);
            Assert.Equal("574002", row["MMSI"]);
            Assert.Equal("Tàu Hải Âu", row["MoTa"]);
            // With no annex table given, both contracts of the customer come back.
            Assert.Equal(2, ws.HopDong_SelectPLCondition("", "", kh.TenKH, "", "", "", "", Service.Admin, Service.Password).Tables[0].Rows.Count);
            // An always-false value in the sixth argument leaves no rows.
            Assert.Empty(ws.HopDong_SelectPLCondition("", "", kh.TenKH, "", "", "1=0", "", Service.Admin, Service.Password).Tables[0].Rows);
        }

        [Fact]
        public void SelectLoaiDVListsServiceTypesWithContractsOnce()
        {
            LoaiDV used = Loai("PLKhac"), unused = Loai("PLKhac");
            // Two contracts of the same type must still give a single row for that type.
            ws.PLKhac_Save(Contract(used), new PLKhac(), Service.Admin, Service.Password);
            ws.PLKhac_Save(Contract(used), new PLKhac(), Service.Admin, Service.Password);

            DataTable dt = ws.HopDong_SelectLoaiDV(Service.Admin, Service.Password).Tables[0];
            Assert.Single(dt.Select(string.Format("IDLoaiDV='{0}'", used.Id)));
            // A type with no contracts is left out.
            Assert.Empty(dt.Select(string.Format("IDLoaiDV='{0}'", unused.Id)));
        }

        [Fact]
        public void EmptyDateComesBackAsDBNull()
        {
            KhachHang kh = ws.KhachHang_Save(new KhachHang { TenKH = Service.Unique("Ngày ") }, new List<NguoiLienHe>(), none, Service.Admin, Service.Password);
            HopDong hd = Contract(Loai("PLKhac"), kh);
            // This is the value that should come back as an empty date.
            hd.NgayKy = new DateTime(1900, 1, 1);
            ws.PLKhac_Save(hd, new PLKhac(), Service.Admin, Service.Password);

            // Rows[0] is safe because the unique customer name leaves only one contract.
            DataRow row = ws.HopDong_SelectCondition("", "", kh.TenKH, "", "", "", "", Service.Admin, Service.Password).Tables[0].Rows[0];
            Assert.Equal(DBNull.Value, row["NgayKy"]);
        }
    }
}
