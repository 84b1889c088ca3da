/*
 * Exposes SOAP web methods for several lookup and print-layout entities. Each method builds a
 * fresh database handle from DatabaseFactory, checks the caller's username and password, and hands
 * the work to that entity's DAO. Reads call the DAO directly and manage no connection themselves.
 * Writes open a connection and start a transaction on it, then make the DAO change and a matching
 * Synchronize record on that same connection and transaction, committing only when both succeed.
 * No state is kept between calls, and the connection is always closed in a finally block.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Interface;

namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        #region TINH TRANG DON HANG
        /// <summary>
        /// Deletes the row with the given id and records the deletion for synchronization, both on
        /// one connection inside one transaction. If the DAO delete, the sync record or Commit
        /// throws, control leaves the using block without a commit and the transaction is disposed
        /// uncommitted. The exception then reaches the SOAP caller after the finally block has
        /// closed the connection.
        /// </summary>
        [WebMethod]
        public void TinhTrangDonHang_Delete(Guid id, string username, string password)
        {
            // A new database handle is obtained on every call, because nothing is cached on the
            // service instance between requests.
            IDatabase database = DatabaseFactory.GetDatabase();
            // The login check runs before any DAO is built or connection taken, so data access
            // begins only after it returns normally.
            Security.CheckLogin(username, password);
            TinhTrangDonHangDAO dao = new TinhTrangDonHangDAO(database);
            // BeginTransaction on an IDbConnection needs an open connection, so this method relies
            // on GetConnection returning one that is already open.
            IDbConnection connection = database.GetConnection();
            // The try/finally makes sure Close runs even when BeginTransaction, the delete, the
            // sync call or Commit throws.
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    // The delete and the sync record get the same connection and transaction, so
                    // they form one unit of work that commits or is dropped together.
                    dao.Delete(id, connection, transaction);
                    // The literal "TinhTrangDonHang" labels the entity kind in the sync record.
                    // Together with username and id, it tells the sync side which row was removed
                    // and who removed it.
                    Synchronize.GetSynchronize().Delete(username, id, "TinhTrangDonHang", connection, transaction);
                    // Commit is the last statement inside the using block, so every earlier step
                    // must finish before anything is made permanent.
                    transaction.Commit();
                }
            }
            finally
            {
                // The using block sits inside the try, so the transaction has already been
                // disposed by the time the connection is closed here.
                connection.Close();
            }
        }

        /// <summary>
        /// Reads one entity by id through the DAO's own Get, with no connection or transaction
        /// handled here. What comes back for an id with no row is decided by the DAO.
        /// </summary>
        [WebMethod]
        public TinhTrangDonHang TinhTrangDonHang_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TinhTrangDonHangDAO dao = new TinhTrangDonHangDAO(database);
            TinhTrangDonHang entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Returns the rows picked by a filter and an ordering, both passed unchanged as strings to
        /// the DAO's SelectDynamic. This method neither checks nor rewrites them, so their accepted
        /// syntax is whatever the DAO accepts.
        /// </summary>
        [WebMethod]
        public DataSet TinhTrangDonHang_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TinhTrangDonHangDAO dao = new TinhTrangDonHangDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns every row of this entity as a DataSet, after the same login check used by the
	    /// other reads.
	    /// </summary>
	    [WebMethod]
        public DataSet TinhTrangDonHang_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TinhTrangDonHangDAO dao = new TinhTrangDonHangDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region CHUC DANH
        /// <summary>
        /// Saves a ChucDanh and records the save for synchronization in one transaction, then
        /// returns the same object it received. Because the instance given to dao.Save is the one
        /// returned, any values the DAO sets on it while saving reach the caller. The caller gets
        /// them only after both the commit and the connection close have finished.
        /// </summary>
        [WebMethod]
        public ChucDanh ChucDanh_Save(ChucDanh o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucDanhDAO dao = new ChucDanhDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    // The DAO write comes first and the sync record second, both on the shared
                    // transaction. Unlike Delete, the sync Save receives the whole entity rather
                    // than only an id.
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "ChucDanh", connection, transaction);
                    // Nothing is committed until both the DAO save and the sync record have
                    // returned. A throw from either one leaves the transaction uncommitted when
                    // the using block disposes it.
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            // This line is reached only when no earlier step threw. On failure the exception
            // leaves the method after the finally block, and no object is returned.
            return o;
        }

        /// <summary>
        /// Uses the same transactional delete as TinhTrangDonHang_Delete, with "ChucDanh" as the
        /// sync label and the given id as the row key.
        /// </summary>
        [WebMethod]
        public void ChucDanh_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucDanhDAO dao = new ChucDanhDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "ChucDanh", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one ChucDanh by id through the DAO with no explicit transaction. It shares the
        /// login check with every other method here.
        /// </summary>
        [WebMethod]
        public ChucDanh ChucDanh_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucDanhDAO dao = new ChucDanhDAO(database);
            ChucDanh entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Passes the filter and ordering strings straight to ChucDanhDAO.SelectDynamic and returns
        /// its DataSet unchanged.
        /// </summary>
        [WebMethod]
        public DataSet ChucDanh_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucDanhDAO dao = new ChucDanhDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns all ChucDanh rows as loaded by the DAO.
	    /// </summary>
	    [WebMethod]
        public DataSet ChucDanh_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ChucDanhDAO dao = new ChucDanhDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region LOAI DV KHAC
        /// <summary>
        /// Saves a LoaiDVKhac and its sync record in one transaction, using the same DAO-then-sync
        /// order and the same return-the-input rule as ChucDanh_Save.
        /// </summary>
        [WebMethod]
        public LoaiDVKhac LoaiDVKhac_Save(LoaiDVKhac o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiDVKhacDAO dao = new LoaiDVKhacDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    // "LoaiDVKhac" is the sync label for this entity kind. Each region passes its
                    // own literal so that the sync records of different tables can be told apart.
                    Synchronize.GetSynchronize().Save(username, o, "LoaiDVKhac", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes a LoaiDVKhac by id and records the deletion under the "LoaiDVKhac" label, both
        /// committed together or not at all.
        /// </summary>
        [WebMethod]
        public void LoaiDVKhac_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiDVKhacDAO dao = new LoaiDVKhacDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "LoaiDVKhac", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one LoaiDVKhac by id directly through its DAO.
        /// </summary>
        [WebMethod]
        public LoaiDVKhac LoaiDVKhac_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiDVKhacDAO dao = new LoaiDVKhacDAO(database);
            LoaiDVKhac entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Forwards the filter and ordering strings to LoaiDVKhacDAO.SelectDynamic without changing
        /// them.
        /// </summary>
        [WebMethod]
        public DataSet LoaiDVKhac_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiDVKhacDAO dao = new LoaiDVKhacDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns every LoaiDVKhac row through the DAO's SelectAll.
	    /// </summary>
	    [WebMethod]
        public DataSet LoaiDVKhac_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiDVKhacDAO dao = new LoaiDVKhacDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PLIMN DICHVU
        /// <summary>
        /// Saves a PLIMNDichVu and writes its sync record on the same transaction. It returns the
        /// instance it was given once the commit succeeds.
        /// </summary>
        [WebMethod]
        public PLIMNDichVu PLIMNDichVu_Save(PLIMNDichVu o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLIMNDichVuDAO dao = new PLIMNDichVuDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "PLIMNDichVu", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Removes a PLIMNDichVu by id together with a sync deletion record labelled "PLIMNDichVu".
        /// If either step throws, neither is committed.
        /// </summary>
        [WebMethod]
        public void PLIMNDichVu_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLIMNDichVuDAO dao = new PLIMNDichVuDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PLIMNDichVu", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads a single PLIMNDichVu by id with no transaction handling of its own.
        /// </summary>
        [WebMethod]
        public PLIMNDichVu PLIMNDichVu_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLIMNDichVuDAO dao = new PLIMNDichVuDAO(database);
            PLIMNDichVu entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Forwards the filter and ordering to PLIMNDichVuDAO.SelectDynamic and returns the DataSet
        /// as received.
        /// </summary>
        [WebMethod]
        public DataSet PLIMNDichVu_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLIMNDichVuDAO dao = new PLIMNDichVuDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns all PLIMNDichVu rows.
	    /// </summary>
	    [WebMethod]
        public DataSet PLIMNDichVu_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLIMNDichVuDAO dao = new PLIMNDichVuDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT DATA SOURCE
        /// <summary>
        /// Differs from the other Save methods because no DAO is created here. The entity goes to
        /// PrintPage_SaveDataSource together with a new SyncDetail list, the database handle, and
        /// the shared connection and transaction. Whatever that method writes therefore joins the
        /// same transaction as the sync record written afterwards.
        /// </summary>
        [WebMethod]
        public PrintDataSource PrintDataSource_Save(PrintDataSource o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            // The list starts empty on every call, and only this method creates it. It is handed
            // to PrintPage_SaveDataSource and is not read again in this method.
            List<SyncDetail> details = new List<SyncDetail>();
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    // The save step runs before the sync record, keeping the same data-then-sync
                    // order that the other Save methods follow.
                    PrintPage_SaveDataSource(o, details, database, connection, transaction);
                    // The sync Save receives the same entity instance that
                    // PrintPage_SaveDataSource has just processed. Any changes that method made to
                    // the instance are therefore what gets recorded.
                    Synchronize.GetSynchronize().Save(username, o, "PrintDataSource", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            // The returned object is the caller's own instance, carrying whatever
            // PrintPage_SaveDataSource set on it during the save.
            return o;
        }
        
        /// <summary>
        /// Deletes a PrintDataSource directly through PrintDataSourceDAO, not through the
        /// PrintPage_SaveDataSource path that Save uses. The delete and its "PrintDataSource" sync
        /// record share one transaction.
        /// </summary>
        [WebMethod]
        public void PrintDataSource_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintDataSourceDAO dao = new PrintDataSourceDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintDataSource", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one PrintDataSource by id through its DAO.
        /// </summary>
        [WebMethod]
        public PrintDataSource PrintDataSource_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintDataSourceDAO dao = new PrintDataSourceDAO(database);
            PrintDataSource entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Hands the filter and ordering strings to PrintDataSourceDAO.SelectDynamic unchanged.
        /// </summary>
        [WebMethod]
        public DataSet PrintDataSource_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintDataSourceDAO dao = new PrintDataSourceDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns all PrintDataSource rows through the DAO.
	    /// </summary>
	    [WebMethod]
        public DataSet PrintDataSource_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintDataSourceDAO dao = new PrintDataSourceDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT ITEM
        /// <summary>
        /// Saves a PrintItem through its DAO and records it under "PrintItem" for synchronization
        /// in the same transaction, then returns the input instance.
        /// </summary>
        [WebMethod]
        public PrintItem PrintItem_Save(PrintItem o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintItemDAO dao = new PrintItemDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "PrintItem", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes a PrintItem by id along with its sync deletion record, both committed together
        /// or not at all.
        /// </summary>
        [WebMethod]
        public void PrintItem_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintItemDAO dao = new PrintItemDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintItem", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one PrintItem by id.
        /// </summary>
        [WebMethod]
        public PrintItem PrintItem_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintItemDAO dao = new PrintItemDAO(database);
            PrintItem entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Forwards the filter and ordering to PrintItemDAO.SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet PrintItem_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintItemDAO dao = new PrintItemDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns every PrintItem row.
	    /// </summary>
	    [WebMethod]
        public DataSet PrintItem_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintItemDAO dao = new PrintItemDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT PAGE
        /// <summary>
        /// Deletes a PrintPage by id and records the deletion under "PrintPage" on the same
        /// transaction.
        /// </summary>
        [WebMethod]
        public void PrintPage_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintPageDAO dao = new PrintPageDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintPage", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the full PrintPage, including ImagePath exactly as loaded by the DAO.
        /// PrintPage_GetNoImage is the variant that leaves the image out of the response.
        /// </summary>
        [WebMethod]
        public PrintPage PrintPage_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintPageDAO dao = new PrintPageDAO(database);
            PrintPage entity = dao.Get(id);
            return entity;
        }
        
        /// <summary>
        /// Loads the page with the same dao.Get call as PrintPage_Get and then clears ImagePath.
        /// The image data is still read from the database but is not sent back in the SOAP
        /// response.
        /// </summary>
        [WebMethod]
        public PrintPage PrintPage_GetNoImage(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintPageDAO dao = new PrintPageDAO(database);
            PrintPage entity = dao.Get(id);
            // Only ImagePath is cleared; every other property of the returned entity comes back
            // exactly as the DAO loaded it.
            entity.ImagePath = null;
            return entity;
        }

        /// <summary>
        /// Returns the matching PrintPage rows with ImagePath included, as the DAO's SelectDynamic
        /// provides it.
        /// </summary>
        [WebMethod]
        public DataSet PrintPage_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintPageDAO dao = new PrintPageDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
		}

        /// <summary>
        /// Runs the DAO's SelectDynamicNoImage query and then overwrites ImagePath in each row of
        /// the first table with an empty byte array. The loop expects the DataSet to contain at
        /// least one table, and that table to have an ImagePath column that accepts a byte array.
        /// </summary>
        [WebMethod]
        public DataSet PrintPage_SelectDynamicNoImage(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintPageDAO dao = new PrintPageDAO(database);
            DataSet ds = dao.SelectDynamicNoImage(where, order);
            // Only Tables[0] is rewritten, so any further tables in the DataSet are returned
            // unchanged. When the first table has no rows, the loop does nothing and the DataSet
            // is returned as received.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // Each row gets a zero-length array rather than DBNull, so every ImagePath value
                // is an empty byte array. For example, three matching pages all come back with
                // ImagePath of length 0.
                r["ImagePath"] = new byte[]{};
            }
            return ds;
        }

	    /// <summary>
	    /// Returns every PrintPage row through SelectAll, with whatever columns that query loads.
	    /// </summary>
	    [WebMethod]
        public DataSet PrintPage_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintPageDAO dao = new PrintPageDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT PARAMETER
        /// <summary>
        /// Saves a PrintParameter and its "PrintParameter" sync record in one transaction, then
        /// returns the same instance.
        /// </summary>
        [WebMethod]
        public PrintParameter PrintParameter_Save(PrintParameter o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintParameterDAO dao = new PrintParameterDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "PrintParameter", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes a PrintParameter by id together with its sync deletion record; a failure in
        /// either step leaves both uncommitted.
        /// </summary>
        [WebMethod]
        public void PrintParameter_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintParameterDAO dao = new PrintParameterDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintParameter", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one PrintParameter by id.
        /// </summary>
        [WebMethod]
        public PrintParameter PrintParameter_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintParameterDAO dao = new PrintParameterDAO(database);
            PrintParameter entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Passes the filter and ordering strings unchanged to PrintParameterDAO.SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet PrintParameter_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintParameterDAO dao = new PrintParameterDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns all PrintParameter rows.
	    /// </summary>
	    [WebMethod]
        public DataSet PrintParameter_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintParameterDAO dao = new PrintParameterDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT SERVICE
        /// <summary>
        /// Saves a PrintService through its DAO and then writes the "PrintService" sync record on
        /// the same transaction. It returns the input object once the commit has succeeded.
        /// </summary>
        [WebMethod]
        public PrintService PrintService_Save(PrintService o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintServiceDAO dao = new PrintServiceDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "PrintService", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes a PrintService and logs the deletion for synchronization as one transactional
        /// unit.
        /// </summary>
        [WebMethod]
        public void PrintService_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintServiceDAO dao = new PrintServiceDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintService", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one PrintService by id.
        /// </summary>
        [WebMethod]
        public PrintService PrintService_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintServiceDAO dao = new PrintServiceDAO(database);
            PrintService entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Forwards the filter and ordering to PrintServiceDAO.SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet PrintService_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintServiceDAO dao = new PrintServiceDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns every PrintService row.
	    /// </summary>
	    [WebMethod]
        public DataSet PrintService_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintServiceDAO dao = new PrintServiceDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT TABLE
        /// <summary>
        /// Saves a PrintTable and records it under "PrintTable" on the shared transaction. The
        /// caller gets back the same instance, including anything the DAO set on it.
        /// </summary>
        [WebMethod]
        public PrintTable PrintTable_Save(PrintTable o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableDAO dao = new PrintTableDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "PrintTable", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes a PrintTable by id with its sync deletion record, committing both together.
        /// </summary>
        [WebMethod]
        public void PrintTable_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableDAO dao = new PrintTableDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintTable", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one PrintTable by id through its DAO.
        /// </summary>
        [WebMethod]
        public PrintTable PrintTable_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableDAO dao = new PrintTableDAO(database);
            PrintTable entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Hands the filter and ordering strings to PrintTableDAO.SelectDynamic without changing
        /// them.
        /// </summary>
        [WebMethod]
        public DataSet PrintTable_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableDAO dao = new PrintTableDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

	    /// <summary>
	    /// Returns all PrintTable rows.
	    /// </summary>
	    [WebMethod]
        public DataSet PrintTable_SelectAll(string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableDAO dao = new PrintTableDAO(database);
            DataSet ds = dao.SelectAll();
		    return ds;
	    }
        #endregion

        #region PRINT TABLE FIELD
        /// <summary>
        /// Saves a PrintTableField and its "PrintTableField" sync record in one transaction, then
        /// returns the instance it was given.
        /// </summary>
        [WebMethod]
        public PrintTableField PrintTableField_Save(PrintTableField o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableFieldDAO dao = new PrintTableFieldDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Save(o, connection, transaction);
                    Synchronize.GetSynchronize().Save(username, o, "PrintTableField", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            return o;
        }

        /// <summary>
        /// Deletes a PrintTableField by id and records the deletion for synchronization. Both steps
        /// sit inside one transaction that commits only if each succeeds.
        /// </summary>
        [WebMethod]
        public void PrintTableField_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableFieldDAO dao = new PrintTableFieldDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    dao.Delete(id, connection, transaction);
                    Synchronize.GetSynchronize().Delete(username, id, "PrintTableField", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads one PrintTableField by id with no explicit transaction.
        /// </summary>
        [WebMethod]
        public PrintTableField PrintTableField_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableFieldDAO dao = new PrintTableFieldDAO(database);
            PrintTableField entity = dao.Get(id);
            return entity;
        }

        /// <summary>
        /// Forwards the filter and ordering strings to PrintTableFieldDAO.SelectDynamic and returns
        /// its DataSet as received.
        /// </summary>
        [WebMethod]
        public DataSet PrintTableField_SelectDynamic(string where, string order, string username, string password)
	    {
		    IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PrintTableFieldDAO dao = new PrintTableFieldDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
		    return ds;
	    }

        #endregion
    }
}
