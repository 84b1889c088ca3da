/*
 * Adds to the same web service the KhachHang and HopDong operations that go beyond single-row
 * CRUD. These are: saving a customer with its NguoiLienHe rows, deleting a contract together with
 * the appendix rows chosen by its LoaiDV.TablePhuLuc, and condition, paging and statistics
 * queries. Every web method checks credentials first. Writes run all DAO calls and the Synchronize
 * record on one transaction, which is committed before the connection is closed. Several queries
 * add a MoTa column and call UpdateMotaData, which loads appendix tables through this class's own
 * SelectAll web methods and fills MoTa per row by matching IDHopDong. HopDong_SelectConditionPage
 * builds on HopDong_SelectCondition and appends a page-count table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Interface;
using System.Xml.Serialization;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Commons;

namespace WebService
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public partial class FensatroWebService : System.Web.Services.WebService
    {       
        /// <summary>
        /// Saves the customer, then saves each NguoiLienHe in lsNguoiLH with IDKhachHang set to the
        /// customer's Id, then deletes the ids in lsDeletedNguoiLienHe. All of this runs in one
        /// transaction with a single batch of sync entries. Both lists must be non-null: a null
        /// list throws at its foreach before Commit, so nothing is committed.
        /// </summary>
        [WebMethod]
        public KhachHang KhachHang_Save(KhachHang o, List<NguoiLienHe> lsNguoiLH, List<Guid> lsDeletedNguoiLienHe, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);
            NguoiLienHeDAO nlhDAO = new NguoiLienHeDAO(database);
            // The connection is taken before the try, and the finally block closes it on every
            // path after that.
            var conn = database.GetConnection();

            List<SyncDetail> lstSyncDetail = new List<SyncDetail>();
            try
            {
                using (var tran = conn.BeginTransaction())
                {
                    // o.Id is read only after khDAO.Save, so the contacts and the sync entry get
                    // whatever id the save leaves on o.
                    khDAO.Save(o, conn, tran);
                    // The customer's sync entry carries the entity itself as Record. The contact
                    // entries below carry only their ids.
                    lstSyncDetail.Add(new SyncDetail { IDRow = o.Id, UpdateTable = "KhachHang", UpdateType = Synchronize.InsertUpdateType, Record = o });
                    foreach (var nlh in lsNguoiLH)
                    {
                        // Each contact is tied to this customer before it is saved, regardless of
                        // the IDKhachHang it arrived with.
                        nlh.IDKhachHang = o.Id;
                        nlhDAO.Save(nlh, conn, tran);
                        lstSyncDetail.Add(new SyncDetail { IDRow = nlh.Id, UpdateTable = "NguoiLienHe", UpdateType = Synchronize.InsertUpdateType });
                    }
                    // Deletions run after saves. An id that appears in both lists is saved first
                    // and then deleted, so it ends up deleted.
                    foreach (var id in lsDeletedNguoiLienHe)
                    {
                        nlhDAO.Delete(id, conn, tran);
                        lstSyncDetail.Add(new SyncDetail { IDRow = id, UpdateTable = "NguoiLienHe", UpdateType = Synchronize.DeleteType });
                    }
                    // All collected entries go to Synchronize in one call on the same transaction,
                    // so the sync log matches exactly what is committed.
                    Synchronize.GetSynchronize().Save(username, lstSyncDetail, conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes only the KhachHang row and records one delete sync entry. The customer's
        /// NguoiLienHe rows are not touched by this method.
        /// </summary>
        [WebMethod]
        public void KhachHang_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);

            var conn = database.GetConnection();
            try
            {
                using (var tran = conn.BeginTransaction())
                {
                    khDAO.Delete(id, conn, tran);
                    Synchronize.GetSynchronize().Delete(username, id, "KhachHang", conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Passes every text filter to KhachHangDAO.SelectCondition, then runs the result through
        /// SecurityFilter with the username.
        /// </summary>
        [WebMethod]        
        public DataSet KhachHang_SelectCondition(string tenLoaiKH, string maKH,
            string tenKH, string tenGDQuocTe, string diaChi, string tenTinh, string tenNguoiLienHe, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);
            var ds = khDAO.SelectCondition(tenLoaiKH, maKH, tenKH, tenGDQuocTe, diaChi, tenTinh, tenNguoiLienHe);
            Security.SecurityFilter(ds, username);
            return ds;
        }
        
        /// <summary>
        /// Returns whatever code KhachHangDAO.GetNextMaKH produces. Nothing is saved by this call.
        /// </summary>
        [WebMethod]
        public string KhachHang_GetNextMaKH(string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);
            return khDAO.GetNextMaKH();
        }

        /// <summary>
        /// Forwards the six search fields to the DAO's advanced search and filters the result by
        /// user before returning it.
        /// </summary>
        [WebMethod]
        public DataSet KhachHang_SearchAdvance(string maKH, string tenKH, string tenTau, string mmsi, string imn, string account, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);
            var ds = khDAO.SearchAdvance(maKH, tenKH, tenTau, mmsi, imn, account);
            Security.SecurityFilter(ds, username);
            return ds;
        }

        /// <summary>
        /// The employee-count range slnvTu to slnvDen and the revenue range doanhThuNamTu to
        /// doanhThuNamDen go to the DAO unchanged. How the bounds are applied is decided there.
        /// </summary>
        [WebMethod]
        public DataSet KhachHang_SelectThongKe(string tenPhanLoaiKH1, string tenPhanLoaiKH2, string tenLoaiKH,
            string tenTinh, int slnvTu, int slnvDen, double doanhThuNamTu, double doanhThuNamDen, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);
            var ds = khDAO.SelectThongKe(tenPhanLoaiKH1, tenPhanLoaiKH2,
            tenLoaiKH, tenTinh, slnvTu, slnvDen, doanhThuNamTu, doanhThuNamDen);
            Security.SecurityFilter(ds, username);
            return ds;
        }

        /// <summary>
        /// Returns the DAO's province list after SecurityFilter.
        /// </summary>
        [WebMethod]
        public DataSet KhachHang_SelectTinh(string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO khDAO = new KhachHangDAO(database);
            var ds = khDAO.SelectTinh();
            Security.SecurityFilter(ds, username);
            return ds;
        }

        /// <summary>
        /// Returns the LoaiDV rows from HopDongDAO.SelectLoaiDV, passed through SecurityFilter.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectLoaiDV(string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            var ds = hdDAO.SelectLoaiDV();
            Security.SecurityFilter(ds, username);
            return ds;
        }

        /// <summary>
        /// Deletes a contract and its appendix rows, choosing which appendix tables to clear from
        /// the TablePhuLuc of the contract's LoaiDV. Any TablePhuLuc value not matched by name
        /// falls to the last branch, which clears the Cplus, VTDHangHai and Inmarsat appendices and
        /// their child rows. One HopDong delete sync entry is written before Commit.
        /// </summary>
        [WebMethod]
        public void HopDong_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hopDongDAO = new HopDongDAO(database);
            LoaiDVDAO loaiDVDAO = new LoaiDVDAO(database);

            // The contract and its LoaiDV are read before the transaction starts, only to learn
            // TablePhuLuc, which picks the branch below.
            HopDong hd = hopDongDAO.Get(id);
            LoaiDV loaiDV = loaiDVDAO.Get(hd.IDLoaiDV);

            var conn = database.GetConnection();
            try
            {
                using (var tran = conn.BeginTransaction())
                {
                    // The contract row is deleted first. The appendix deletes that follow share
                    // the transaction, so a failure in any of them keeps the contract as well.
                    hopDongDAO.Delete(id, conn, tran);

                    if (loaiDV.TablePhuLuc == "PLIMN")
                    {
                        PLIMNDAO plIMN = new PLIMNDAO(database);
                        // The PLIMN rows are read before they are deleted, because IDPLIMN is
                        // still needed afterwards for the service rows.
                        var pl = plIMN.SelectDynamic(string.Format("IDHopDong='{0}'", id), "", conn, tran).Tables[0];
                        if (pl.Rows.Count > 0)
                        {
                            plIMN.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);

                            PLIMNDichVuDAO plimnDV = new PLIMNDichVuDAO(database);
                            // Only the first PLIMN row's IDPLIMN is used to clear PLIMNDichVu.
                            // This assumes a contract has at most one PLIMN row, even though
                            // DeleteDynamic removes them all.
                            plimnDV.DeleteDynamic(string.Format("IDPLIMN='{0}'", pl.Rows[0]["IDPLIMN"]), conn, tran);
                        }
                    }
                    else if (loaiDV.TablePhuLuc == "PLMMSI")
                    {
                        PLMMSIDAO plMMSI = new PLMMSIDAO(database);
                        plMMSI.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                    }
                    else if (loaiDV.TablePhuLuc == "PLKyThuat")
                    {
                        PLKyThuatDAO plKyThuat = new PLKyThuatDAO(database);
                        var pl = plKyThuat.SelectDynamic(string.Format("IDHopDong='{0}'", id), "");
                        if (pl.Tables[0].Rows.Count > 0)
                        {
                            // Only the first PLKyThuat row is deleted, by its id. The cast
                            // requires IDPLKyThuat to hold a non-null Guid.
                            Guid idPLKyThuat = (Guid)pl.Tables[0].Rows[0]["IDPLKyThuat"];
                            plKyThuat.Delete(idPLKyThuat, conn, tran);
                        }
                        // The devices hold the contract's id (PLKyThuat_Save).
                        PLKyThuatThietBiDAO plKyThuatThietBi = new PLKyThuatThietBiDAO(database);
                        plKyThuatThietBi.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                    }
                    else if (loaiDV.TablePhuLuc == "PLKhac")
                    {
                        PLKhacDAO plKhac = new PLKhacDAO(database);
                        plKhac.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                    }
                    else if (loaiDV.TablePhuLuc == "PLVT02")
                    {
                        PLVT02DAO plVT02 = new PLVT02DAO(database);
                        plVT02.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                    }
                    else
                    {
                        //Cplus
                        PLCplusDAO plCplus = new PLCplusDAO(database);
                        // The PLCplus rows are captured before DeleteDynamic removes them, so dt
                        // still holds their ids for deleting each one's PLCPlusAccount rows.
                        var dt = plCplus.SelectDynamic(string.Format("IDHopDong='{0}'", id), "", conn, tran).Tables[0];
                        plCplus.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                        PLCPlusAccountDAO plCplusAccount = new PLCPlusAccountDAO(database);
                        foreach (DataRow row in dt.Rows)
                        {
                            plCplusAccount.DeleteDynamic(string.Format("IDPLCplus='{0}'", row["IDPLCplus"]), conn, tran);
                        }
                        //VTDHangHai
                        PLVTDHangHaiDAO plVTDHangHai = new PLVTDHangHaiDAO(database);
                        // Same read-then-delete order for PLVTDHangHai, so the subscriber rows can
                        // be deleted by IDPLVTDHangHai afterwards.
                        var dt1 = plVTDHangHai.SelectDynamic(string.Format("IDHopDong='{0}'", id), "", conn, tran).Tables[0];
                        plVTDHangHai.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                        PLVTDHangHaiThueBaoDAO plVTDHangHaiThueBao = new PLVTDHangHaiThueBaoDAO(database);
                        foreach (DataRow row in dt1.Rows)
                        {
                            plVTDHangHaiThueBao.DeleteDynamic(string.Format("IDPLVTDHangHai='{0}'", row["IDPLVTDHangHai"]), conn, tran);
                        }
                        //Inmarsat
                        PLInmarsatDAO plInmarsat = new PLInmarsatDAO(database);
                        // Same read-then-delete order for PLInmarsat, so its IMN rows can be
                        // removed by IDPLInmarsat.
                        var dt2 = plInmarsat.SelectDynamic(string.Format("IDHopDong='{0}'", id), "", conn, tran).Tables[0];
                        plInmarsat.DeleteDynamic(string.Format("IDHopDong='{0}'", id), conn, tran);
                        PLInmarsatIMNDAO plInmarsatIMN = new PLInmarsatIMNDAO(database);
                        foreach (DataRow row in dt2.Rows)
                        {
                            plInmarsatIMN.DeleteDynamic(string.Format("IDPLInmarsat='{0}'", row["IDPLInmarsat"]), conn, tran);
                        }
                    }
                    // Only the contract gets a sync entry. The appendix rows deleted above are not
                    // recorded.
                    Synchronize.GetSynchronize().Delete(username, id, "HopDong", conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Fills the MoTa column of each row in dt with a description built from that contract's
        /// appendix, choosing the source by the row's TablePhuLuc. Appendix tables are loaded once
        /// and in full, through this service's own SelectAll web methods, which repeat the login
        /// check. They are loaded only for TablePhuLuc values present in dt. PLIMN and PLMMSI rows
        /// whose contract has no appendix row are removed from dt. dt must already have
        /// TablePhuLuc, IDHopDong and a string MoTa column.
        /// </summary>
        private void UpdateMotaData(DataTable dt, string username, string password)
        {
            DataTable plimn = null;
            DataTable plimnDichVu = null;
            DataTable plmmsi = null;
            DataTable plvt02 = null;
            DataTable plkt = null;
            DataTable plvtdhh = null;
            DataTable plvtThueBao = null;
            DataTable plinmarsat = null;
            DataTable plinmarsatImn = null;
            DataTable plcplus = null;
            DataTable plcplusAccount = null;
            DataTable lt = null;
            // A kind of appendix absent from dt is never loaded. Its variable stays null, and the
            // loop reads it only for rows of that kind.
            if (dt.Select("TablePhuLuc='PLIMN'").Length > 0)
            {
                plimn = PLIMN_SelectAll(username, password).Tables[0];
                plimnDichVu = PLIMNDichVu_SelectAll(username, password).Tables[0];
            }
            if (dt.Select("TablePhuLuc='PLMMSI'").Length > 0)
            {
                plmmsi = PLMMSI_SelectAll(username, password).Tables[0];
            }
            if (dt.Select("TablePhuLuc='PLVT02'").Length > 0)
            {
                plvt02 = PLVT02_SelectAll(username, password).Tables[0];
            }
            if (dt.Select("TablePhuLuc='PLKyThuat'").Length > 0)
            {
                plkt = PLKyThuatThietBi_SelectAll(username, password).Tables[0];
                lt = LoaiThietBi_SelectAll(username, password).Tables[0];
            }
            // The combined value is matched as one literal string, the same one the last branch of
            // the loop compares against.
            if (dt.Select("TablePhuLuc='PLCplus,PLInmarsat,PLVTDHangHai'").Length > 0)
            {
                plvtdhh = PLVTDHangHai_SelectAll(username, password).Tables[0];
                plvtThueBao = PLVTDHangHaiThueBao_SelectAll(username, password).Tables[0];
                plinmarsat = PLInmarsat_SelectAll(username, password).Tables[0];
                plinmarsatImn = PLInmarsatIMN_SelectAll(username, password).Tables[0];
                plcplus = PLCplus_SelectAll(username, password).Tables[0];
                plcplusAccount = PLCPlusAccount_SelectAll(username, password).Tables[0];
            }
            // The loop index is managed by hand because rows can be removed during the loop.
            for (int i = 0; i < dt.Rows.Count;i++)
            {
                
                DataRow row = dt.Rows[i];
                if (row["TablePhuLuc"].ToString() == "PLIMN")
                {
                    // Only the first PLIMN row for the contract is used to find its services.
                    DataRow[] pl = plimn.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    if (pl.Length > 0)
                    {
                        DataRow[] plin = plimnDichVu.Select(string.Format("IDPLIMN='{0}'", pl[0]["IDPLIMN"]));
                        // Each non-empty description is followed by ", ". For example, services
                        // "A" and "B" give "A, B, ", with the trailing separator kept.
                        string spl = "";
                        foreach (var dv in plin)
                        {
                            PLIMNDichVu plimnDV = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLIMNDichVu(dv);
                            if (plimnDV != null && plimnDV.MoTa != "")
                                spl += plimnDV.MoTa + ", ";
                        }
                        row["MoTa"] = spl;
                    }
                    else
                    {
                        // Stepping i back after RemoveAt makes the next row, now shifted into
                        // index i, get visited. With rows [r0, r1, r2], removing r1 at i = 1 moves
                        // r2 to index 1, and the i-- makes the loop visit it next.
                        dt.Rows.RemoveAt(i);
                        i--;
                    }
                }
                else if (row["TablePhuLuc"].ToString() == "PLMMSI")
                {
                    DataRow[] pl = plmmsi.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    if (pl.Length > 0)
                    {
                        PLMMSI plm = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLMMSI(pl[0]);
                        // When the mapped PLMMSI has an empty description, MoTa keeps its previous
                        // value, which is DBNull for a freshly added column.
                        if (plm != null && plm.MoTa != "")
                            row["MoTa"] = plm.MoTa;
                    }
                    else
                    {
                        dt.Rows.RemoveAt(i);
                        i--;
                    }
                }
                else if (row["TablePhuLuc"].ToString() == "PLVT02")
                {
                    // Unlike PLIMN and PLMMSI, a contract with no PLVT02 rows keeps its row, and
                    // its MoTa is set to an empty string.
                    DataRow[] pl = plvt02.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    string spl = "";
                    foreach (var pl02 in pl)
                    {
                        PLVT02 plvt = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLVT02(pl02);
                        if (plvt != null && plvt.MoTa != "")
                            spl += plvt.MoTa + ", ";
                    }
                        row["MoTa"] = spl;
                }
                else if (row["TablePhuLuc"].ToString() == "PLKyThuat")
                {
                    DataRow[] pl = plkt.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    string spl = "";
                    foreach (var pl1 in pl)
                    {
                        PLKyThuatThietBi pl2 = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLKyThuatThietBi(pl1);
                        // Each device's IDThietBi is looked up as IDLoaiThietBi in the LoaiThietBi
                        // table, and every match's TenLoaiThietBi is appended followed by ", ".
                        DataRow[] row1 = lt.Select(string.Format("IDLoaiThietBi='{0}'", pl2.IDThietBi));
                        foreach (var row2 in row1)
                        {
                            LoaiThietBi lth = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityLoaiThietBi(row2);
                            spl += lth.TenLoaiThietBi + ", ";
                        }
                    }
                    row["MoTa"] = spl;
                }
                else if (row["TablePhuLuc"].ToString() == "PLCplus,PLInmarsat,PLVTDHangHai")
                {
                    // The description has three labelled sections in a fixed order: VTD Hàng Hải,
                    // Inmarsat, then CPlus. A contract with none of them still gets all three
                    // labels.
                    string spl = "VTD Hàng Hải: ";
                    DataRow[] pl = plvtdhh.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    foreach (var vdth in pl)
                    {
                        PLVTDHangHai vt = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLVTDHangHai(vdth);
                        // RowFilter narrows the shared DefaultView of the subscriber table to this
                        // appendix's id before the table is assigned to the entity. The filter
                        // stays set until the next iteration replaces it.
                        DataView dv = plvtThueBao.DefaultView;
                        dv.RowFilter = string.Format("IDPLVTDHangHai='{0}'", vt.Id);
                        vt.ThueBao = plvtThueBao;
                        if (vt != null && vt.MoTa != "")
                            spl += vt.MoTa + ", ";
                    }
                    spl += "   Inmarsat: ";
                    DataRow[] pl1 = plinmarsat.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    foreach (var inm in pl1)
                    {
                        PLInmarsat inmarsat = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLInmarsat(inm);
                        DataView dv = plinmarsatImn.DefaultView;
                        // The same DefaultView filtering is applied to the IMN table, keyed by
                        // this PLInmarsat's Id.
                        dv.RowFilter = string.Format("IDPLInmarsat='{0}'",inmarsat.Id);
                        inmarsat.IMNs = plinmarsatImn;
                        if (inmarsat != null && inmarsat.MoTa != "")
                            spl += inmarsat.MoTa + ", ";
                    }
                    spl += "    CPlus: ";
                    DataRow[] pl2 = plcplus.Select(string.Format("IDHopDong='{0}'", row["IDHopDong"]));
                    foreach (var cpl in pl2)
                    {
                        PLCplus cplus = GALRIVAN.Fensatro.Mapping.MappingLocalEntityDataRow.ToEntityPLCplus(cpl);
                        DataView dv = plcplusAccount.DefaultView;
                        // The account table's DefaultView is filtered by IDPLCPlus before being
                        // handed to the PLCplus entity.
                        dv.RowFilter = string.Format("IDPLCPlus='{0}'", cplus.Id);
                        cplus.Accounts = plcplusAccount;
                        if (cplus != null && cplus.MoTa != "")
                            spl += cplus.MoTa + ", ";
                    }
                    row["MoTa"] = spl;
                }
            }
        }

        /// <summary>
        /// Runs the DAO search, adds an empty MoTa column, applies SecurityFilter, fills MoTa with
        /// UpdateMotaData, and finally passes the table to Common.FilterDate. UpdateMotaData sees
        /// the table as SecurityFilter leaves it.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string soPL, 
            string tenloaiDV, string ngayKy, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            DataSet ds = hdDAO.SelectCondition(tenLoaiKH, maKH, tenKH, soHD, soPL, tenloaiDV,ngayKy);
            // The MoTa column has to exist before UpdateMotaData writes to it.
            ds.Tables[0].Columns.Add("MoTa",typeof(string));
            Security.SecurityFilter(ds, username);
            UpdateMotaData(ds.Tables[0], username,password);
            Common.FilterDate(ds.Tables[0]);
            return ds;   
        }

        #region SelectConditionPage

        /// <summary>
        /// Appends a one-row table named PageInfoDataTable that holds the page count rounded up.
        /// For example, 25 records at pageSize 10 give Ceiling(2.5) = 3, and 0 records give 0.
        /// pageSize must be positive.
        /// </summary>
        private void AddPageInfoDataTable(DataSet ds, int records, int pageSize)
        {
            DataTable dt = new DataTable();
            dt.TableName = "PageInfoDataTable";
            dt.Columns.Add("NumberOfPages", typeof(int));
            DataRow dr = dt.NewRow();
            // Multiplying by 1.0 forces floating-point division so Ceiling can round up. Integer
            // division would turn 25 / 10 into 2.
            dr[0] = (int)Math.Ceiling(records * 1.0 / pageSize);
            dt.Rows.Add(dr);
            ds.Tables.Add(dt);
        }

        
        /// <summary>
        /// input param page is from 0
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectConditionPage(string tenLoaiKH, string maKH, string tenKH, string soHD, string soPL,
            string tenloaiDV, string ngayKy, int page, int pageSize, string username, string password)
        {
            // Fetches the full filtered result, with MoTa filled in, and copies only the rows of
            // the requested zero-based page. Page 2 with pageSize 10 copies indexes 20 to 29,
            // fewer if the table ends first, and none if the start is past the end.
            DataSet ds = HopDong_SelectCondition( tenLoaiKH,  maKH,  tenKH,  soHD,  soPL,
                          tenloaiDV,  ngayKy,  username,  password);
            DataSet dsresult = new DataSet();
            // Clone copies the schema only, so the page table has the same columns, including
            // MoTa, and no rows.
            DataTable dtresult = ds.Tables[0].Clone();
            dsresult.Tables.Add(dtresult);
            int start = page * pageSize;
            for (int i = start; i < (page + 1) * pageSize && i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dtresult.NewRow();
                // Copying ItemArray into a new row is needed because a DataRow already belongs to
                // the source table and cannot be added to another.
                dr.ItemArray = ds.Tables[0].Rows[i].ItemArray;
                dtresult.Rows.Add(dr);
            }
            // The page count comes from the total row count of the full result, not from the rows
            // on this page.
            AddPageInfoDataTable(dsresult, ds.Tables[0].Rows.Count, pageSize);
            return dsresult;
        }

        #endregion

        #region Thống kê
        /// <summary>
        /// Returns the DAO's statistics unchanged, with no MoTa column and no SecurityFilter step.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLMMSIThongKe(string ngayCapMa, string tenLoaiPhuongTien, string tenMucDich, double tongDungTichTu, double tongDungTichDen, string tenCoQuanDangKiem, string tenCoQuanDangKy, string dynamic, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            return hdDAO.SelectPLMMSIThongKe(ngayCapMa, tenLoaiPhuongTien, tenMucDich, tongDungTichTu, tongDungTichDen, tenCoQuanDangKiem, tenCoQuanDangKy, dynamic);
        }

        /// <summary>
        /// Adds MoTa, but fills it only when the DAO's table has a TablePhuLuc column, since
        /// UpdateMotaData reads that column on every row.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLIMNThongKe(string tenLoaiPhuongTien, string GMDSS, string tenISP, string tenChungLoaiThietBi, string tenLoaiThietBi, string ngayCapSo, string ngayHoaMang, string ngayHuyHoaMang, string dynamic, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            DataSet ds = hdDAO.SelectPLIMNThongKe(tenLoaiPhuongTien, GMDSS, tenISP, tenChungLoaiThietBi, tenLoaiThietBi, ngayCapSo, ngayHoaMang, ngayHuyHoaMang, dynamic);
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("MoTa", typeof(string));
            if (dt.Columns.IndexOf("TablePhuLuc") >= 0)
            {
                UpdateMotaData(ds.Tables[0], username, password);
            }
            return ds;
        }

        /// <summary>
        /// Same guarded MoTa fill as the PLIMN statistics, applied to the PLVT02 result.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLVT02ThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            DataSet ds = hdDAO.SelectPLVT02ThongKe(tenDonViKy, ngayKy, ngayThanhLy, dynamic);
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("MoTa", typeof(string));
            if(dt.Columns.IndexOf("TablePhuLuc")>=0){
                UpdateMotaData(ds.Tables[0], username, password);
            }
            return ds;
        }

        /// <summary>
        /// Unlike its neighbours, this fills MoTa without checking for a TablePhuLuc column, so the
        /// DAO's result must include that column.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLKyThuatThietBiThongKe(string tenDonViKy, string ngayKy, string ngayHetHan, string ngayThanhLy, string guiHoaDon,string dynamic, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            DataSet ds = hdDAO.SelectPLKyThuatThietBiThongKe(tenDonViKy, ngayKy, ngayHetHan, ngayThanhLy, guiHoaDon, dynamic);
            ds.Tables[0].Columns.Add("MoTa", typeof(string));
            UpdateMotaData(ds.Tables[0], username, password);
            return ds;
        }

        /// <summary>
        /// Returns the PLKhac statistics straight from the DAO, without a MoTa column.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLKhacThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string guiHoaDon, string dynamic, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            return hdDAO.SelectPLKhacThongKe(tenDonViKy, ngayKy, ngayThanhLy, guiHoaDon, dynamic);
        }

        /// <summary>
        /// Adds MoTa and fills it through UpdateMotaData only when the result carries a TablePhuLuc
        /// column.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLVTHangHaiThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO hdDAO = new HopDongDAO(database);
            DataSet ds = hdDAO.SelectPLVTHangHaiThongKe(tenDonViKy, ngayKy, ngayThanhLy, dynamic);
            DataTable dt = ds.Tables[0];
            dt.Columns.Add("MoTa", typeof(string));
            if (dt.Columns.IndexOf("TablePhuLuc") >= 0)
            {
                UpdateMotaData(ds.Tables[0], username, password);
            }
            return ds;
        }

        #endregion

    }
}
