/*
 * Exposes database reads and writes as ASMX web methods, each taking a username and password along
 * with its arguments. Every method gets an IDatabase from DatabaseFactory, calls
 * Security.CheckLogin, and then hands the work to a DAO built on that database. Reads (Get by
 * Guid, SelectDynamic with caller-supplied where and order text, SelectAll) go straight to the DAO
 * and return an entity or a DataSet. Save and Delete take a connection, run the DAO change and a
 * matching Synchronize entry inside one transaction, commit, and close the connection in a finally
 * block. No state is kept between calls, because each request builds its own database handle and
 * DAO.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using GALRIVAN.Interface;
using GALRIVAN.Commons;
using GALRIVAN.Databases;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Entities;

namespace WebService
{
    /// <summary>
    /// Summary description for FensatroWebService
    /// </summary>
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// The where and order strings are passed unchanged to PLIMNDAO.SelectDynamic, so whatever
        /// filter and sort text the caller sends is exactly what the DAO receives.
        /// </summary>
        [WebMethod]
        public DataSet PLIMN_SelectDynamic(string where, string order, string username, string password)
        {
            // The order is database first and login check second, and the DAO is created only
            // after CheckLogin returns.
            IDatabase database = DatabaseFactory.GetDatabase();
            // If CheckLogin throws, the call ends here and no DAO is built or queried. The
            // following lines depend on it only because they run after it.
            Security.CheckLogin(username, password);
            PLIMNDAO dao = new PLIMNDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// Same flow as the dynamic select but with no filter or sort arguments. Whatever SelectAll
        /// returns is serialized into the SOAP response as one DataSet.
        /// </summary>
        [WebMethod]
        public DataSet PLIMN_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLIMNDAO dao = new PLIMNDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// Reads one PLInmarsat by its Guid key. No connection or transaction is opened here, so
        /// the DAO does the read using only the IDatabase it was constructed with.
        /// </summary>
        [WebMethod]
        public PLInmarsat PLInmarsat_Get(Guid id, string username, string password)
        {
            // Fetching the database and checking the login share this line but run in the same
            // order as in the other methods: database first, then CheckLogin.
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLInmarsatDAO dao = new PLInmarsatDAO(database);
            // The entity is returned exactly as dao.Get produced it. What a Guid with no matching
            // row yields is decided inside the DAO, not by this method.
            PLInmarsat o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// A client's where and order strings come back as the DataSet from
        /// PLInmarsatDAO.SelectDynamic(where, order), and this method adds nothing to it.
        /// </summary>
        [WebMethod]
        public DataSet PLInmarsat_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLInmarsatDAO dao = new PLInmarsatDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// A new PLInmarsatDAO is built for this one call and is dropped when the method returns,
        /// so nothing is cached between requests.
        /// </summary>
        [WebMethod]
        public DataSet PLInmarsat_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLInmarsatDAO dao = new PLInmarsatDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// The Guid arrives as a web method parameter, so the ASMX serializer must parse it as a
        /// Guid. A malformed value fails before this body runs.
        /// </summary>
        [WebMethod]
        public PLInmarsatIMN PLInmarsatIMN_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLInmarsatIMNDAO dao = new PLInmarsatIMNDAO(database);
            PLInmarsatIMN o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// Filtering for PLInmarsatIMN rows is left entirely to the DAO. This method only
        /// authenticates and forwards the two strings.
        /// </summary>
        [WebMethod]
        public DataSet PLInmarsatIMN_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLInmarsatIMNDAO dao = new PLInmarsatIMNDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// Every row PLInmarsatIMNDAO.SelectAll returns is sent back in one DataSet, so the
        /// response grows with that result.
        /// </summary>
        [WebMethod]
        public DataSet PLInmarsatIMN_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLInmarsatIMNDAO dao = new PLInmarsatIMNDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// A PLKhacDAO is built per request for this Get and for the two selects below, so no DAO
        /// state carries from one call to the next.
        /// </summary>
        [WebMethod]
        public PLKhac PLKhac_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLKhacDAO dao = new PLKhacDAO(database);
            PLKhac o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// The argument order matters: where comes before order both here and in the DAO call, and
        /// swapping them would send sort text as a filter.
        /// </summary>
        [WebMethod]
        public DataSet PLKhac_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLKhacDAO dao = new PLKhacDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// Each call repeats the login check. A client that calls Get and then SelectAll is checked
        /// twice, once per request.
        /// </summary>
        [WebMethod]
        public DataSet PLKhac_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLKhacDAO dao = new PLKhacDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// PLKyThuat_Get works like the other Get methods: one entity by Guid, read outside any
        /// explicit transaction.
        /// </summary>
        [WebMethod]
        public PLKyThuat PLKyThuat_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLKyThuatDAO dao = new PLKyThuatDAO(database);
            PLKyThuat o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// The DataSet from PLKyThuatDAO.SelectDynamic is returned as the same object the DAO
        /// produced.
        /// </summary>
        [WebMethod]
        public DataSet PLKyThuat_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLKyThuatDAO dao = new PLKyThuatDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// A fresh database handle is obtained even for this unfiltered read, since no handle is
        /// held at the class level.
        /// </summary>
        [WebMethod]
        public DataSet PLKyThuat_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLKyThuatDAO dao = new PLKyThuatDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// PLKyThuatThietBiDAO is constructed only after the login check has returned, as in every
        /// method here.
        /// </summary>
        [WebMethod]
        public PLKyThuatThietBi PLKyThuatThietBi_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLKyThuatThietBiDAO dao = new PLKyThuatThietBiDAO(database);
            PLKyThuatThietBi o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// The where and order text goes through untouched to PLKyThuatThietBiDAO.SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet PLKyThuatThietBi_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLKyThuatThietBiDAO dao = new PLKyThuatThietBiDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// Returns whatever PLKyThuatThietBiDAO.SelectAll yields, with no paging applied at this
        /// level.
        /// </summary>
        [WebMethod]
        public DataSet PLKyThuatThietBi_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLKyThuatThietBiDAO dao = new PLKyThuatThietBiDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// PLMMSI_Get returns its entity type directly, so the SOAP response carries the serialized
        /// PLMMSI object rather than a DataSet.
        /// </summary>
        [WebMethod]
        public PLMMSI PLMMSI_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLMMSIDAO dao = new PLMMSIDAO(database);
            PLMMSI o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// Filter and sort are chosen entirely by the caller's strings. This method only
        /// authenticates and delegates.
        /// </summary>
        [WebMethod]
        public DataSet PLMMSI_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLMMSIDAO dao = new PLMMSIDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// The DataSet returned here comes straight from PLMMSIDAO.SelectAll.
        /// </summary>
        [WebMethod]
        public DataSet PLMMSI_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLMMSIDAO dao = new PLMMSIDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// Reads one PLVT02 by Guid through a DAO created for this call alone.
        /// </summary>
        [WebMethod]
        public PLVT02 PLVT02_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLVT02DAO dao = new PLVT02DAO(database);
            PLVT02 o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// Forwards where and order to PLVT02DAO.SelectDynamic in that order.
        /// </summary>
        [WebMethod]
        public DataSet PLVT02_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLVT02DAO dao = new PLVT02DAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// Each call builds its own PLVT02DAO on the database from DatabaseFactory.
        /// </summary>
        [WebMethod]
        public DataSet PLVT02_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLVT02DAO dao = new PLVT02DAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// PLVTDHangHai reads follow the same three-method pattern: Get by Guid, SelectDynamic and
        /// SelectAll.
        /// </summary>
        [WebMethod]
        public PLVTDHangHai PLVTDHangHai_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLVTDHangHaiDAO dao = new PLVTDHangHaiDAO(database);
            PLVTDHangHai o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// Caller text decides which PLVTDHangHai rows and which order come back.
        /// </summary>
        [WebMethod]
        public DataSet PLVTDHangHai_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLVTDHangHaiDAO dao = new PLVTDHangHaiDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// Nothing is filtered or trimmed here, so the full SelectAll result is returned.
        /// </summary>
        [WebMethod]
        public DataSet PLVTDHangHai_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLVTDHangHaiDAO dao = new PLVTDHangHaiDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// Reads one PLVTDHangHaiThueBao by Guid. The result is whatever that DAO's Get returns.
        /// </summary>
        [WebMethod]
        public PLVTDHangHaiThueBao PLVTDHangHaiThueBao_Get(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();Security.CheckLogin(username, password);
            PLVTDHangHaiThueBaoDAO dao = new PLVTDHangHaiThueBaoDAO(database);
            PLVTDHangHaiThueBao o = dao.Get(id);
            return o;
        }
        
        /// <summary>
        /// Both strings reach PLVTDHangHaiThueBaoDAO.SelectDynamic exactly as received.
        /// </summary>
        [WebMethod]
        public DataSet PLVTDHangHaiThueBao_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLVTDHangHaiThueBaoDAO dao = new PLVTDHangHaiThueBaoDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }

        /// <summary>
        /// The full SelectAll result is returned in a single DataSet.
        /// </summary>
        [WebMethod]
        public DataSet PLVTDHangHaiThueBao_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             PLVTDHangHaiThueBaoDAO dao = new PLVTDHangHaiThueBaoDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        /// <summary>
        /// Deletes one RecordSecurity and records the deletion for synchronization as a single
        /// unit. Both calls share one connection and transaction, so they are committed together or
        /// not at all.
        /// </summary>
        [WebMethod]
        public void RecordSecurity_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            RecordSecurityDAO dao = new RecordSecurityDAO(database);
            // This method never calls Open, so BeginTransaction relies on the connection being
            // usable as GetConnection returns it.
            IDbConnection connection = database.GetConnection();
            // The try begins after GetConnection. If getting the connection throws, there is
            // nothing to close, and from here on the finally closes it whatever happens.
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		// The DAO delete runs first, so the sync entry written next belongs to the
            		// same transaction as the change it describes.
            		dao.Delete(id, connection, transaction);
                	// The literal "RecordSecurity" is the name the sync entry carries, and
                	// username records who made the change. Changing the literal changes what the
                	// entry is filed under.
                	Synchronize.GetSynchronize().Delete(username, id, "RecordSecurity", connection, transaction);
                    // Commit is the last step in the block. If either call above throws, the using
                    // disposes the transaction without committing, so neither the delete nor the
                    // sync entry is committed.
                    transaction.Commit();
                }
            }
            finally
            {
                // Runs after the using has disposed the transaction, whether the work succeeded or
                // failed.
                connection.Close();
            }
        }

        /// <summary>
        /// This read goes through dao.Get without the transaction and Synchronize steps, so it
        /// leaves no sync entry.
        /// </summary>
        [WebMethod]
        public RecordSecurity RecordSecurity_Get(Guid id, string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
             RecordSecurityDAO dao = new RecordSecurityDAO(database);
             RecordSecurity o = dao.Get(id);
             return o;
        }
        
        /// <summary>
        /// Forwards the caller's where and order text to RecordSecurityDAO.SelectDynamic.
        /// </summary>
        [WebMethod]
        public DataSet RecordSecurity_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            RecordSecurityDAO dao = new RecordSecurityDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }
        /// <summary>
        /// Returns every row RecordSecurityDAO.SelectAll yields, in one DataSet.
        /// </summary>
        [WebMethod]
        public DataSet RecordSecurity_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             RecordSecurityDAO dao = new RecordSecurityDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        

        /// <summary>
        /// Saves the ISP passed in and writes a matching Synchronize.Save entry in one transaction,
        /// then returns the same object reference it received.
        /// </summary>
        [WebMethod]
        public ISP ISP_Save(ISP o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ISPDAO dao = new ISPDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		// dao.Save receives the connection and transaction, so its write is part of
            		// the same unit as the sync entry that follows.
            		dao.Save(o, connection, transaction);
                	// The sync call gets the object itself, not only its id, in whatever state
                	// dao.Save has left it.
                	Synchronize.GetSynchronize().Save(username, o, "ISP", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
            // Reached only after commit and close. If anything above threw, the exception goes to
            // the client instead and nothing is returned.
            return o;
        }

        /// <summary>
        /// Mirrors ISP_Save: a delete by Guid followed by Synchronize.Delete with the same id and
        /// the "ISP" name, both inside one transaction.
        /// </summary>
        [WebMethod]
        public void ISP_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ISPDAO dao = new ISPDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Delete(id, connection, transaction);
                	// Synchronize.Delete gets only the id, the same Guid just passed to
                	// dao.Delete, together with the acting username.
                	Synchronize.GetSynchronize().Delete(username, id, "ISP", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Reads one ISP by Guid, outside any transaction, and writes no sync entry.
        /// </summary>
        [WebMethod]
        public ISP ISP_Get(Guid id, string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
             ISPDAO dao = new ISPDAO(database);
             ISP o = dao.Get(id);
             return o;
        }
        
        /// <summary>
        /// The where and order strings reach ISPDAO.SelectDynamic exactly as the client sent them.
        /// </summary>
        [WebMethod]
        public DataSet ISP_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            ISPDAO dao = new ISPDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }
        [WebMethod]
        public DataSet ISP_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             ISPDAO dao = new ISPDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        

        /// <summary>
        /// Trace: TienDichVu_Save(o) checks the login, TienDichVuDAO.Save writes o,
        /// Synchronize.Save records username, o and "TienDichVu", Commit makes both durable, the
        /// connection closes, and o is sent back.
        /// </summary>
        [WebMethod]
        public TienDichVu TienDichVu_Save(TienDichVu o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TienDichVuDAO dao = new TienDichVuDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Save(o, connection, transaction);
                	// The entity name string must stay "TienDichVu" for sync entries of this type
                	// to be grouped consistently with the delete path below.
                	Synchronize.GetSynchronize().Save(username, o, "TienDichVu", connection, transaction);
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
        /// Deletes a TienDichVu by Guid and logs it through Synchronize.Delete in the same
        /// transaction.
        /// </summary>
        [WebMethod]
        public void TienDichVu_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TienDichVuDAO dao = new TienDichVuDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Delete(id, connection, transaction);
                	// Uses the same "TienDichVu" name as the save path, so saves and deletes of
                	// this entity are recorded under one label.
                	Synchronize.GetSynchronize().Delete(username, id, "TienDichVu", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Plain read by Guid. Unlike Save, it neither takes a connection nor closes one itself.
        /// </summary>
        [WebMethod]
        public TienDichVu TienDichVu_Get(Guid id, string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
             TienDichVuDAO dao = new TienDichVuDAO(database);
             TienDichVu o = dao.Get(id);
             return o;
        }
        
        [WebMethod]
        public DataSet TienDichVu_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TienDichVuDAO dao = new TienDichVuDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }
        [WebMethod]
        public DataSet TienDichVu_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             TienDichVuDAO dao = new TienDichVuDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        

        /// <summary>
        /// Saves a LoaiPL with the same transaction pattern: DAO write, sync entry, commit, then
        /// close in finally.
        /// </summary>
        [WebMethod]
        public LoaiPL LoaiPL_Save(LoaiPL o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiPLDAO dao = new LoaiPLDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Save(o, connection, transaction);
                	// "LoaiPL" here and in LoaiPL_Delete name the sync entries for this entity.
                	Synchronize.GetSynchronize().Save(username, o, "LoaiPL", connection, transaction);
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
        /// If dao.Delete throws, Synchronize.Delete never runs, and the transaction is disposed
        /// uncommitted.
        /// </summary>
        [WebMethod]
        public void LoaiPL_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiPLDAO dao = new LoaiPLDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Delete(id, connection, transaction);
                	Synchronize.GetSynchronize().Delete(username, id, "LoaiPL", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the LoaiPL that LoaiPLDAO.Get produces for the given Guid.
        /// </summary>
        [WebMethod]
        public LoaiPL LoaiPL_Get(Guid id, string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
             LoaiPLDAO dao = new LoaiPLDAO(database);
             LoaiPL o = dao.Get(id);
             return o;
        }
        
        [WebMethod]
        public DataSet LoaiPL_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LoaiPLDAO dao = new LoaiPLDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }
        [WebMethod]
        public DataSet LoaiPL_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             LoaiPLDAO dao = new LoaiPLDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        

        /// <summary>
        /// Saves a CoQuan and its sync entry atomically, then returns the object the caller sent.
        /// </summary>
        [WebMethod]
        public CoQuan CoQuan_Save(CoQuan o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CoQuanDAO dao = new CoQuanDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Save(o, connection, transaction);
                	// Runs after dao.Save and before Commit. If this call throws, the CoQuan write
                	// is not committed either.
                	Synchronize.GetSynchronize().Save(username, o, "CoQuan", connection, transaction);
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
        /// Deletes a CoQuan and records the deletion under "CoQuan" in one transaction.
        /// </summary>
        [WebMethod]
        public void CoQuan_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CoQuanDAO dao = new CoQuanDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Delete(id, connection, transaction);
                	Synchronize.GetSynchronize().Delete(username, id, "CoQuan", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        [WebMethod]
        public CoQuan CoQuan_Get(Guid id, string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
             CoQuanDAO dao = new CoQuanDAO(database);
             CoQuan o = dao.Get(id);
             return o;
        }
        
        [WebMethod]
        public DataSet CoQuan_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            CoQuanDAO dao = new CoQuanDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }
        [WebMethod]
        public DataSet CoQuan_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             CoQuanDAO dao = new CoQuanDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        

        /// <summary>
        /// Saves a MauSac in one transaction with its sync entry, using the same steps as the other
        /// Save methods.
        /// </summary>
        [WebMethod]
        public MauSac MauSac_Save(MauSac o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MauSacDAO dao = new MauSacDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Save(o, connection, transaction);
                	// If the transaction is not committed, this sync entry is not committed
                	// either, because it shares the transaction with dao.Save.
                	Synchronize.GetSynchronize().Save(username, o, "MauSac", connection, transaction);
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
        /// Deletes a MauSac by Guid. The connection is closed in finally even when the delete
        /// fails.
        /// </summary>
        [WebMethod]
        public void MauSac_Delete(Guid id, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MauSacDAO dao = new MauSacDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Delete(id, connection, transaction);
                	Synchronize.GetSynchronize().Delete(username, id, "MauSac", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        [WebMethod]
        public MauSac MauSac_Get(Guid id, string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
             MauSacDAO dao = new MauSacDAO(database);
             MauSac o = dao.Get(id);
             return o;
        }
        
        [WebMethod]
        public DataSet MauSac_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            MauSacDAO dao = new MauSacDAO(database);
            DataSet ds = dao.SelectDynamic(where, order);
            return ds;
        }
        [WebMethod]
        public DataSet MauSac_SelectAll(string username, string password)
        {
             IDatabase database = DatabaseFactory.GetDatabase();
             Security.CheckLogin(username, password);
             MauSacDAO dao = new MauSacDAO(database);
             DataSet ds = dao.SelectAll();
             return ds;
        }
        

        /// <summary>
        /// Saves a TinhTrangDonHang with its Synchronize.Save entry in one transaction and returns
        /// the same object.
        /// </summary>
        [WebMethod]
        public TinhTrangDonHang TinhTrangDonHang_Save(TinhTrangDonHang o, string username, string password)
        {
            IDatabase database = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TinhTrangDonHangDAO dao = new TinhTrangDonHangDAO(database);
            IDbConnection connection = database.GetConnection();
            try
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
            		dao.Save(o, connection, transaction);
                	// The entry is labelled "TinhTrangDonHang" and attributed to the username that
                	// passed CheckLogin.
                	Synchronize.GetSynchronize().Save(username, o, "TinhTrangDonHang", connection, transaction);
                    transaction.Commit();
                }
            }
            finally
            {
                // Closes the connection on every path, including when BeginTransaction, the save
                // or the commit throws.
                connection.Close();
            }
            return o;
        }
    }
}
