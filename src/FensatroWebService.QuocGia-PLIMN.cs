/*
 * Exposes create, update, delete and read operations for a set of entity kinds as SOAP web
 * methods, each one checking the caller's credentials and then handing off to a data-access object
 * built for that kind. Every call is stateless: it obtains a fresh database handle, builds its own
 * DAO and keeps no instance fields, so the partial class shares nothing between requests. Writes
 * (Save and Delete) run the DAO change and a matching Synchronize record on one connection inside
 * one transaction, so the two stand or fall together. Reads (Get, SelectDynamic, SelectAll) open
 * no transaction here and return the DAO result as is.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;
using System.Data.SqlClient;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;

namespace WebService{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns every QuocGia row as a DataSet. ASMX serializes a DataSet into the SOAP response
        /// as XML, so the client receives schema and rows together.
        /// </summary>
        [WebMethod]
        public DataSet QuocGia_SelectAll(string username,string password)
        {
            // The database handle is fetched before the credentials are checked, which is the
            // order used by every method in this class. Nothing is read or written through it
            // until CheckLogin has returned.
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            // The result of CheckLogin, if it has one, is not used. The method reaches the DAO
            // only when this call returns normally, so a rejected login has to stop execution by
            // throwing.
            Security.CheckLogin(username,password);                       
            QuocGiaDAO dao = new QuocGiaDAO(db);
            // The DataSet is returned exactly as the DAO built it, with no filtering or reshaping
            // in this layer.
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Inserts or updates a Site and records the change for synchronization, both in one
        /// transaction. ASMX exposes methods by name, so the Entity_Operation naming keeps each
        /// operation distinct, and renaming one changes the contract clients call.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Site Site_Save(Site o,string username,string password)
        {
            // A new handle is taken on each call, so concurrent requests never share a connection
            // or a transaction.
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            SiteDAO dao = new SiteDAO(db);
            // BeginTransaction is called below without any Open, so the connection returned here
            // must already be open, or BeginTransaction fails.
            IDbConnection cn = db.GetConnection();
            try
            {
                // Commit is the last statement in this block. If dao.Save or the Synchronize call
                // throws, Dispose runs on a transaction that was never committed, and ADO.NET then
                // rolls it back. Neither the row nor its sync record survives a failure in the
                // other.
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    // The DAO takes the same connection and transaction as the sync call. If it
                    // used a connection of its own, the rollback above would not cover its write.
                    dao.Save(o,cn,tx);                
                    // The caller's username is stored as the author of the change. The literal
                    // "Site" names the entity kind, and every Save and Delete passes the name of
                    // its own type in the same way.
                    Synchronize.GetSynchronize().Save(username,o,"Site",cn,tx);
                    // Commit runs only after both writes have succeeded. Moving it earlier would
                    // let the row persist without its sync record.
                    tx.Commit();
                }
            }
            finally
            {
                // The close happens in finally, after the using block has disposed the
                // transaction. The connection is therefore released whether the commit succeeded
                // or an exception is on its way out.
                cn.Close();
            }
            // The same instance that came in goes back out. Whatever dao.Save set on it is
            // returned to the caller, and nothing is reloaded from the database.
            return o;
        }
        /// <summary>
        /// Deletes a Site by id and records the deletion for synchronization, inside a single
        /// transaction.
        /// </summary>
        [WebMethod]
        public void Site_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SiteDAO dao = new SiteDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    // The row is removed first and the sync entry for the same id is written
                    // second. If the second write throws, the transaction is disposed without
                    // commit and the delete is undone.
                    dao.Delete(id,cn,tx);
                    // The sync entry carries the id and type name only, because this method never
                    // loads the deleted object.
                    Synchronize.GetSynchronize().Delete(username,id,"Site",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Loads a single Site by id. No connection or transaction is opened or closed here, so any
        /// connection handling happens inside dao.Get.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Site Site_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            SiteDAO dao = new SiteDAO(db);
            // What comes back for an id with no matching row is decided by dao.Get, and that value
            // is returned unchanged.
            Site o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// Runs a Site query built from caller-supplied filter and sort text, returning the rows as
        /// a DataSet.
        /// </summary>
        [WebMethod]
        public DataSet Site_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SiteDAO dao = new SiteDAO(db);
            // The where and order strings are forwarded exactly as received. Their accepted form
            // is whatever SelectDynamic on the DAO builds from them.
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all Site rows. The login check and the DAO call follow the same order as
        /// QuocGia_SelectAll.
        /// </summary>
        [WebMethod]
        public DataSet Site_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SiteDAO dao = new SiteDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saving a Sync entity also goes through Synchronize, so changes to Sync records are
        /// themselves logged under the type name "Sync".
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Sync Sync_Save(Sync o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            SyncDAO dao = new SyncDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // This call runs in the same transaction as dao.Save above. For Sync_Save(o,
                    // "u", "p"), the row write and a Synchronize entry under "u" and "Sync" commit
                    // together or not at all.
                    Synchronize.GetSynchronize().Save(username,o,"Sync",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a Sync row by id on a connection that is closed in finally, even when the delete
        /// or the log write throws.
        /// </summary>
        [WebMethod]
        public void Sync_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SyncDAO dao = new SyncDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // Because this call shares the transaction, a failure here rolls back the
                    // preceding dao.Delete. An unhandled exception reaches the SOAP client as a
                    // fault.
                    Synchronize.GetSynchronize().Delete(username,id,"Sync",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Fetches one Sync by id. No transaction is used, so it may run while a Save on another
        /// connection is still uncommitted.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Sync Sync_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            SyncDAO dao = new SyncDAO(db);
            Sync o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// Filtered and ordered Sync query; both strings pass straight through to
        /// SyncDAO.SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet Sync_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SyncDAO dao = new SyncDAO(db);
            // The DataSet is returned without modification.
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns every Sync row after the credential check.
        /// </summary>
        [WebMethod]
        public DataSet Sync_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SyncDAO dao = new SyncDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Persists a SyncDetail and its synchronization entry atomically, using the
        /// open-connection, transaction and finally-close sequence described for Site_Save.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.SyncDetail SyncDetail_Save(SyncDetail o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            SyncDetailDAO dao = new SyncDetailDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // The type name "SyncDetail" is passed here and in SyncDetail_Delete, so
                    // entries for this kind are recorded under the same literal.
                    Synchronize.GetSynchronize().Save(username,o,"SyncDetail",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Removes a SyncDetail by id. The DAO delete and the log entry share one transaction.
        /// </summary>
        [WebMethod]
        public void SyncDetail_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SyncDetailDAO dao = new SyncDetailDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // This runs after dao.Delete has already executed on the same transaction, so
                    // a throw here leaves no partial delete once the transaction is disposed.
                    Synchronize.GetSynchronize().Delete(username,id,"SyncDetail",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns one SyncDetail by id, exactly as SyncDetailDAO produced it.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.SyncDetail SyncDetail_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            SyncDetailDAO dao = new SyncDetailDAO(db);
            SyncDetail o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// Dynamic SyncDetail query. The caller supplies the filter and sort text, which is not
        /// inspected here.
        /// </summary>
        [WebMethod]
        public DataSet SyncDetail_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SyncDetailDAO dao = new SyncDetailDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all SyncDetail rows as a DataSet.
        /// </summary>
        [WebMethod]
        public DataSet SyncDetail_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            SyncDetailDAO dao = new SyncDetailDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a TienTe. If TienTeDAO.Save succeeds and the Synchronize write throws, the
        /// transaction rolls back, the connection closes, and the caller gets a fault rather than
        /// the object.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.TienTe TienTe_Save(TienTe o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            TienTeDAO dao = new TienTeDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // The username given here is the same one just checked by CheckLogin, so the
                    // logged author always matches the credentials that were accepted.
                    Synchronize.GetSynchronize().Save(username,o,"TienTe",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a TienTe by id, with the delete and its sync entry committed together.
        /// </summary>
        [WebMethod]
        public void TienTe_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TienTeDAO dao = new TienTeDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // The deletion is logged under the literal "TienTe" with the id that was just
                    // deleted.
                    Synchronize.GetSynchronize().Delete(username,id,"TienTe",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Reads a TienTe by id. The DAO is constructed from the handle alone, with no connection
        /// passed.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.TienTe TienTe_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            TienTeDAO dao = new TienTeDAO(db);
            TienTe o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// TienTe query with caller-supplied where and order text passed on unchanged.
        /// </summary>
        [WebMethod]
        public DataSet TienTe_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TienTeDAO dao = new TienTeDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all TienTe rows.
        /// </summary>
        [WebMethod]
        public DataSet TienTe_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TienTeDAO dao = new TienTeDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a Tinh. The object is written and logged on one connection, and Commit runs only
        /// after both calls have returned.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Tinh Tinh_Save(Tinh o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            TinhDAO dao = new TinhDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // The type name "Tinh" ties this log entry to the Tinh kind.
                    Synchronize.GetSynchronize().Save(username,o,"Tinh",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Trace for Tinh_Delete(X, "u", "p"): CheckLogin returns, TinhDAO deletes X inside tx,
        /// Synchronize logs a delete of X by "u" under "Tinh", then tx commits and cn closes.
        /// </summary>
        [WebMethod]
        public void Tinh_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhDAO dao = new TinhDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // The Synchronize call must stay inside the using block. Placed after it, the
                    // call would run on a disposed transaction and outside the rollback.
                    Synchronize.GetSynchronize().Delete(username,id,"Tinh",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns one Tinh by id, without a transaction.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Tinh Tinh_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            TinhDAO dao = new TinhDAO(db);
            Tinh o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// Tinh query filtered and sorted by the caller's strings.
        /// </summary>
        [WebMethod]
        public DataSet Tinh_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhDAO dao = new TinhDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all Tinh rows.
        /// </summary>
        [WebMethod]
        public DataSet Tinh_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhDAO dao = new TinhDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a TinhTrangCV and its sync entry. Both writes take the same cn and tx, which keeps
        /// them atomic.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.TinhTrangCV TinhTrangCV_Save(TinhTrangCV o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            TinhTrangCVDAO dao = new TinhTrangCVDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // The entity kind is logged as "TinhTrangCV", the type's own name.
                    Synchronize.GetSynchronize().Save(username,o,"TinhTrangCV",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a TinhTrangCV by id in a transaction that is rolled back on any exception before
        /// Commit.
        /// </summary>
        [WebMethod]
        public void TinhTrangCV_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhTrangCVDAO dao = new TinhTrangCVDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // The id logged here is the one the DAO just removed, so the log refers to a
                    // row that no longer exists once this commits.
                    Synchronize.GetSynchronize().Delete(username,id,"TinhTrangCV",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Single TinhTrangCV lookup by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.TinhTrangCV TinhTrangCV_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            TinhTrangCVDAO dao = new TinhTrangCVDAO(db);
            TinhTrangCV o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// TinhTrangCV query with pass-through where and order arguments.
        /// </summary>
        [WebMethod]
        public DataSet TinhTrangCV_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhTrangCVDAO dao = new TinhTrangCVDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all TinhTrangCV rows.
        /// </summary>
        [WebMethod]
        public DataSet TinhTrangCV_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhTrangCVDAO dao = new TinhTrangCVDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a TinhTrangKhieuNai. Returning o hands the caller the instance after dao.Save has
        /// acted on it.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.TinhTrangKhieuNai TinhTrangKhieuNai_Save(TinhTrangKhieuNai o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            TinhTrangKhieuNaiDAO dao = new TinhTrangKhieuNaiDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // Logged under "TinhTrangKhieuNai". A mismatched literal would file the entry
                    // under a different kind.
                    Synchronize.GetSynchronize().Save(username,o,"TinhTrangKhieuNai",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a TinhTrangKhieuNai by id. The finally block releases the connection on both the
        /// success and the failure path.
        /// </summary>
        [WebMethod]
        public void TinhTrangKhieuNai_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhTrangKhieuNaiDAO dao = new TinhTrangKhieuNaiDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // This is the second write in the transaction, committed only together with
                    // the DAO delete above it.
                    Synchronize.GetSynchronize().Delete(username,id,"TinhTrangKhieuNai",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns one TinhTrangKhieuNai by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.TinhTrangKhieuNai TinhTrangKhieuNai_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            TinhTrangKhieuNaiDAO dao = new TinhTrangKhieuNaiDAO(db);
            TinhTrangKhieuNai o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// TinhTrangKhieuNai query using the caller's where and order text.
        /// </summary>
        [WebMethod]
        public DataSet TinhTrangKhieuNai_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhTrangKhieuNaiDAO dao = new TinhTrangKhieuNaiDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all TinhTrangKhieuNai rows.
        /// </summary>
        [WebMethod]
        public DataSet TinhTrangKhieuNai_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            TinhTrangKhieuNaiDAO dao = new TinhTrangKhieuNaiDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Deletes a User by id. The username argument names the caller whose credentials are
        /// checked and logged, not the user being deleted, so a caller can delete another User
        /// record by its id.
        /// </summary>
        [WebMethod]
        public void User_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);
            UserDAO dao = new UserDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    // UserDAO removes the row on the shared connection so that the log write below
                    // can roll it back.
                    dao.Delete(id,cn,tx);
                    // The deletion is recorded under the type name "User".
                    Synchronize.GetSynchronize().Delete(username, id, "User", cn, tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns one User by id as the DAO built it. ASMX serializes every public readable and
        /// writable member of the User entity into the response.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.User User_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            UserDAO dao = new UserDAO(db);
            User o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// User query with caller-supplied where and order strings forwarded to UserDAO.
        /// </summary>
        [WebMethod]
        public DataSet User_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            UserDAO dao = new UserDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all User rows as a DataSet, serialized in full into the response.
        /// </summary>
        [WebMethod]
        public DataSet User_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            UserDAO dao = new UserDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a UserPermission and its sync entry in one transaction on one connection.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.UserPermission UserPermission_Save(UserPermission o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            UserPermissionDAO dao = new UserPermissionDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // The entry is logged under "UserPermission", attributed to the checked
                    // username.
                    Synchronize.GetSynchronize().Save(username,o,"UserPermission",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a UserPermission by id. The delete and its log entry commit or roll back
        /// together.
        /// </summary>
        [WebMethod]
        public void UserPermission_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            UserPermissionDAO dao = new UserPermissionDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // As in the other deletes, this runs second, after dao.Delete, within the same
                    // transaction.
                    Synchronize.GetSynchronize().Delete(username,id,"UserPermission",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns one UserPermission by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.UserPermission UserPermission_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            UserPermissionDAO dao = new UserPermissionDAO(db);
            UserPermission o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// UserPermission query driven by the caller's filter and sort text.
        /// </summary>
        [WebMethod]
        public DataSet UserPermission_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            UserPermissionDAO dao = new UserPermissionDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all UserPermission rows.
        /// </summary>
        [WebMethod]
        public DataSet UserPermission_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            UserPermissionDAO dao = new UserPermissionDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiLienHe through the same transactional sequence and returns the instance that
        /// was passed in.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiLienHe LoaiLienHe_Save(LoaiLienHe o,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();
            Security.CheckLogin(username,password);
            LoaiLienHeDAO dao = new LoaiLienHeDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Save(o,cn,tx);                
                    // Logged under "LoaiLienHe".
                    Synchronize.GetSynchronize().Save(username,o,"LoaiLienHe",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiLienHe by id, atomically with its sync entry.
        /// </summary>
        [WebMethod]
        public void LoaiLienHe_Delete(Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            LoaiLienHeDAO dao = new LoaiLienHeDAO(db);
            IDbConnection cn = db.GetConnection();
            try
            {
                using(IDbTransaction tx = cn.BeginTransaction())
                {
                    dao.Delete(id,cn,tx);
                    // Uses the same id and the type name "LoaiLienHe" as the DAO delete above.
                    Synchronize.GetSynchronize().Delete(username,id,"LoaiLienHe",cn,tx);
                    tx.Commit();
                }
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Returns one LoaiLienHe by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiLienHe LoaiLienHe_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            LoaiLienHeDAO dao = new LoaiLienHeDAO(db);
            LoaiLienHe o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// LoaiLienHe query with pass-through where and order text.
        /// </summary>
        [WebMethod]
        public DataSet LoaiLienHe_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            LoaiLienHeDAO dao = new LoaiLienHeDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiLienHe rows.
        /// </summary>
        [WebMethod]
        public DataSet LoaiLienHe_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            LoaiLienHeDAO dao = new LoaiLienHeDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// PLCplus, PLCPlusAccount and PLIMN are reached only through reads in this class, so no
        /// Synchronize entry is ever written for them here.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.PLCplus PLCplus_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            PLCplusDAO dao = new PLCplusDAO(db);
            PLCplus o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// PLCplus query with the caller's where and order strings.
        /// </summary>
        [WebMethod]
        public DataSet PLCplus_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            PLCplusDAO dao = new PLCplusDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all PLCplus rows.
        /// </summary>
        [WebMethod]
        public DataSet PLCplus_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            PLCplusDAO dao = new PLCplusDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Returns one PLCPlusAccount by id after the credential check.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.PLCPlusAccount PLCPlusAccount_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            PLCPlusAccountDAO dao = new PLCPlusAccountDAO(db);
            PLCPlusAccount o = dao.Get(id);
            return o;
        }
        /// <summary>
        /// PLCPlusAccount query, with filter and sort text forwarded unchanged.
        /// </summary>
        [WebMethod]
        public DataSet PLCPlusAccount_SelectDynamic(string where,string order,string username,
            string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            PLCPlusAccountDAO dao = new PLCPlusAccountDAO(db);
            DataSet ds = dao.SelectDynamic(where,order);
            return ds;
        }
        /// <summary>
        /// Returns all PLCPlusAccount rows.
        /// </summary>
        [WebMethod]
        public DataSet PLCPlusAccount_SelectAll(string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();  
            Security.CheckLogin(username,password);                       
            PLCPlusAccountDAO dao = new PLCPlusAccountDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }
        /// <summary>
        /// Returns one PLIMN by id, with the same handle-then-login order as every other method.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.PLIMN PLIMN_Get(Guid id,string username,string password)
        {
            GALRIVAN.Interface.IDatabase db = WebService.DatabaseFactory.GetDatabase();     
            Security.CheckLogin(username,password);                  
            PLIMNDAO dao = new PLIMNDAO(db);
            // The object is returned exactly as PLIMNDAO.Get produced it, whatever that is for an
            // unknown id.
            PLIMN o = dao.Get(id);
            return o;
        }
    }
}
