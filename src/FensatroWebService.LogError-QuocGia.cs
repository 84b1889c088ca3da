/*
 * Exposes SOAP web methods that give remote clients create, read, update and delete access to
 * several lookup and administration tables, plus a read-only listing of logged errors. Every
 * method fetches a database handle from DatabaseFactory, runs Security.CheckLogin with the
 * caller's credentials, then builds a DAO for one entity type around that handle. Reads hand the
 * DAO call's result straight back. Saves and deletes open a connection and a transaction, write
 * through the DAO, record the same change with the Synchronize singleton under the caller's
 * username and the entity's type name, and commit only after both writes succeed.
 */
using System.Data;
using System.Web.Services;
using System;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Interface;

namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {

        
        #region generated code
        
        /// <summary>
        /// Read-only access to the error log: there is no transaction and no Synchronize call,
        /// because nothing is written. The DataSet comes back just as the DAO returns it.
        /// </summary>
        [WebMethod]
        public DataSet LogError_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            // Runs before the DAO is created, so if CheckLogin throws, no DAO is built and the
            // database is never queried. The same guard comes first in every method in this class.
            Security.CheckLogin(username, password);
            LogErrorDAO dao = new LogErrorDAO(db);
            // The DAO was built around db rather than an explicit connection, so it manages its
            // own access for this query.
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// Saves one Module inside a transaction that also covers the matching Synchronize entry.
        /// Either both the row and its sync record are committed, or neither is.
        /// </summary>
        [WebMethod]
        public Module Module_Save(Module o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ModuleDAO dao = new ModuleDAO(db);
            // BeginTransaction needs an open connection, so GetConnection must return one that is
            // already opened. The using block disposes the connection even when an exception skips
            // the Close call below.
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    // The DAO gets the same conn and tran, so its write joins this transaction
                    // instead of using its own connection.
                    dao.Save(o, conn, tran);
                    // Logs the saved object against the caller's username under the key "Module".
                    // The string must match the entity type being saved; a wrong key would file
                    // the change under another table.
                    Synchronize.GetSynchronize().Save(username, o, "Module", conn, tran);
                    // Commit is reached only if both writes above finished without throwing. If
                    // either throws, the transaction is disposed uncommitted and neither write is
                    // kept.
                    tran.Commit();
                }
                conn.Close();
            }
            // Returns the same instance that was passed to dao.Save, so any values the DAO set on
            // it while saving reach the caller.
            return o;
        }

        
        /// <summary>
        /// Deletes by id only, so the caller never needs to send the whole Module object. The
        /// delete and its sync record share one transaction.
        /// </summary>
        [WebMethod]
        public void Module_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ModuleDAO dao = new ModuleDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    // Deletes the row before the sync record is written. Both calls use the same
                    // tran, so if the Synchronize call fails, the row deletion is rolled back with
                    // it.
                    dao.Delete(id, conn, tran);
                    // Passes the same id and the same type key as the DAO call, so a sync record
                    // always points at the row this call removed.
                    Synchronize.GetSynchronize().Delete(username, id, "Module", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Loads one Module by its Guid through a plain DAO read. Nothing is written, so no
        /// transaction is opened.
        /// </summary>
        [WebMethod]
        public Module Module_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ModuleDAO dao = new ModuleDAO(db);
            Module o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Passes where and order to the DAO without change; this method does no checking or
        /// shaping of them. The meaning of each string is decided entirely by SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet Module_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ModuleDAO dao = new ModuleDAO(db);
            // The result comes back as an untyped DataSet, not as Module objects, so clients read
            // columns by name.
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Returns every Module row as a DataSet. Like the other reads, it runs only after the
        /// credential check passes.
        /// </summary>
        [WebMethod]
        public DataSet Module_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ModuleDAO dao = new ModuleDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// MucDich saves follow the Module pattern: a DAO write and a Synchronize.Save record
        /// inside one transaction. "MucDich" is the key the sync record is filed under.
        /// </summary>
        [WebMethod]
        public MucDich MucDich_Save(MucDich o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MucDichDAO dao = new MucDichDAO(db);
            // The connection is opened here rather than by the DAO, so the DAO write and the sync
            // write share it and one transaction can cover both.
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // Runs after dao.Save, so the sync entry records the object as it stands after
                    // the DAO has handled it.
                    Synchronize.GetSynchronize().Save(username, o, "MucDich", conn, tran);
                    // Without this Commit, disposing the transaction at the end of the using block
                    // would discard both writes.
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Removes one MucDich by id; the row delete and its sync entry commit together or not at
        /// all.
        /// </summary>
        [WebMethod]
        public void MucDich_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MucDichDAO dao = new MucDichDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // The type key must be the same string the Save method uses for this entity,
                    // so that saves and deletes are filed under one key.
                    Synchronize.GetSynchronize().Delete(username, id, "MucDich", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// A single-row read with no transaction; the DAO returns the entity object directly.
        /// </summary>
        [WebMethod]
        public MucDich MucDich_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MucDichDAO dao = new MucDichDAO(db);
            MucDich o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// The where and order strings go straight to the DAO, with only the credential check in
        /// front of them.
        /// </summary>
        [WebMethod]
        public DataSet MucDich_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MucDichDAO dao = new MucDichDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Full listing of MucDich rows. Read methods open no connection themselves and leave that
        /// to the DAO.
        /// </summary>
        [WebMethod]
        public DataSet MucDich_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MucDichDAO dao = new MucDichDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// NguoiLienHe saves use the shared pattern: check login, DAO write, sync record under
        /// "NguoiLienHe", then commit.
        /// </summary>
        [WebMethod]
        public NguoiLienHe NguoiLienHe_Save(NguoiLienHe o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NguoiLienHeDAO dao = new NguoiLienHeDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                // The transaction's scope sets the unit of work: everything written through tran
                // inside this block is committed by the single Commit call.
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // Needs the same conn and tran as the DAO call; otherwise the sync entry could
                    // persist while the row write rolled back.
                    Synchronize.GetSynchronize().Save(username, o, "NguoiLienHe", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            // The caller gets back the object it sent, including any changes the DAO made to it
            // during the save.
            return o;
        }

        
        /// <summary>
        /// Deletes a NguoiLienHe by id and records the deletion for synchronization in the same
        /// transaction.
        /// </summary>
        [WebMethod]
        public void NguoiLienHe_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NguoiLienHeDAO dao = new NguoiLienHeDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // Records the deletion under the caller's username, so the sync record shows
                    // who removed the row.
                    Synchronize.GetSynchronize().Delete(username, id, "NguoiLienHe", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Returns the NguoiLienHe entity for the given id from a plain DAO read.
        /// </summary>
        [WebMethod]
        public NguoiLienHe NguoiLienHe_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NguoiLienHeDAO dao = new NguoiLienHeDAO(db);
            NguoiLienHe o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Filtered listing whose filter and sort text come from the client and pass to
        /// SelectDynamic unchanged.
        /// </summary>
        [WebMethod]
        public DataSet NguoiLienHe_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NguoiLienHeDAO dao = new NguoiLienHeDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Returns all NguoiLienHe rows as a DataSet.
        /// </summary>
        [WebMethod]
        public DataSet NguoiLienHe_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NguoiLienHeDAO dao = new NguoiLienHeDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// NhaSXEPIRB saves write the entity and a sync record under "NhaSXEPIRB" in one
        /// transaction, then return the object.
        /// </summary>
        [WebMethod]
        public NhaSXEPIRB NhaSXEPIRB_Save(NhaSXEPIRB o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXEPIRBDAO dao = new NhaSXEPIRBDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    // The DAO works on the connection and transaction supplied here; it is not
                    // handed db for this write.
                    dao.Save(o, conn, tran);
                    Synchronize.GetSynchronize().Save(username, o, "NhaSXEPIRB", conn, tran);
                    // The one commit point of the method. Any exception before it leaves both
                    // writes uncommitted.
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes a NhaSXEPIRB by id, pairing the delete with a Synchronize.Delete entry under the
        /// same key.
        /// </summary>
        [WebMethod]
        public void NhaSXEPIRB_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXEPIRBDAO dao = new NhaSXEPIRBDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // Ordering rule for every delete here: remove the row first, then log it, both
                    // before the commit.
                    Synchronize.GetSynchronize().Delete(username, id, "NhaSXEPIRB", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Single-entity read for NhaSXEPIRB with no transaction.
        /// </summary>
        [WebMethod]
        public NhaSXEPIRB NhaSXEPIRB_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXEPIRBDAO dao = new NhaSXEPIRBDAO(db);
            NhaSXEPIRB o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Passes the client's filter and order text to the DAO unchanged and returns its DataSet.
        /// </summary>
        [WebMethod]
        public DataSet NhaSXEPIRB_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXEPIRBDAO dao = new NhaSXEPIRBDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Lists all NhaSXEPIRB rows.
        /// </summary>
        [WebMethod]
        public DataSet NhaSXEPIRB_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXEPIRBDAO dao = new NhaSXEPIRBDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// NhaSXTB saves follow the same transactional save-and-sync pattern, with the type key
        /// "NhaSXTB".
        /// </summary>
        [WebMethod]
        public NhaSXTB NhaSXTB_Save(NhaSXTB o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXTBDAO dao = new NhaSXTBDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    // The first write in the transaction; if it throws, the sync call below is
                    // never made.
                    dao.Save(o, conn, tran);
                    Synchronize.GetSynchronize().Save(username, o, "NhaSXTB", conn, tran);
                    tran.Commit();
                }
                // The connection is closed explicitly once the transaction block ends, and
                // disposed again when the using block ends.
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes one NhaSXTB by id inside a transaction that also holds its sync record.
        /// </summary>
        [WebMethod]
        public void NhaSXTB_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXTBDAO dao = new NhaSXTBDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // The key string is the only thing telling Synchronize which table the deleted
                    // id belongs to, because the id is a bare Guid.
                    Synchronize.GetSynchronize().Delete(username, id, "NhaSXTB", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Loads one NhaSXTB by id.
        /// </summary>
        [WebMethod]
        public NhaSXTB NhaSXTB_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXTBDAO dao = new NhaSXTBDAO(db);
            NhaSXTB o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Dynamic query for NhaSXTB; the DAO turns the two strings into its result, and this
        /// method only checks credentials.
        /// </summary>
        [WebMethod]
        public DataSet NhaSXTB_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXTBDAO dao = new NhaSXTBDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Returns every NhaSXTB row as a DataSet.
        /// </summary>
        [WebMethod]
        public DataSet NhaSXTB_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            NhaSXTBDAO dao = new NhaSXTBDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// Parameter saves write the entity and its sync entry under "Parameter" atomically, and
        /// return the saved instance.
        /// </summary>
        [WebMethod]
        public Parameter Parameter_Save(Parameter o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ParameterDAO dao = new ParameterDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    // Save and its sync call run in this fixed order within one transaction, the
                    // same as for every entity in this class.
                    dao.Save(o, conn, tran);
                    Synchronize.GetSynchronize().Save(username, o, "Parameter", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes a Parameter by id. The DAO delete and Synchronize.Delete commit as one unit.
        /// </summary>
        [WebMethod]
        public void Parameter_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ParameterDAO dao = new ParameterDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // The username passed here is the one that just passed CheckLogin, so the
                    // recorded user is the logged-in caller.
                    Synchronize.GetSynchronize().Delete(username, id, "Parameter", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Fetches one Parameter entity by its Guid.
        /// </summary>
        [WebMethod]
        public Parameter Parameter_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ParameterDAO dao = new ParameterDAO(db);
            Parameter o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Filter and sort strings from the client go to ParameterDAO.SelectDynamic as received.
        /// </summary>
        [WebMethod]
        public DataSet Parameter_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ParameterDAO dao = new ParameterDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Lists all Parameter rows.
        /// </summary>
        [WebMethod]
        public DataSet Parameter_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ParameterDAO dao = new ParameterDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// Permission saves pair the DAO write with a sync record under "Permission" in one
        /// transaction.
        /// </summary>
        [WebMethod]
        public Permission Permission_Save(Permission o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PermissionDAO dao = new PermissionDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    // This write shares tran with the sync call below, so a failure in either one
                    // rolls back both.
                    dao.Save(o, conn, tran);
                    Synchronize.GetSynchronize().Save(username, o, "Permission", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Removes a Permission by id, with its sync entry in the same transaction.
        /// </summary>
        [WebMethod]
        public void Permission_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PermissionDAO dao = new PermissionDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // Logs the deletion under the "Permission" key; a Save for the same entity
                    // type uses the same key.
                    Synchronize.GetSynchronize().Delete(username, id, "Permission", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Returns the Permission with the given id from a DAO read.
        /// </summary>
        [WebMethod]
        public Permission Permission_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PermissionDAO dao = new PermissionDAO(db);
            Permission o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Dynamic Permission query; the method adds only the login check in front of the DAO call.
        /// </summary>
        [WebMethod]
        public DataSet Permission_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PermissionDAO dao = new PermissionDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Returns all Permission rows as a DataSet.
        /// </summary>
        [WebMethod]
        public DataSet Permission_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PermissionDAO dao = new PermissionDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// PhanLoaiKH1 saves use the shared pattern, keyed "PhanLoaiKH1" in the sync record.
        /// </summary>
        [WebMethod]
        public PhanLoaiKH1 PhanLoaiKH1_Save(PhanLoaiKH1 o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH1DAO dao = new PhanLoaiKH1DAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // The sync entry goes in after the DAO write and before the commit, inside the
                    // same transaction.
                    Synchronize.GetSynchronize().Save(username, o, "PhanLoaiKH1", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes a PhanLoaiKH1 by id; the delete and its sync record commit together.
        /// </summary>
        [WebMethod]
        public void PhanLoaiKH1_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH1DAO dao = new PhanLoaiKH1DAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // Synchronize.Delete gets the id and type key; it is not given the entity
                    // object, which is not loaded here.
                    Synchronize.GetSynchronize().Delete(username, id, "PhanLoaiKH1", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Reads one PhanLoaiKH1 by id.
        /// </summary>
        [WebMethod]
        public PhanLoaiKH1 PhanLoaiKH1_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH1DAO dao = new PhanLoaiKH1DAO(db);
            PhanLoaiKH1 o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Passes the where and order strings through to the DAO's dynamic select.
        /// </summary>
        [WebMethod]
        public DataSet PhanLoaiKH1_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH1DAO dao = new PhanLoaiKH1DAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Lists every PhanLoaiKH1 row.
        /// </summary>
        [WebMethod]
        public DataSet PhanLoaiKH1_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH1DAO dao = new PhanLoaiKH1DAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// PhanLoaiKH2 saves write the entity and a sync record keyed "PhanLoaiKH2" atomically.
        /// </summary>
        [WebMethod]
        public PhanLoaiKH2 PhanLoaiKH2_Save(PhanLoaiKH2 o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH2DAO dao = new PhanLoaiKH2DAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // Without this call inside the transaction, the saved row would have no sync
                    // record to go with it.
                    Synchronize.GetSynchronize().Save(username, o, "PhanLoaiKH2", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes one PhanLoaiKH2 by id under the same transaction rule as every other delete
        /// here.
        /// </summary>
        [WebMethod]
        public void PhanLoaiKH2_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH2DAO dao = new PhanLoaiKH2DAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // The sync deletion is written only after the DAO delete returned normally.
                    Synchronize.GetSynchronize().Delete(username, id, "PhanLoaiKH2", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Single PhanLoaiKH2 lookup by Guid.
        /// </summary>
        [WebMethod]
        public PhanLoaiKH2 PhanLoaiKH2_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH2DAO dao = new PhanLoaiKH2DAO(db);
            PhanLoaiKH2 o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Dynamic PhanLoaiKH2 listing driven entirely by the client's where and order strings.
        /// </summary>
        [WebMethod]
        public DataSet PhanLoaiKH2_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH2DAO dao = new PhanLoaiKH2DAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Returns all PhanLoaiKH2 rows.
        /// </summary>
        [WebMethod]
        public DataSet PhanLoaiKH2_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhanLoaiKH2DAO dao = new PhanLoaiKH2DAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// PhongBan saves follow the same save, sync, commit sequence, with the key "PhongBan".
        /// </summary>
        [WebMethod]
        public PhongBan PhongBan_Save(PhongBan o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhongBanDAO dao = new PhongBanDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // Shares the DAO's conn and tran, so the row and its sync entry are committed
                    // by the one Commit call below.
                    Synchronize.GetSynchronize().Save(username, o, "PhongBan", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes a PhongBan by id and records the deletion for synchronization in one
        /// transaction.
        /// </summary>
        [WebMethod]
        public void PhongBan_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhongBanDAO dao = new PhongBanDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // Files the deletion under "PhongBan", the same key that PhongBan_Save uses.
                    Synchronize.GetSynchronize().Delete(username, id, "PhongBan", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Returns one PhongBan by id from a plain DAO read.
        /// </summary>
        [WebMethod]
        public PhongBan PhongBan_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhongBanDAO dao = new PhongBanDAO(db);
            PhongBan o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Dynamic PhongBan query; the DAO alone decides how the two strings are used.
        /// </summary>
        [WebMethod]
        public DataSet PhongBan_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhongBanDAO dao = new PhongBanDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        /// <summary>
        /// Lists all PhongBan rows as a DataSet.
        /// </summary>
        [WebMethod]
        public DataSet PhongBan_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PhongBanDAO dao = new PhongBanDAO(db);
            DataSet ds = dao.SelectAll();
            return ds;
        }

        
        /// <summary>
        /// QuocGia saves write the entity and a sync record keyed "QuocGia" in one transaction,
        /// then return the same instance.
        /// </summary>
        [WebMethod]
        public QuocGia QuocGia_Save(QuocGia o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            QuocGiaDAO dao = new QuocGiaDAO(db);
            using(System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // Both writes use the same transaction, so the sync log never records a
                    // QuocGia save whose row write was rolled back.
                    Synchronize.GetSynchronize().Save(username, o, "QuocGia", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
            return o;
        }

        
        /// <summary>
        /// Deletes one QuocGia by id; the row removal and the sync entry commit together or are
        /// both discarded.
        /// </summary>
        [WebMethod]
        public void QuocGia_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            QuocGiaDAO dao = new QuocGiaDAO(db);
            using (System.Data.IDbConnection conn = db.GetConnection())
            {
                using (System.Data.IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // The deletion is recorded under the caller's username and the "QuocGia" key.
                    Synchronize.GetSynchronize().Delete(username, id, "QuocGia", conn, tran);
                    tran.Commit();
                }
                conn.Close();
            }
        }

        
        /// <summary>
        /// Reads one QuocGia entity by id, with no transaction.
        /// </summary>
        [WebMethod]
        public QuocGia QuocGia_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            QuocGiaDAO dao = new QuocGiaDAO(db);
            QuocGia o = dao.Get(id);
            return o;
        }

        
        /// <summary>
        /// Filtered and ordered QuocGia listing. The DAO gets the client's strings exactly as they
        /// were sent.
        /// </summary>
        [WebMethod]
        public DataSet QuocGia_SelectDynamic(string where,string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            QuocGiaDAO dao = new QuocGiaDAO(db);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        
        #endregion
    }
}
