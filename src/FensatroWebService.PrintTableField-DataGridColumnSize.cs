/*
 * Web service methods for three tables: PrintTableField, which is read in full, and Email and
 * DataGridColumnSize, which can be saved, deleted, read by id, read with a caller-given filter and
 * order, or read in full. Each method passes the credentials to Security.CheckLogin before any DAO
 * call. Save and delete run the DAO call and a single-record Synchronize entry in one transaction
 * opened with using, while the connection is closed in finally. Reads open no transaction and
 * return the DAO result directly.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Xml.Serialization;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;



namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        [WebMethod]
        public DataSet PrintTableField_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            PrintTableFieldDAO dao = new PrintTableFieldDAO(db);
            DataSet o = dao.SelectAll();

            return o;
        }

        [WebMethod]
        public Email Email_Save(Email o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EmailDAO dao = new EmailDAO(db);
            IDbConnection conn = db.GetConnection();

            try
            {
                // The using block disposes the transaction before the finally block closes the
                // connection. If Save or the sync write throws, Commit is skipped and nothing is
                // committed.
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // This Synchronize overload takes the entity and its table name rather than a
                    // SyncDetail list, and it runs after the save so that o.Id is set.
                    Synchronize.GetSynchronize().Save(username, o, "Email", conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }

            return o;
        }

        [WebMethod]
        public void Email_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EmailDAO dao = new EmailDAO(db);
            IDbConnection conn = db.GetConnection();

            try
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // Delete is logged by id and table name, in the same transaction as the row
                    // removal.
                    Synchronize.GetSynchronize().Delete(username, id, "Email", conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }
        }

        [WebMethod]
        public Email Email_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EmailDAO dao = new EmailDAO(db);

            Email o = dao.Get(id);
            return o;
        }

        [WebMethod]
        public DataSet Email_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EmailDAO dao = new EmailDAO(db);

            // where and order go to the DAO unchanged; the DAO decides how they are applied.
            DataSet o = dao.SelectDynamic(where, order);
            return o;
        }

        [WebMethod]
        public DataSet Email_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            EmailDAO dao = new EmailDAO(db);

            DataSet o = dao.SelectAll();
            return o;
        }

        [WebMethod]
        public DataGridColumnSize DataGridColumnSize_Save(DataGridColumnSize o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DataGridColumnSizeDAO dao = new DataGridColumnSizeDAO(db);
            IDbConnection conn = db.GetConnection();

            try
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Save(o, conn, tran);
                    // Same order as Email_Save: the entity is saved, then its sync record is
                    // written, then the transaction is committed.
                    Synchronize.GetSynchronize().Save(username, o, "DataGridColumnSize", conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }

            return o;
        }

        [WebMethod]
        public void DataGridColumnSize_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DataGridColumnSizeDAO dao = new DataGridColumnSizeDAO(db);
            IDbConnection conn = db.GetConnection();

            try
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    dao.Delete(id, conn, tran);
                    // The row and its sync delete entry are committed together or not at all.
                    Synchronize.GetSynchronize().Delete(username, id, "DataGridColumnSize", conn, tran);
                    tran.Commit();
                }
            }
            finally
            {
                conn.Close();
            }
        }

        [WebMethod]
        public DataGridColumnSize DataGridColumnSize_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DataGridColumnSizeDAO dao = new DataGridColumnSizeDAO(db);

            DataGridColumnSize o = dao.Get(id);
            return o;
        }

        [WebMethod]
        public DataSet DataGridColumnSize_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DataGridColumnSizeDAO dao = new DataGridColumnSizeDAO(db);

            // Like Email_SelectDynamic, both strings reach the DAO exactly as the client sent
            // them.
            DataSet o = dao.SelectDynamic(where, order);
            return o;
        }

        [WebMethod]
        public DataSet DataGridColumnSize_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            DataGridColumnSizeDAO dao = new DataGridColumnSizeDAO(db);

            DataSet o = dao.SelectAll();
            return o;
        }

    }
}
