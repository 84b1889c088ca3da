/*
 * Exposes web methods that let clients save, delete, read one row and list rows for a set of
 * entity tables, with one region per entity and the same shape throughout. Every method gets a
 * database handle from DatabaseFactory and calls Security.CheckLogin with the caller's credentials
 * before any DAO is built. Writes open a connection and run the entity's DAO call and a
 * Synchronize record on one transaction, then commit both together, so a row change and its sync
 * entry are stored or dropped as a unit. The connection is always closed in a finally block. Reads
 * go straight to the DAO. List results for DonHang, HopDong, KhachHang and KhieuNai also pass
 * through Security.SecurityFilter with the username.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Web;
using System.Web.Services;
using GALRIVAN.Commons;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Entities;

namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        #region ChucVu
        /// <summary>
        /// Saves the posted ChucVu and writes its sync entry in one transaction. It then returns
        /// the same object instance it was given, so the caller gets back whatever state dao.Save
        /// leaves on it.
        /// </summary>
        [WebMethod]
        public ChucVu ChucVu_Save(ChucVu o, string username, string password)
        {
            // A fresh database handle is taken on each call, and nothing is kept between requests
            // in this method.
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            // The credential check comes before the DAO is built and before any connection is
            // opened.
            Security.CheckLogin(username, password);
            ChucVuDAO dao = new ChucVuDAO(db);
            // The connection is obtained before the try. If GetConnection throws, there is nothing
            // to close. Once it has been obtained, the finally block closes it on every path.
            IDbConnection cnn = db.GetConnection();
            try
            {
                // If Save or the sync call throws, the using block disposes the transaction before
                // Commit is reached. Under ADO.NET this rolls back both writes together.
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    // The DAO write and the sync record share cnn and transaction. The sync entry
                    // is tagged with the caller's username and the literal table name "ChucVu".
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "ChucVu", cnn, transaction);
                    // Commit is the last step inside the using block. Only after it do both the
                    // row and its sync entry become visible.
                    transaction.Commit();
                }
            }
            finally
            {
                // Close runs whether or not Commit was reached, so an exception never leaves this
                // method's connection open.
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one ChucVu by id and writes a matching delete sync entry on the same
        /// transaction. There is no return value, so a caller learns of a failure only through an
        /// exception.
        /// </summary>
        [WebMethod]
        public void ChucVu_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucVuDAO dao = new ChucVuDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Delete(id, cnn, transaction);
                    // The sync call receives the id rather than an entity, because only the id is
                    // known here.
                    Synchronize.GetSynchronize().Delete(username, id, "ChucVu", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one row by id with no connection or transaction of its own. Whatever dao.Get
        /// returns for an unknown id goes back to the caller unchanged.
        /// </summary>
        [WebMethod]
        public ChucVu ChucVu_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucVuDAO dao = new ChucVuDAO(db);
            ChucVu rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// where and order go to ChucVuDAO.SelectDynamic exactly as received. How they become part
        /// of a query is decided inside the DAO.
        /// </summary>
        [WebMethod]
        public DataSet ChucVu_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucVuDAO dao = new ChucVuDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Returns every row the DAO yields, with no per-user filtering. The DonHang, HopDong,
        /// KhachHang and KhieuNai lists differ in this.
        /// </summary>
        [WebMethod]
        public DataSet ChucVu_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucVuDAO dao = new ChucVuDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region ChungLoaiThietBi
        /// <summary>
        /// Follows the same save-plus-sync transaction as ChucVu_Save, and returns the instance
        /// that was passed in.
        /// </summary>
        [WebMethod]
        public ChungLoaiThietBi ChungLoaiThietBi_Save(ChungLoaiThietBi o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChungLoaiThietBiDAO dao = new ChungLoaiThietBiDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    // The literal "ChungLoaiThietBi" is the only thing linking this sync entry to
                    // its table. A misspelling would still compile.
                    Synchronize.GetSynchronize().Save(username, o, "ChungLoaiThietBi", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one ChungLoaiThietBi row and records the delete for synchronization. Both are
        /// committed together or not at all.
        /// </summary>
        [WebMethod]
        public void ChungLoaiThietBi_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChungLoaiThietBiDAO dao = new ChungLoaiThietBiDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    // The delete runs before the sync entry. If it throws, the sync call is never
                    // reached and nothing is committed.
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "ChungLoaiThietBi", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one ChungLoaiThietBi by id outside any transaction.
        /// </summary>
        [WebMethod]
        public ChungLoaiThietBi ChungLoaiThietBi_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChungLoaiThietBiDAO dao = new ChungLoaiThietBiDAO(db);
            ChungLoaiThietBi rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Passes the caller's filter and sort text to the DAO unchanged and returns the DataSet
        /// unfiltered.
        /// </summary>
        [WebMethod]
        public DataSet ChungLoaiThietBi_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChungLoaiThietBiDAO dao = new ChungLoaiThietBiDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Lists all ChungLoaiThietBi rows with no SecurityFilter step.
        /// </summary>
        [WebMethod]
        public DataSet ChungLoaiThietBi_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChungLoaiThietBiDAO dao = new ChungLoaiThietBiDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region CongViec
        /// <summary>
        /// Saves a CongViec and its sync entry in one transaction. This differs from
        /// CongViec_Delete, which works on a whole subtree.
        /// </summary>
        [WebMethod]
        public CongViec CongViec_Save(CongViec o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CongViecDAO dao = new CongViecDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "CongViec", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Collects id and then, recursively, every CongViec whose IDCongViecMe equals it,
        /// appending them to ls depth first. Example: if A is the parent of B, and B is the parent
        /// of C, a call with A yields [A, B, C]. Each level queries through a new DAO, outside any
        /// transaction. There is no visited set, so the IDCongViecMe links must not form a cycle.
        /// </summary>
        private void TimCongViecCon(Guid id, List<Guid> ls)
        {
            // Guid.Empty ends the walk without adding anything. This covers an empty root, and any
            // child row whose IDCongViec parses to Guid.Empty.
            if (id == Guid.Empty) return;
            // The id is added before its children are searched, so every parent precedes all of
            // its descendants in ls.
            ls.Add(id);
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            CongViecDAO dao = new CongViecDAO(db);
            // Children are matched on IDCongViecMe against the Guid in its default hyphenated text
            // form. Only the first table of the result is read.
            DataTable dt = dao.SelectDynamic(string.Format("IDCongViecMe='{0}'", id), "").Tables[0];
            foreach (DataRow rw in dt.Rows)
            {
                // Each child id is parsed from the IDCongViec column and walked in turn. A node
                // with no children simply returns after adding itself.
                TimCongViecCon(Common.ParseGuid(rw["IDCongViec"]), ls);
            }
        }
        /// <summary>
        /// Deletes a CongViec together with every descendant found by TimCongViecCon, and saves one
        /// batch of delete sync entries on the same transaction. Rows are deleted in the list's
        /// order, so a parent goes before its children. With Guid.Empty the list is empty: nothing
        /// is deleted, and Synchronize.Save receives an empty list.
        /// </summary>
        [WebMethod]
        public void CongViec_Delete(Guid id, string username, string password)
        {
            List<Guid> ls = new List<Guid>();
            // The subtree is gathered in full before the transaction starts. The deletes below
            // then work from this fixed list.
            TimCongViecCon(id, ls);
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CongViecDAO dao = new CongViecDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    // The delete entries are collected and sent in one Synchronize.Save call,
                    // instead of one Delete call per row. Each entry carries the row id, the table
                    // "CongViec" and Synchronize.DeleteType.
                    List<SyncDetail> clDel = new List<SyncDetail>();
                    foreach (Guid item in ls)
                    {
                        dao.Delete(item, cnn, transaction);
                        clDel.Add(new SyncDetail() { IDRow = item, UpdateTable = "CongViec", UpdateType = Synchronize.DeleteType });
                    }
                    // The whole batch is written on the same transaction as the deletes, so a
                    // failure on any row commits neither the deletes nor the sync entries.
                    Synchronize.GetSynchronize().Save(username, clDel, cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads a single CongViec by id. Its children are not loaded here.
        /// </summary>
        [WebMethod]
        public CongViec CongViec_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CongViecDAO dao = new CongViecDAO(db);
            CongViec rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Returns the DAO's result for the caller's where and order text. TimCongViecCon uses the
        /// same DAO method with its own IDCongViecMe filter.
        /// </summary>
        [WebMethod]
        public DataSet CongViec_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CongViecDAO dao = new CongViecDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Lists every CongViec row, parents and children alike, with no filtering.
        /// </summary>
        [WebMethod]
        public DataSet CongViec_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CongViecDAO dao = new CongViecDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region DonHang
        /// <summary>
        /// Saves a DonHang with its sync entry in one transaction and returns the posted instance.
        /// </summary>
        [WebMethod]
        public DonHang DonHang_Save(DonHang o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DonHangDAO dao = new DonHangDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "DonHang", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one DonHang and its sync entry together. No related rows are removed here.
        /// </summary>
        [WebMethod]
        public void DonHang_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DonHangDAO dao = new DonHangDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "DonHang", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one DonHang by id. Unlike the DonHang lists, this single-row read is not passed
        /// through SecurityFilter.
        /// </summary>
        [WebMethod]
        public DonHang DonHang_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DonHangDAO dao = new DonHangDAO(db);
            DonHang rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Before the DataSet is returned, Security.SecurityFilter receives it along with the
        /// username. This happens after the DAO query, so it works on the rows the query produced.
        /// </summary>
        [WebMethod]
        public DataSet DonHang_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DonHangDAO dao = new DonHangDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            Security.SecurityFilter(rs, username);
            return rs;
        }
        [WebMethod]
        public DataSet DonHang_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DonHangDAO dao = new DonHangDAO(db);
            // Same order as the dynamic select: the full list is loaded first, then handed to
            // SecurityFilter.
            DataSet rs = dao.SelectAll();
            Security.SecurityFilter(rs, username);
            return rs;
        }
        #endregion

        #region EPIRB
        /// <summary>
        /// Saves an EPIRB row and its sync entry under the table name "EPIRB" in one transaction.
        /// </summary>
        [WebMethod]
        public EPIRB EPIRB_Save(EPIRB o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EPIRBDAO dao = new EPIRBDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "EPIRB", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one EPIRB row and records a delete sync entry on the same transaction.
        /// </summary>
        [WebMethod]
        public void EPIRB_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EPIRBDAO dao = new EPIRBDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "EPIRB", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one EPIRB by id with no transaction.
        /// </summary>
        [WebMethod]
        public EPIRB EPIRB_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EPIRBDAO dao = new EPIRBDAO(db);
            EPIRB rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Forwards where and order to EPIRBDAO.SelectDynamic and returns its DataSet as is.
        /// </summary>
        [WebMethod]
        public DataSet EPIRB_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EPIRBDAO dao = new EPIRBDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Returns all EPIRB rows without any user filter.
        /// </summary>
        [WebMethod]
        public DataSet EPIRB_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EPIRBDAO dao = new EPIRBDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region GroupUser
        /// <summary>
        /// Deletes one GroupUser and records the delete for synchronization in one transaction.
        /// </summary>
        [WebMethod]
        public void GroupUser_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserDAO dao = new GroupUserDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    // Only the GroupUser row itself is deleted. GroupUserPermission rows are
                    // handled by their own methods below.
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "GroupUser", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one GroupUser by id.
        /// </summary>
        [WebMethod]
        public GroupUser GroupUser_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserDAO dao = new GroupUserDAO(db);
            GroupUser rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Returns the DAO's dynamic query result for GroupUser with no filtering step.
        /// </summary>
        [WebMethod]
        public DataSet GroupUser_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserDAO dao = new GroupUserDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Lists every GroupUser row.
        /// </summary>
        [WebMethod]
        public DataSet GroupUser_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserDAO dao = new GroupUserDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region GroupUserPermission
        /// <summary>
        /// Saves a GroupUserPermission and its sync entry under "GroupUserPermission" in one
        /// transaction.
        /// </summary>
        [WebMethod]
        public GroupUserPermission GroupUserPermission_Save(GroupUserPermission o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserPermissionDAO dao = new GroupUserPermissionDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "GroupUserPermission", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one GroupUserPermission by id, together with its delete sync entry.
        /// </summary>
        [WebMethod]
        public void GroupUserPermission_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserPermissionDAO dao = new GroupUserPermissionDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "GroupUserPermission", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one GroupUserPermission by id.
        /// </summary>
        [WebMethod]
        public GroupUserPermission GroupUserPermission_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserPermissionDAO dao = new GroupUserPermissionDAO(db);
            GroupUserPermission rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Forwards the caller's where and order text to the DAO and returns the result unchanged.
        /// </summary>
        [WebMethod]
        public DataSet GroupUserPermission_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserPermissionDAO dao = new GroupUserPermissionDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Lists all GroupUserPermission rows without filtering.
        /// </summary>
        [WebMethod]
        public DataSet GroupUserPermission_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GroupUserPermissionDAO dao = new GroupUserPermissionDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region HinhThucDV
        /// <summary>
        /// Saves a HinhThucDV and its sync entry in one transaction, and returns the posted object.
        /// </summary>
        [WebMethod]
        public HinhThucDV HinhThucDV_Save(HinhThucDV o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HinhThucDVDAO dao = new HinhThucDVDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "HinhThucDV", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one HinhThucDV and records the delete on the same transaction.
        /// </summary>
        [WebMethod]
        public void HinhThucDV_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HinhThucDVDAO dao = new HinhThucDVDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "HinhThucDV", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one HinhThucDV by id.
        /// </summary>
        [WebMethod]
        public HinhThucDV HinhThucDV_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HinhThucDVDAO dao = new HinhThucDVDAO(db);
            HinhThucDV rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Returns the DAO's dynamic query result for HinhThucDV.
        /// </summary>
        [WebMethod]
        public DataSet HinhThucDV_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HinhThucDVDAO dao = new HinhThucDVDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            return rs;
        }
        /// <summary>
        /// Lists every HinhThucDV row.
        /// </summary>
        [WebMethod]
        public DataSet HinhThucDV_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HinhThucDVDAO dao = new HinhThucDVDAO(db);
            DataSet rs = dao.SelectAll();
            return rs;
        }
        #endregion

        #region HopDong
        /// <summary>
        /// Saves only the HopDong row and its sync entry. HopDong_Delete lives in the
        /// KhachHangHopDong partial file, where it also removes the contract's appendix rows.
        /// </summary>
        [WebMethod]
        public HopDong HopDong_Save(HopDong o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO dao = new HopDongDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "HopDong", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Reads one HopDong by id. HopDong_Delete uses this same DAO call to find the contract's
        /// IDLoaiDV.
        /// </summary>
        [WebMethod]
        public HopDong HopDong_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO dao = new HopDongDAO(db);
            HopDong rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// The result is passed to SecurityFilter with the username. HopDong_SelectCondition in the
        /// other partial file does the same before building its MoTa text.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO dao = new HopDongDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            Security.SecurityFilter(rs, username);
            return rs;
        }
        /// <summary>
        /// Loads all HopDong rows, then hands them to SecurityFilter before returning.
        /// </summary>
        [WebMethod]
        public DataSet HopDong_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            HopDongDAO dao = new HopDongDAO(db);
            DataSet rs = dao.SelectAll();
            Security.SecurityFilter(rs, username);
            return rs;
        }
        #endregion

        #region KhachHang
        /// <summary>
        /// Only reads are declared in this region. KhachHang_Save and KhachHang_Delete are in the
        /// KhachHangHopDong partial file, where saving also writes NguoiLienHe rows.
        /// </summary>
        [WebMethod]
        public KhachHang KhachHang_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO dao = new KhachHangDAO(db);
            KhachHang rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// The dynamic KhachHang query is passed to SecurityFilter with the username before being
        /// returned.
        /// </summary>
        [WebMethod]
        public DataSet KhachHang_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO dao = new KhachHangDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            Security.SecurityFilter(rs, username);
            return rs;
        }
        /// <summary>
        /// Lists all KhachHang rows through SecurityFilter.
        /// </summary>
        [WebMethod]
        public DataSet KhachHang_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhachHangDAO dao = new KhachHangDAO(db);
            DataSet rs = dao.SelectAll();
            Security.SecurityFilter(rs, username);
            return rs;
        }
        #endregion

        #region KhieuNai
        /// <summary>
        /// Saves a KhieuNai and its sync entry under "KhieuNai" in one transaction.
        /// </summary>
        [WebMethod]
        public KhieuNai KhieuNai_Save(KhieuNai o, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhieuNaiDAO dao = new KhieuNaiDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Save(o, cnn, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "KhieuNai", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes one KhieuNai and records a delete sync entry. Both are committed together.
        /// </summary>
        [WebMethod]
        public void KhieuNai_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhieuNaiDAO dao = new KhieuNaiDAO(db);
            IDbConnection cnn = db.GetConnection();
            try
            {
                using (IDbTransaction transaction = cnn.BeginTransaction())
                {
                    dao.Delete(id, cnn, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "KhieuNai", cnn, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Reads one KhieuNai by id. No SecurityFilter is applied to this single-row read.
        /// </summary>
        [WebMethod]
        public KhieuNai KhieuNai_Get(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhieuNaiDAO dao = new KhieuNaiDAO(db);
            KhieuNai rs = dao.Get(id);
            return rs;
        }
        /// <summary>
        /// Filters the dynamic KhieuNai result with SecurityFilter before returning it.
        /// </summary>
        [WebMethod]
        public DataSet KhieuNai_SelectDynamic(string where, string order, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhieuNaiDAO dao = new KhieuNaiDAO(db);
            DataSet rs = dao.SelectDynamic(where, order);
            Security.SecurityFilter(rs, username);
            return rs;
        }
        /// <summary>
        /// Lists all KhieuNai rows, passed through SecurityFilter with the username.
        /// </summary>
        [WebMethod]
        public DataSet KhieuNai_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            KhieuNaiDAO dao = new KhieuNaiDAO(db);
            DataSet rs = dao.SelectAll();
            Security.SecurityFilter(rs, username);
            return rs;
        }
        #endregion
    }
}
