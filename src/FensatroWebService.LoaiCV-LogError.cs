/*
 * Exposes ASMX web methods that let a remote caller save, delete, fetch and query rows for a set
 * of entity types, each through its own DAO class. Every method takes a username and password and
 * passes them to Security.CheckLogin before it builds a DAO. Save and Delete open one connection
 * from the IDatabase that DatabaseFactory returns. They run the DAO write and a matching
 * Synchronize record inside a single transaction on that connection, commit, and then close the
 * connection in a finally block. Get, SelectDynamic and SelectAll open no connection or
 * transaction of their own: they give the DAO only the IDatabase and return its entity or DataSet
 * unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Interface;
using GALRIVAN.Commons;
namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// Writes a LoaiCV and its synchronization record as one unit and returns the same object
        /// instance the caller sent in. The entity write and the sync.Save call share one
        /// connection and one transaction, so the sync record is only committed together with the
        /// row it describes.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiCV LoaiCV_Save(GALRIVAN.Fensatro.Entities.LoaiCV o,string username, string password)
        {
            // A fresh IDatabase is taken on every call and nothing is kept in fields, so each
            // request works with its own DAO and connection.
            GALRIVAN.Interface.IDatabase databaseLoaiCV = DatabaseFactory.GetDatabase();
            // The DAO and the connection below are only created once CheckLogin has returned
            // normally; the database object above is obtained before the check.
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiCVDAO loaicv = new GALRIVAN.Fensatro.DAO.LoaiCVDAO(databaseLoaiCV);
            // BeginTransaction is called on this connection straight away, so GetConnection must
            // hand back a connection that is already open.
            System.Data.IDbConnection dbconnect = databaseLoaiCV.GetConnection();
            // The try starts after GetConnection, so if BeginTransaction, either Save or Commit
            // throws, the finally still closes the connection.
            try
            {
                // If anything throws before Commit, the using block disposes the transaction
                // without it ever being committed, so neither the LoaiCV write nor the sync record
                // is committed.
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // The DAO write runs first, inside the transaction, so sync.Save below
                    // receives o as it stands after this call.
                    loaicv.Save(o,dbconnect,dbTransaction);
                    // Synchronize is obtained through its static GetSynchronize accessor rather
                    // than constructed here.
                    Synchronize sync = Synchronize.GetSynchronize();
                    // Records the change under the calling username with the literal "LoaiCV",
                    // which is the entity's type name; every Save and Delete in this class passes
                    // its own type name in this position.
                    sync.Save(username, o,"LoaiCV", dbconnect, dbTransaction);
                    // Commit is the last step inside the using, and it only runs when both writes
                    // above have returned normally.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                // Runs after the using has disposed the transaction, so the transaction is always
                // finished before its connection is closed.
                dbconnect.Close();
            }
            // Returns the instance passed in, as it stands after both Save calls, so any value
            // those calls set on it goes back in the response.
            return o;
        }
        /// <summary>
        /// Deletes the LoaiCV with the given id and records the deletion through Synchronize in the
        /// same transaction, following the same connection and commit steps as LoaiCV_Save but
        /// returning nothing.
        /// </summary>
        [WebMethod]
        public void LoaiCV_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiCV = DatabaseFactory.GetDatabase();
            // Only the credentials are checked here; the id is passed on unchanged, and what
            // happens when no row has that id is up to the DAO.
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiCVDAO loaicv = new GALRIVAN.Fensatro.DAO.LoaiCVDAO(databaseLoaiCV);
            System.Data.IDbConnection dbconnect = databaseLoaiCV.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // The row is removed before the sync deletion record is written; both calls
                    // use the same connection and transaction, so they commit together or neither
                    // commits.
                    loaicv.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    // Only the id, the username and the type name are passed here, since the
                    // deleted entity itself is never loaded in this method.
                    sync.Delete(username, id,"LoaiCV", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                // Closes the connection on every path, including when the delete or Commit throws.
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Loads one LoaiCV by id after the credential check; no connection or transaction is
        /// opened in this method, and the DAO is given only databaseLoaiCV.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiCV LoaiCV_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiCV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiCVDAO loaicv = new GALRIVAN.Fensatro.DAO.LoaiCVDAO(databaseLoaiCV);
            // The DAO's result is returned as is, so whatever Get gives for an unknown id is what
            // the caller receives.
            GALRIVAN.Fensatro.Entities.LoaiCV loaicvEntity = loaicv.Get(id);
            return loaicvEntity;
        }
        /// <summary>
        /// Returns the DataSet the DAO builds from the where and order strings, which are passed
        /// through with no change in this method.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiCV_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiCV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiCVDAO loaicv = new GALRIVAN.Fensatro.DAO.LoaiCVDAO(databaseLoaiCV);
            // where and order reach the DAO exactly as the client sent them; how an empty or null
            // value is treated is up to SelectDynamic.
            System.Data.DataSet ds = loaicv.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns every LoaiCV row as a DataSet; the only input is the pair of credentials.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiCV_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiCV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiCVDAO loaicv = new GALRIVAN.Fensatro.DAO.LoaiCVDAO(databaseLoaiCV);
            // No connection is opened in this method; the DAO is given only databaseLoaiCV to work
            // with.
            System.Data.DataSet ds = loaicv.SelectAll();
            return ds;
        }
        /// <summary>
        /// Same save pattern as LoaiCV_Save, applied to LoaiDV through LoaiDVDAO; the entity write
        /// and its Synchronize record are committed together or not at all.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiDV LoaiDV_Save(GALRIVAN.Fensatro.Entities.LoaiDV o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVDAO loaidv = new GALRIVAN.Fensatro.DAO.LoaiDVDAO(databaseLoaiDV);
            // Obtained outside the try, so a failure in GetConnection itself leaves nothing for
            // the finally to close.
            System.Data.IDbConnection dbconnect = databaseLoaiDV.GetConnection();
            try
            {
                // Disposing the transaction without Commit keeps an exception in either Save from
                // committing only half of the pair.
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaidv.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    // Receives the same o, connection and transaction as the DAO call before it,
                    // with "LoaiDV" as the type name.
                    sync.Save(username, o,"LoaiDV", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
            // The caller gets back the same LoaiDV object it sent, not one reloaded from the
            // database.
            return o;
        }
        /// <summary>
        /// Deletes a LoaiDV by id and writes the matching Synchronize deletion inside one
        /// transaction, closing the connection whatever happens.
        /// </summary>
        [WebMethod]
        public void LoaiDV_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVDAO loaidv = new GALRIVAN.Fensatro.DAO.LoaiDVDAO(databaseLoaiDV);
            System.Data.IDbConnection dbconnect = databaseLoaiDV.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // The DAO delete comes first and the sync deletion second, and both are bound
                    // to dbTransaction.
                    loaidv.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiDV", dbconnect, dbTransaction);
                    // Without this Commit, disposing the transaction at the end of the using would
                    // leave both deletes uncommitted.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Looks up a single LoaiDV; the credential check comes before the DAO is built.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiDV LoaiDV_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiDVDAO loaidv = new GALRIVAN.Fensatro.DAO.LoaiDVDAO(databaseLoaiDV);
            GALRIVAN.Fensatro.Entities.LoaiDV loaidvEntity = loaidv.Get(id);
            return loaidvEntity;
        }
        /// <summary>
        /// Passes the client's where and order text straight to LoaiDVDAO.SelectDynamic and returns
        /// its DataSet.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiDV_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVDAO loaidv = new GALRIVAN.Fensatro.DAO.LoaiDVDAO(databaseLoaiDV);
            System.Data.DataSet ds = loaidv.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiDV rows from LoaiDVDAO.SelectAll, unfiltered and in whatever order the
        /// DAO gives them.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiDV_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDV = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVDAO loaidv = new GALRIVAN.Fensatro.DAO.LoaiDVDAO(databaseLoaiDV);
            System.Data.DataSet ds = loaidv.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiDVCPlus and its sync record in one transaction, in the same order as the
        /// other Save methods: DAO write, then Synchronize, then Commit.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiDVCPlus LoaiDVCPlus_Save(GALRIVAN.Fensatro.Entities.LoaiDVCPlus o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVCPlus = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO loaidvcplus = new GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO(databaseLoaiDVCPlus);
            System.Data.IDbConnection dbconnect = databaseLoaiDVCPlus.GetConnection();
            try
            {
                // The transaction is tied to dbconnect, and both calls below receive the
                // connection and the transaction together.
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaidvcplus.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LoaiDVCPlus", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                // Always reached, so the connection from GetConnection is closed even after an
                // error.
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiDVCPlus by id; the row delete and its sync deletion are committed
        /// together.
        /// </summary>
        [WebMethod]
        public void LoaiDVCPlus_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVCPlus = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO loaidvcplus = new GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO(databaseLoaiDVCPlus);
            System.Data.IDbConnection dbconnect = databaseLoaiDVCPlus.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // If this DAO delete throws, sync.Delete never runs and Commit is skipped.
                    loaidvcplus.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiDVCPlus", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Single-row read of LoaiDVCPlus by id, with no transaction.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiDVCPlus LoaiDVCPlus_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVCPlus = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO loaidvcplus = new GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO(databaseLoaiDVCPlus);
            GALRIVAN.Fensatro.Entities.LoaiDVCPlus loaidvcplusEntity = loaidvcplus.Get(id);
            return loaidvcplusEntity;
        }
        /// <summary>
        /// Dynamic query over LoaiDVCPlus; where and order go to the DAO untouched.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiDVCPlus_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVCPlus = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO loaidvcplus = new GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO(databaseLoaiDVCPlus);
            System.Data.DataSet ds = loaidvcplus.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns every LoaiDVCPlus row.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiDVCPlus_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVCPlus = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO loaidvcplus = new GALRIVAN.Fensatro.DAO.LoaiDVCPlusDAO(databaseLoaiDVCPlus);
            System.Data.DataSet ds = loaidvcplus.SelectAll();
            return ds;
        }
        /// <summary>
        /// Save for LoaiDVIMN: credentials first, then the DAO write and the Synchronize record on
        /// one transaction, then the connection is closed.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiDVIMN LoaiDVIMN_Save(GALRIVAN.Fensatro.Entities.LoaiDVIMN o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVIMN = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO loaidvimn = new GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO(databaseLoaiDVIMN);
            System.Data.IDbConnection dbconnect = databaseLoaiDVIMN.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // o is written by the DAO and then handed, in its current state, to sync.Save.
                    loaidvimn.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LoaiDVIMN", dbconnect, dbTransaction);
                    // Commit comes only after sync.Save returns, so the DAO write is never
                    // committed on its own.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiDVIMN together with its sync deletion in one transaction.
        /// </summary>
        [WebMethod]
        public void LoaiDVIMN_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVIMN = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO loaidvimn = new GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO(databaseLoaiDVIMN);
            System.Data.IDbConnection dbconnect = databaseLoaiDVIMN.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // Both deletes use the id unchanged; nothing in this method checks that it
                    // matches a row.
                    loaidvimn.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiDVIMN", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Reads one LoaiDVIMN by id through its DAO after the login check.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiDVIMN LoaiDVIMN_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVIMN = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO loaidvimn = new GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO(databaseLoaiDVIMN);
            GALRIVAN.Fensatro.Entities.LoaiDVIMN loaidvimnEntity = loaidvimn.Get(id);
            return loaidvimnEntity;
        }
        /// <summary>
        /// Returns the LoaiDVIMN rows selected by the caller's where and order strings.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiDVIMN_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVIMN = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO loaidvimn = new GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO(databaseLoaiDVIMN);
            System.Data.DataSet ds = loaidvimn.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiDVIMN rows.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiDVIMN_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiDVIMN = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO loaidvimn = new GALRIVAN.Fensatro.DAO.LoaiDVIMNDAO(databaseLoaiDVIMN);
            System.Data.DataSet ds = loaidvimn.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiEPIRB the same way: one connection, and one transaction holding both the DAO
        /// write and the Synchronize record.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiEPIRB LoaiEPIRB_Save(GALRIVAN.Fensatro.Entities.LoaiEPIRB o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiEPIRB = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO loaiepirb = new GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO(databaseLoaiEPIRB);
            // Obtained after the DAO is built but before the try; each call to this method gets
            // its own connection.
            System.Data.IDbConnection dbconnect = databaseLoaiEPIRB.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaiepirb.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LoaiEPIRB", dbconnect, dbTransaction);
                    // Both writes are committed here together.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                // Closes the connection whether or not Commit was reached.
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiEPIRB by id and records the deletion in the same transaction.
        /// </summary>
        [WebMethod]
        public void LoaiEPIRB_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiEPIRB = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO loaiepirb = new GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO(databaseLoaiEPIRB);
            System.Data.IDbConnection dbconnect = databaseLoaiEPIRB.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaiepirb.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    // Runs only if the DAO delete above returned normally.
                    sync.Delete(username, id,"LoaiEPIRB", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Fetches one LoaiEPIRB by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiEPIRB LoaiEPIRB_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiEPIRB = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO loaiepirb = new GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO(databaseLoaiEPIRB);
            GALRIVAN.Fensatro.Entities.LoaiEPIRB loaiepirbEntity = loaiepirb.Get(id);
            return loaiepirbEntity;
        }
        /// <summary>
        /// Queries LoaiEPIRB rows with the caller's filter and sort text.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiEPIRB_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiEPIRB = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO loaiepirb = new GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO(databaseLoaiEPIRB);
            System.Data.DataSet ds = loaiepirb.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns every LoaiEPIRB row.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiEPIRB_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiEPIRB = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO loaiepirb = new GALRIVAN.Fensatro.DAO.LoaiEPIRBDAO(databaseLoaiEPIRB);
            System.Data.DataSet ds = loaiepirb.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiKH and its Synchronize record in one transaction and returns the object sent
        /// in.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiKH LoaiKH_Save(GALRIVAN.Fensatro.Entities.LoaiKH o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiKH = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiKHDAO loaikh = new GALRIVAN.Fensatro.DAO.LoaiKHDAO(databaseLoaiKH);
            System.Data.IDbConnection dbconnect = databaseLoaiKH.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // The DAO receives the open connection and the transaction begun on it, so its
                    // write is part of the unit committed below.
                    loaikh.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LoaiKH", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                // Runs after the transaction's using block, on success and on failure alike.
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiKH by id together with its Synchronize deletion record.
        /// </summary>
        [WebMethod]
        public void LoaiKH_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiKH = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiKHDAO loaikh = new GALRIVAN.Fensatro.DAO.LoaiKHDAO(databaseLoaiKH);
            System.Data.IDbConnection dbconnect = databaseLoaiKH.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaikh.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiKH", dbconnect, dbTransaction);
                    // Until this line, neither delete is committed.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Loads one LoaiKH; the entity comes straight from LoaiKHDAO.Get.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiKH LoaiKH_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiKH = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiKHDAO loaikh = new GALRIVAN.Fensatro.DAO.LoaiKHDAO(databaseLoaiKH);
            GALRIVAN.Fensatro.Entities.LoaiKH loaikhEntity = loaikh.Get(id);
            return loaikhEntity;
        }
        /// <summary>
        /// Filtered LoaiKH query; the DataSet is returned as the DAO built it.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiKH_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiKH = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiKHDAO loaikh = new GALRIVAN.Fensatro.DAO.LoaiKHDAO(databaseLoaiKH);
            System.Data.DataSet ds = loaikh.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiKH rows.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiKH_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiKH = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiKHDAO loaikh = new GALRIVAN.Fensatro.DAO.LoaiKHDAO(databaseLoaiKH);
            System.Data.DataSet ds = loaikh.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiPhuongTien using the shared pattern of one transaction for the DAO write and
        /// its sync record.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiPhuongTien LoaiPhuongTien_Save(GALRIVAN.Fensatro.Entities.LoaiPhuongTien o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiPhuongTien = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO loaiphuongtien = new GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO(databaseLoaiPhuongTien);
            System.Data.IDbConnection dbconnect = databaseLoaiPhuongTien.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaiphuongtien.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    // The sync record is given "LoaiPhuongTien" as the type name and the username
                    // that passed CheckLogin.
                    sync.Save(username, o,"LoaiPhuongTien", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
            // Returns the caller's LoaiPhuongTien instance after both writes.
            return o;
        }
        /// <summary>
        /// Deletes a LoaiPhuongTien by id inside one transaction, together with its sync deletion.
        /// </summary>
        [WebMethod]
        public void LoaiPhuongTien_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiPhuongTien = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO loaiphuongtien = new GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO(databaseLoaiPhuongTien);
            System.Data.IDbConnection dbconnect = databaseLoaiPhuongTien.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaiphuongtien.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiPhuongTien", dbconnect, dbTransaction);
                    // Commits both deletions at once; an exception before this line leaves both
                    // uncommitted.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Reads one LoaiPhuongTien by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiPhuongTien LoaiPhuongTien_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiPhuongTien = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO loaiphuongtien = new GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO(databaseLoaiPhuongTien);
            GALRIVAN.Fensatro.Entities.LoaiPhuongTien loaiphuongtienEntity = loaiphuongtien.Get(id);
            return loaiphuongtienEntity;
        }
        /// <summary>
        /// Queries LoaiPhuongTien with the caller's where and order.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiPhuongTien_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiPhuongTien = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO loaiphuongtien = new GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO(databaseLoaiPhuongTien);
            System.Data.DataSet ds = loaiphuongtien.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiPhuongTien rows.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiPhuongTien_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiPhuongTien = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO loaiphuongtien = new GALRIVAN.Fensatro.DAO.LoaiPhuongTienDAO(databaseLoaiPhuongTien);
            System.Data.DataSet ds = loaiphuongtien.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiTau and its Synchronize record under one transaction.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiTau LoaiTau_Save(GALRIVAN.Fensatro.Entities.LoaiTau o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiTau = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiTauDAO loaitau = new GALRIVAN.Fensatro.DAO.LoaiTauDAO(databaseLoaiTau);
            System.Data.IDbConnection dbconnect = databaseLoaiTau.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    // The write comes before sync.Save, so the sync call gets o after the DAO has
                    // handled it.
                    loaitau.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LoaiTau", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiTau by id together with its sync entry.
        /// </summary>
        [WebMethod]
        public void LoaiTau_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiTau = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiTauDAO loaitau = new GALRIVAN.Fensatro.DAO.LoaiTauDAO(databaseLoaiTau);
            System.Data.IDbConnection dbconnect = databaseLoaiTau.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaitau.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiTau", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Returns one LoaiTau by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiTau LoaiTau_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiTau = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiTauDAO loaitau = new GALRIVAN.Fensatro.DAO.LoaiTauDAO(databaseLoaiTau);
            GALRIVAN.Fensatro.Entities.LoaiTau loaitauEntity = loaitau.Get(id);
            return loaitauEntity;
        }
        /// <summary>
        /// Returns the LoaiTau rows matching the caller's where and order.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiTau_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiTau = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiTauDAO loaitau = new GALRIVAN.Fensatro.DAO.LoaiTauDAO(databaseLoaiTau);
            System.Data.DataSet ds = loaitau.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiTau rows.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiTau_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiTau = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiTauDAO loaitau = new GALRIVAN.Fensatro.DAO.LoaiTauDAO(databaseLoaiTau);
            System.Data.DataSet ds = loaitau.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LoaiThietBi plus its Synchronize record in one transaction.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiThietBi LoaiThietBi_Save(GALRIVAN.Fensatro.Entities.LoaiThietBi o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiThietBi = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiThietBiDAO loaithietbi = new GALRIVAN.Fensatro.DAO.LoaiThietBiDAO(databaseLoaiThietBi);
            System.Data.IDbConnection dbconnect = databaseLoaiThietBi.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaithietbi.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LoaiThietBi", dbconnect, dbTransaction);
                    // The only Commit for this connection; dbconnect is local, so no other method
                    // shares it.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LoaiThietBi by id with its sync deletion in the same transaction.
        /// </summary>
        [WebMethod]
        public void LoaiThietBi_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiThietBi = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiThietBiDAO loaithietbi = new GALRIVAN.Fensatro.DAO.LoaiThietBiDAO(databaseLoaiThietBi);
            System.Data.IDbConnection dbconnect = databaseLoaiThietBi.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    loaithietbi.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"LoaiThietBi", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Reads one LoaiThietBi.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LoaiThietBi LoaiThietBi_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiThietBi = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LoaiThietBiDAO loaithietbi = new GALRIVAN.Fensatro.DAO.LoaiThietBiDAO(databaseLoaiThietBi);
            GALRIVAN.Fensatro.Entities.LoaiThietBi loaithietbiEntity = loaithietbi.Get(id);
            return loaithietbiEntity;
        }
        /// <summary>
        /// Dynamic LoaiThietBi query.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiThietBi_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiThietBi = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiThietBiDAO loaithietbi = new GALRIVAN.Fensatro.DAO.LoaiThietBiDAO(databaseLoaiThietBi);
            System.Data.DataSet ds = loaithietbi.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns all LoaiThietBi rows.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LoaiThietBi_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLoaiThietBi = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LoaiThietBiDAO loaithietbi = new GALRIVAN.Fensatro.DAO.LoaiThietBiDAO(databaseLoaiThietBi);
            System.Data.DataSet ds = loaithietbi.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a Log entry the same way as the other types, so writing a Log also produces a
        /// Synchronize record under the type name "Log".
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Log Log_Save(GALRIVAN.Fensatro.Entities.Log o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLog = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogDAO log = new GALRIVAN.Fensatro.DAO.LogDAO(databaseLog);
            System.Data.IDbConnection dbconnect = databaseLog.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    log.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    // The Log row and this sync record share dbTransaction and are committed
                    // together.
                    sync.Save(username, o,"Log", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a Log entry by id together with its Synchronize deletion.
        /// </summary>
        [WebMethod]
        public void Log_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLog = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogDAO log = new GALRIVAN.Fensatro.DAO.LogDAO(databaseLog);
            System.Data.IDbConnection dbconnect = databaseLog.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    log.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Delete(username, id,"Log", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Reads one Log by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.Log Log_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLog = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LogDAO log = new GALRIVAN.Fensatro.DAO.LogDAO(databaseLog);
            GALRIVAN.Fensatro.Entities.Log logEntity = log.Get(id);
            return logEntity;
        }
        /// <summary>
        /// Returns the Log rows filtered and ordered by the caller's strings.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet Log_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLog = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogDAO log = new GALRIVAN.Fensatro.DAO.LogDAO(databaseLog);
            System.Data.DataSet ds = log.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns every Log row, read through LogDAO.SelectAll.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet Log_SelectAll(string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLog = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogDAO log = new GALRIVAN.Fensatro.DAO.LogDAO(databaseLog);
            System.Data.DataSet ds = log.SelectAll();
            return ds;
        }
        /// <summary>
        /// Saves a LogError with the same transaction pattern; the error row and its Synchronize
        /// record are committed together.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LogError LogError_Save(GALRIVAN.Fensatro.Entities.LogError o,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLogError = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogErrorDAO logerror = new GALRIVAN.Fensatro.DAO.LogErrorDAO(databaseLogError);
            // As in every write method here, the connection is acquired per call and closed in the
            // finally below.
            System.Data.IDbConnection dbconnect = databaseLogError.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    logerror.Save(o,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    sync.Save(username, o,"LogError", dbconnect, dbTransaction);
                    // Both LogError writes are committed here.
                    dbTransaction.Commit();
                }
            }
            finally
            {
                // Closes the connection after the transaction has been disposed.
                dbconnect.Close();
            }
            return o;
        }
        /// <summary>
        /// Deletes a LogError by id together with its sync deletion, in one transaction.
        /// </summary>
        [WebMethod]
        public void LogError_Delete(System.Guid id, string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLogError = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogErrorDAO logerror = new GALRIVAN.Fensatro.DAO.LogErrorDAO(databaseLogError);
            System.Data.IDbConnection dbconnect = databaseLogError.GetConnection();
            try
            {
                using (IDbTransaction dbTransaction = dbconnect.BeginTransaction())
                {
                    logerror.Delete(id,dbconnect,dbTransaction);
                    Synchronize sync = Synchronize.GetSynchronize();
                    // Receives "LogError" as the type name, matching the DAO used above.
                    sync.Delete(username, id,"LogError", dbconnect, dbTransaction);
                    dbTransaction.Commit();
                }
            }
            finally
            {
                dbconnect.Close();
            }
        }
        /// <summary>
        /// Reads one LogError by id.
        /// </summary>
        [WebMethod]
        public GALRIVAN.Fensatro.Entities.LogError LogError_Get(System.Guid id,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLogError = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            GALRIVAN.Fensatro.DAO.LogErrorDAO logerror = new GALRIVAN.Fensatro.DAO.LogErrorDAO(databaseLogError);
            GALRIVAN.Fensatro.Entities.LogError logerrorEntity = logerror.Get(id);
            return logerrorEntity;
        }
        /// <summary>
        /// Queries LogError rows with the caller's where and order; as in the other SelectDynamic
        /// methods, the strings are passed on unchanged.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet LogError_SelectDynamic(string where, string order,string username, string password)
        {
            GALRIVAN.Interface.IDatabase databaseLogError = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            GALRIVAN.Fensatro.DAO.LogErrorDAO logerror = new GALRIVAN.Fensatro.DAO.LogErrorDAO(databaseLogError);
            // The DataSet goes back to the client exactly as LogErrorDAO.SelectDynamic returned
            // it.
            System.Data.DataSet ds = logerror.SelectDynamic(where, order);
            return ds;
        }

    }
}
