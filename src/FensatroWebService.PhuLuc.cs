/*
 * Web methods that read and save HopDong records and their attached PLIMN, PLKhac and PLKyThuat
 * records. Each method first calls Security.CheckLogin with the caller's username and password,
 * then works through DAO objects built on one IDatabase from DatabaseFactory. The save methods
 * write the HopDong first and copy its Id into the child records as their foreign key. They then
 * save or delete the children and queue one SyncDetail per touched row for Synchronize, all on one
 * connection and transaction that commits only after every step. The lookup methods find child
 * rows by IDHopDong with SelectDynamic and reload each one through the DAO's Get.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Data;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Commons;

namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        [WebMethod]
        public DataSet HopDong_SelectAccountThongKe(string tenDonViKy, string ngayKy, string ngayThanhLy, string dynamic,
             string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();
            //Check Login
            Security.CheckLogin(username, password);

            //Lay data
            HopDongDAO hopdongDAO = new HopDongDAO(dbase);
            // The DataSet from the DAO is returned as is, without the Security.SecurityFilter pass
            // that HopDong_SelectPLCondition applies.
            DataSet ds = hopdongDAO.SelectAccountThongKe(tenDonViKy, ngayKy, ngayThanhLy, dynamic);
            return ds;
        }

        /// <summary>
        /// Adds an IMNs text column and fills it for each row with the IMN values of that row's
        /// PLIMNDichVu children, in the order SelectDynamic returns them. Each row must have an
        /// IDPLIMN column. A row with no children gets an empty string, and one query runs per row.
        /// </summary>
        void AddIMNData(DataTable dt)
        {
            dt.Columns.Add("IMNs", typeof(string));

            IDatabase dbase = DatabaseFactory.GetDatabase();
            PLIMNDichVuDAO imndichvuDAO = new PLIMNDichVuDAO(dbase);
            foreach (DataRow dr in dt.Rows)
            {
                Guid idPLIMN = Common.ParseGuid(dr["IDPLIMN"]);

                DataTable dtSon = imndichvuDAO.SelectDynamic(string.Format("IDPLIMN='{0}'", idPLIMN), "").Tables[0];
                string imns = "";
                foreach (DataRow drSon in dtSon.Rows)
                {
                    // The first value goes in without a leading comma and later ones are prefixed,
                    // so children with IMN values A, B and C give "A,B,C".
                    if (imns == "") imns = string.Format("{0}", drSon["IMN"]);
                    else imns += "," + drSon["IMN"];
                }

                dr["IMNs"] = imns;
            }
        }

        /// <summary>
        /// Loads HopDong rows that match the search terms and removes the rows this user may not
        /// see. When the result has a TablePhuLuc column, it adds a MoTa column and fills it
        /// through UpdateMotaData before Common.FilterDate runs on the table.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectPLCondition(string tenLoaiKH, string maKH, string tenKH, string soHD, string ngayKy, string dynamic, string plName,
            string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();
            //Check Login
            Security.CheckLogin(username, password);
            //Lay data
            HopDongDAO hopdongDAO = new HopDongDAO(dbase);
            DataSet ds = hopdongDAO.SelectPLCondition(tenLoaiKH, maKH, tenKH, soHD, ngayKy, dynamic, plName);
            //Loc theo Security
            Security.SecurityFilter(ds, username);
            DataTable dt = ds.Tables[0];
            // MoTa is added only when TablePhuLuc is present, and UpdateMotaData receives the
            // table with the new, still empty column already in place.
            if (dt.Columns.IndexOf("TablePhuLuc") >= 0)
            {
                dt.Columns.Add("MoTa", typeof(string));
                UpdateMotaData(ds.Tables[0], username, password);
            }

            Common.FilterDate(ds.Tables[0]);
            return ds;
        }

        /// <summary>
        /// Saves a HopDong together with one PLIMN and its PLIMNDichVu rows, and deletes the
        /// PLIMNDichVu ids in lsDeleted, all in one transaction. Returns the same hd object that
        /// was passed in, carrying the Id that the save left on it.
        /// </summary>
        [WebMethod]
        public HopDong PLIMN_Save(HopDong hd, PLIMN imn, List<PLIMNDichVu> lsPLIMNDichVu, List<Guid> lsDeleted, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            HopDongDAO hopdongDAO = new HopDongDAO(dbase);
            PLIMNDAO imnDAO = new PLIMNDAO(dbase);
            PLIMNDichVuDAO imndichvuDAO = new PLIMNDichVuDAO(dbase);

            // Every DAO call and the sync record share this connection and transaction. An
            // exception before Commit leaves the transaction uncommitted when the using blocks
            // dispose it.
            using (IDbConnection conn = dbase.GetConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                // The HopDong is saved first because imn.IDHopDong is read from hd.Id right after.
                // The PLIMN is saved before its children for the same reason, since each child
                // reads imn.Id.
                hopdongDAO.Save(hd, conn, trans);
                imn.IDHopDong = hd.Id;
                imnDAO.Save(imn, conn, trans);

                List<SyncDetail> lsSyncSource = new List<SyncDetail>();
                // Only the HopDong entry carries its Record object; child entries carry just their
                // Id, table name and update type.
                lsSyncSource.Add(new SyncDetail { IDRow = hd.Id, UpdateTable = "HopDong", UpdateType = Synchronize.InsertUpdateType, Record = hd });
                lsSyncSource.Add(new SyncDetail { IDRow = imn.Id, UpdateTable = "PLIMN", UpdateType = Synchronize.InsertUpdateType });
                foreach (PLIMNDichVu imndichvu in lsPLIMNDichVu)
                {
                    imndichvu.IDPLIMN = imn.Id;
                    imndichvuDAO.Save(imndichvu, conn, trans);
                    lsSyncSource.Add(new SyncDetail { IDRow = imndichvu.Id, UpdateTable = "PLIMNDichVu", UpdateType = Synchronize.InsertUpdateType });
                }

                // Deleted ids are removed after the saves and queued as DeleteType entries; an
                // empty list adds nothing.
                foreach (Guid idDel in lsDeleted)
                {
                    imndichvuDAO.Delete(idDel, conn, trans);
                    lsSyncSource.Add(new SyncDetail { IDRow = idDel, UpdateTable = "PLIMNDichVu", UpdateType = Synchronize.DeleteType });
                }
                // Sync entries are written inside the same transaction, so they commit or fail
                // together with the data changes.
                Synchronize.GetSynchronize().Save(username, lsSyncSource, conn, trans);

                trans.Commit();
            }

            return hd;
        }

        /// <summary>
        /// Returns the first PLIMN whose IDHopDong matches id, reloaded in full by Get, or null
        /// when none exists. Any further matches are ignored.
        /// </summary>
        [WebMethod()]
        public PLIMN PLIMN_GetFromIDHopDong(Guid id, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            PLIMNDAO imnDAO = new PLIMNDAO(dbase);

            DataSet ds = imnDAO.SelectDynamic(string.Format("IDHopDong='{0}'", id), "");
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                // The direct cast requires IDPLIMN to come back as a Guid.
                Guid idimn = (Guid)dt.Rows[0]["IDPLIMN"];
                PLIMN imn = imnDAO.Get(idimn);
                return imn;
            }
            else return null;
        }

        /// <summary>
        /// Follows the same steps as PLIMN_Save for a single PLKhac: save the HopDong, set
        /// pl.IDHopdong, save pl, queue two sync entries, then commit.
        /// </summary>
        [WebMethod]
        public HopDong PLKhac_Save(HopDong hd, PLKhac pl, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            HopDongDAO hopdongDAO = new HopDongDAO(dbase);
            PLKhacDAO plkhacDAO = new PLKhacDAO(dbase);

            using (IDbConnection conn = dbase.GetConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                hopdongDAO.Save(hd, conn, trans);
                pl.IDHopdong = hd.Id;
                plkhacDAO.Save(pl, conn, trans);

                List<SyncDetail> lsSyncSource = new List<SyncDetail>();
                lsSyncSource.Add(new SyncDetail { IDRow = hd.Id, UpdateTable = "HopDong", UpdateType = Synchronize.InsertUpdateType, Record = hd });
                lsSyncSource.Add(new SyncDetail { IDRow = pl.Id, UpdateTable = "PLKhac", UpdateType = Synchronize.InsertUpdateType });
                Synchronize.GetSynchronize().Save(username, lsSyncSource, conn, trans);

                trans.Commit();
            }

            return hd;
        }

        /// <summary>
        /// Returns the first PLKhac linked to this HopDong id, reloaded by Get, or null when none
        /// exists.
        /// </summary>
        [WebMethod()]
        public PLKhac PLKhac_GetFromIDHopDong(Guid id, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            PLKhacDAO plkhacDAO = new PLKhacDAO(dbase);

            DataSet ds = plkhacDAO.SelectDynamic(string.Format("IDHopDong='{0}'", id), "");
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                Guid idpl = (Guid)dt.Rows[0]["IDPLKhac"];
                PLKhac pl = plkhacDAO.Get(idpl);
                return pl;
            }
            else return null;
        }

        /// <summary>
        /// Saves the HopDong and each PLKyThuatThietBi with IDHopDong set to hd.Id, then deletes
        /// the ids in lsDeleted. The sync list is built from the same two lists only after all
        /// writes are done.
        /// </summary>
        [WebMethod]
        public HopDong PLKyThuat_Save(HopDong hd, List<PLKyThuatThietBi> lsKTTB, List<Guid> lsDeleted, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            HopDongDAO hopdongDAO = new HopDongDAO(dbase);
            PLKyThuatThietBiDAO thietbiDAO = new PLKyThuatThietBiDAO(dbase);

            using (IDbConnection conn = dbase.GetConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                hopdongDAO.Save(hd, conn, trans);

                foreach (PLKyThuatThietBi thietbi in lsKTTB)
                {
                    thietbi.IDHopDong = hd.Id;
                    thietbiDAO.Save(thietbi, conn, trans);
                }

                foreach (Guid idDel in lsDeleted)
                {
                    thietbiDAO.Delete(idDel, conn, trans);
                }

                List<SyncDetail> lsSyncSource = new List<SyncDetail>();
                lsSyncSource.Add(new SyncDetail { IDRow = hd.Id, UpdateTable = "HopDong", UpdateType = Synchronize.InsertUpdateType, Record = hd });
                // Sync entries come from a second pass over lsKTTB after every Save, so each
                // plkt.Id read here is the one Save left on the object.
                foreach (PLKyThuatThietBi plkt in lsKTTB)
                {
                    lsSyncSource.Add(new SyncDetail { IDRow = plkt.Id, UpdateTable = "PLKyThuatThietBi", UpdateType = Synchronize.InsertUpdateType });
                }
                foreach (Guid idDel in lsDeleted)
                {
                    lsSyncSource.Add(new SyncDetail { IDRow = idDel, UpdateTable = "PLKyThuatThietBi", UpdateType = Synchronize.DeleteType });
                }
                Synchronize.GetSynchronize().Save(username, lsSyncSource, conn, trans);

                trans.Commit();
            }

            return hd;
        }

        /// <summary>
        /// Returns the first PLKyThuat linked to this HopDong id, reloaded by Get, or null when
        /// there is none.
        /// </summary>
        [WebMethod()]
        public PLKyThuat PLKyThuat_GetFromIDHopDong(Guid id, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            PLKyThuatDAO kythuatDAO = new PLKyThuatDAO(dbase);

            DataSet ds = kythuatDAO.SelectDynamic(string.Format("IDHopDong='{0}'", id), "");
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                Guid idpl = (Guid)dt.Rows[0]["IDPLKyThuat"];
                PLKyThuat pl = kythuatDAO.Get(idpl);
                return pl;
            }
            else return null;
        }

        /// <summary>
        /// Loads every PLKyThuatThietBi with this IDHopDong in SelectDynamic's order, one Get call
        /// per row. Returns an empty list, not null, when there are none.
        /// </summary>
        [WebMethod()]
        public List<PLKyThuatThietBi> PLKyThuatThietBi_GetFromIDHopDong(Guid id, string username, string password)
        {
            IDatabase dbase = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);
            PLKyThuatThietBiDAO thietbiDAO = new PLKyThuatThietBiDAO(dbase);

            DataSet ds = thietbiDAO.SelectDynamic(string.Format("IDHopDong='{0}'", id), "");
            DataTable dt = ds.Tables[0];
            List<PLKyThuatThietBi> ls = new List<PLKyThuatThietBi>();
            foreach (DataRow dr in dt.Rows)
            {
                Guid idthietbi = (Guid)dr["IDPLKyThuatThietBi"];
                PLKyThuatThietBi thietbi = thietbiDAO.Get(idthietbi);
                ls.Add(thietbi);
            }
            return ls;
        }
    }
}
