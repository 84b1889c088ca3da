/*
 * Exposes an ASMX web service over the Fensatro data access layer, where each web method gets the
 * database from DatabaseFactory, checks the caller's credentials with Security.CheckLogin, and
 * then hands the work to a DAO. Read methods return DAO DataSets or entities, and some pass the
 * result through Security.SecurityFilter for the caller first. Write methods open one connection
 * and one transaction and run every delete and save through them. They collect SyncDetail records
 * for each change in the order it was made and give that list, with the username, to Synchronize
 * inside the same transaction before committing. The private PrintPage helpers share the caller's
 * connection, transaction and sync list, so they are only meaningful inside PrintPage_Save.
 */
using System.Web.Services;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Interface;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Fensatro.Entities;
using System;
using System.Data;

using System.Collections.Generic;


namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// Looks up a service type by its exact name in two steps: a dynamic select finds the first
        /// matching row's IDLoaiDV, then dao.Get loads the full entity by that Guid. It returns
        /// null when no row matches, and with several matches only the first row in the query's
        /// order is used.
        /// </summary>
        [WebMethod]
        public LoaiDV LoaiDV_GetFromIDTenLoaiDV(string tenLoaiDV, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            // The method goes on to the DAO only if CheckLogin returns normally; its result is not
            // read, so a rejected login has to stop the call by throwing.
            Security.CheckLogin(username, password);

            LoaiDVDAO dao = new LoaiDVDAO(db);
            DataSet ds;
            DataTable dt;

            // The name is embedded as a Unicode literal with single quotes doubled and null
            // treated as empty, so O'Brien becomes TenLoaiDV=N'O''Brien'; the empty second
            // argument is the sort order.
            ds = dao.SelectDynamic(string.Format("TenLoaiDV=N'{0}'", (tenLoaiDV ?? "").Replace("'", "''")), "");
            dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                // The cast assumes IDLoaiDV holds a Guid; a DBNull in that column throws
                // InvalidCastException.
                Guid id = (Guid) dt.Rows[0]["IDLoaiDV"];

                LoaiDV item = dao.Get(id);

                return item;
            }


            return null;
        }

        /// <summary>
        /// Same two-step lookup as LoaiDV_GetFromIDTenLoaiDV, applied to TenTienTe with the same
        /// quote doubling, and it returns null when nothing matches.
        /// </summary>
        [WebMethod]
        public TienTe TienTe_GetFromTenTienTe(string tenTienTe, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            TienTeDAO dao = new TienTeDAO(db);
            DataSet ds;
            DataTable dt;

            ds = dao.SelectDynamic(string.Format("TenTienTe=N'{0}'", (tenTienTe ?? "").Replace("'", "''")), "");
            dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                Guid id = (Guid) dt.Rows[0]["IDTienTe"];

                TienTe item = dao.Get(id);

                return item;
            }


            return null;
        }

        [WebMethod]
        public double TyGia_HienTai(string username, string password)
        {
            return 1;
        }

        /// <summary>
        /// Saves a user group and replaces its whole permission set in one transaction together
        /// with the sync log. Existing GroupUserPermission rows for the group are deleted, then one
        /// row is inserted per row of grantPermission.Tables[0]. grantPermission must contain at
        /// least one table with an IDPermission column of Guid values; an empty table leaves the
        /// group with no permissions.
        /// </summary>
        [WebMethod]
        public GroupUser GroupUser_Save(GroupUser o, DataSet grantPermission, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            List<SyncDetail> lsSyncDetail = new List<SyncDetail>();

            GroupUserDAO dao = new GroupUserDAO(db);
            GroupUserPermissionDAO dao_per = new GroupUserPermissionDAO(db);

            System.Data.IDbConnection con = db.GetConnection();
            // BeginTransaction needs an open connection, so GetConnection must hand back one that
            // is already open.
            System.Data.IDbTransaction ts = con.BeginTransaction();

            try
            {
                // The group is saved first so that o.Id is available to the permission rows and
                // sync entries that follow.
                dao.Save(o, con, ts);
                #region Sync
                {
                    lsSyncDetail.Add(new SyncDetail() { IDRow = o.Id, UpdateTable = "GroupUser", UpdateType = Synchronize.InsertUpdateType, Record=o });
                    // Deleting by group id before inserting drops every permission not present in
                    // grantPermission. The matching DeleteDynamic sync entry is added before any
                    // insert entry, so the list keeps the delete-then-insert order.
                    dao_per.DeleteDynamic(string.Format("IDGroupUser='{0}'",o.Id),con,ts);
                    lsSyncDetail.Add(new SyncDetail() { WhereCondition = string.Format("IDGroupUser='{0}'", o.Id), UpdateTable = "GroupUserPermission", UpdateType = Synchronize.DeleteDynamicType });

                }
                #endregion

                DataTable dt = grantPermission.Tables[0];

                foreach (DataRow item in dt.Rows)
                {
                    // The Guid cast throws for a missing or non-Guid IDPermission. The exception
                    // skips Commit, and the finally block disposes the uncommitted transaction.
                    GroupUserPermission per = new GroupUserPermission()
                    {
                        IDGroupUser = o.Id,
                        IDPermission = (Guid) item["IDPermission"]
                    };


                    dao_per.Save(per, con, ts);
                    #region Sync
                    {
                        lsSyncDetail.Add(new SyncDetail() { IDRow = per.Id, UpdateTable = "GroupUserPermission", UpdateType = Synchronize.InsertUpdateType });

                    }
                    #endregion
                }

                // The sync log is written on the same connection and transaction, so it is
                // committed only together with the data changes.
                Synchronize.GetSynchronize().Save(username, lsSyncDetail, con, ts); 

                ts.Commit();
            }
            finally
            {
                // Runs on success and failure alike: the transaction is disposed, uncommitted if
                // Commit was not reached, and the connection is always closed.
                if (ts != null) ts.Dispose();
                con.Close();
            }
            

            return o;
        }

        [WebMethod]
        public DataSet NguoiLienHe_SelectCondition(Guid idKhachHang, string username, string password)
        {

            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            NguoiLienHeDAO dao = new NguoiLienHeDAO(db);

            return dao.SelectCondition(idKhachHang);
        }

        [WebMethod]
        public DataSet EPIRB_SelectCondition(Guid idPLMMSI, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            EPIRBDAO dao = new EPIRBDAO(db);

            return dao.SelectCondition(idPLMMSI);
        }

        [WebMethod]
        public DataSet TienDichVu_SelectCondition(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            TienDichVuDAO dao = new TienDichVuDAO(db);

            return dao.SelectCondition();
        }

        /// <summary>
        /// Passes every search filter unchanged to KhieuNaiDAO.SelectCondition, then lets
        /// Security.SecurityFilter adjust the returned DataSet for the username, so user-based
        /// filtering acts on the result rather than on the query arguments.
        /// </summary>
        [WebMethod]
        public DataSet KhieuNai_SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenTinhTrangKhieuNai, string tenNguoiTiepNhan, string ngay, string dynamic, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            KhieuNaiDAO dao = new KhieuNaiDAO(db);

            DataSet ds = dao.SelectCondition(tenLoaiKH, maKH, tenKH, tenLoaiDV, tenTinhTrangKhieuNai, tenNguoiTiepNhan, ngay, dynamic);
            Security.SecurityFilter(ds, username);
            return ds;
        }

        [WebMethod]
        public DataSet KhieuNai_SelectThongKe(string maKH, string tenKH, string ngayTiepNhan, string dynamic, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            KhieuNaiDAO dao = new KhieuNaiDAO(db);

            DataSet ds = dao.SelectThongKe(maKH, tenKH, ngayTiepNhan, dynamic);
            Security.SecurityFilter(ds, username);
            return ds;
        }

        /// <summary>
        /// Same pass-through of filters as the other SelectCondition methods, with an extra idUser,
        /// and the DataSet is returned as the DAO produced it.
        /// </summary>
        [WebMethod]
        public DataSet CongViec_SelectCondition(Guid idUser, string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenTinhTrangCongViec, string mucUuTien, string tenNguoiThucHien, string tenNguoiLap, string ngay, string dynamic, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            CongViecDAO dao = new CongViecDAO(db);

            return dao.SelectCondition(idUser, tenLoaiKH, maKH, tenKH, tenLoaiDV, tenTinhTrangCongViec, mucUuTien, tenNguoiThucHien, tenNguoiLap, ngay, dynamic);
        }

        [WebMethod]
        public DataSet DonHang_SelectCondition(string tenLoaiKH, string maKH, string tenKH, string tenLoaiDV, string tenNguoiXuLy, string ngay, string dynamic, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            DonHangDAO dao = new DonHangDAO(db);

            DataSet ds = dao.SelectCondition(tenLoaiKH, maKH, tenKH, tenLoaiDV, tenNguoiXuLy, ngay, dynamic);
            Security.SecurityFilter(ds, username);
            return ds;
        }

        [WebMethod]
        public DataSet DonHang_SelectThongKe(string soDonHang, string maKH, string tenKH, string ngayTiepNhan, string dynamic, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            DonHangDAO dao = new DonHangDAO(db);

            DataSet ds = dao.SelectThongKe(soDonHang, maKH, tenKH, ngayTiepNhan, dynamic);
            Security.SecurityFilter(ds, username);
            return ds;
        }

        [WebMethod]
        public DataSet LoaiPL_SelectCondition(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            LoaiPLDAO dao = new LoaiPLDAO(db);

            return dao.SelectCondition();
        }

        /// <summary>
        /// Saves a print data source and then its parameters on the caller's connection and
        /// transaction, appending one InsertUpdate sync entry per saved row. The source is saved
        /// first because each parameter's IDPrintDataSource is then set from dataSource.Id.
        /// Parameters must be non-null for the loop.
        /// </summary>
        private void PrintPage_SaveDataSource(PrintDataSource dataSource, List<SyncDetail> lsSyncDetail, IDatabase db, System.Data.IDbConnection con, System.Data.IDbTransaction ts)
        {
            PrintDataSourceDAO pdsDA = new PrintDataSourceDAO(db);
            PrintParameterDAO ppDA = new PrintParameterDAO(db);
            pdsDA.Save(dataSource, con, ts);
            #region Sync
            {
                lsSyncDetail.Add(new SyncDetail() { IDRow = dataSource.Id, UpdateTable = "PrintDataSource", UpdateType = Synchronize.InsertUpdateType });

            }
            #endregion

            foreach (var item in dataSource.Parameters)
            {
                item.IDPrintDataSource = dataSource.Id;
                ppDA.Save(item, con, ts);
                #region Sync
                {
                    lsSyncDetail.Add(new SyncDetail() { IDRow = item.Id, UpdateTable = "PrintParameter", UpdateType = Synchronize.InsertUpdateType });
                }
                #endregion
            }
        }

        /// <summary>
        /// Removes a print data source by id and every PrintParameter pointing at it. It records a
        /// Delete entry for the source and a DeleteDynamic entry carrying the same where text for
        /// the parameters, so the sync list mirrors both database deletes.
        /// </summary>
        private void PrintPage_DeleteDataSource(Guid id, List<SyncDetail> lsSyncDetail, IDatabase db, System.Data.IDbConnection con, System.Data.IDbTransaction ts)
        {
            PrintDataSourceDAO pdsDA = new PrintDataSourceDAO(db);
            PrintParameterDAO ppDA = new PrintParameterDAO(db);

            pdsDA.Delete(id, con, ts);
            #region Sync
            {
                lsSyncDetail.Add(new SyncDetail() { IDRow = id, UpdateTable = "PrintDataSource", UpdateType = Synchronize.DeleteType });

            }
            #endregion
            ppDA.DeleteDynamic(string.Format("IDPrintDataSource='{0}'",id), con, ts);
            #region Sync
            {
                lsSyncDetail.Add(new SyncDetail() { WhereCondition = string.Format("IDPrintDataSource='{0}'", id), UpdateTable = "PrintParameter", UpdateType = Synchronize.DeleteDynamicType });

            }
            #endregion
        }

        /// <summary>
        /// Saves a print page and rebuilds everything under it in one transaction. The old page
        /// data source is deleted, then the old items and old tables with their data sources and
        /// fields, before the new data source, page, items and tables are written. items and tables
        /// replace the stored ones completely, so empty lists clear them, and null lists throw at
        /// their loop before commit.
        /// </summary>
        [WebMethod]
        public PrintPage PrintPage_Save(PrintPage o, List<PrintItem> items, List<PrintTable> tables, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            List<SyncDetail> lsSyncDetail = new List<SyncDetail>();

            PrintPageDAO ppgDA = new PrintPageDAO(db);
            PrintItemDAO piDA = new PrintItemDAO(db);
            PrintTableDAO ptbDA = new PrintTableDAO(db);
            PrintTableFieldDAO ptfDA = new PrintTableFieldDAO(db);

            System.Data.IDbConnection con = db.GetConnection();
            System.Data.IDbTransaction ts = con.BeginTransaction();

            try
            {
                // A non-empty Id means the page already exists; its stored data source is deleted
                // rather than updated because a fresh one is saved from o.DataSource below.
                if (o.Id != Guid.Empty) //kiem tra update hay insert
                {
                    PrintPage oldPage = ppgDA.Get(o.Id);
                    if (oldPage.IDPrintDataSource != Guid.Empty)//xoa datasource cũ
                    {
                        PrintPage_DeleteDataSource(oldPage.IDPrintDataSource, lsSyncDetail, db, con, ts);
                    }
                }
                if (o.DataSource != null)
                {
                    PrintPage_SaveDataSource(o.DataSource, lsSyncDetail, db, con, ts);
                    // The page row stores the new data source id, so this assignment has to happen
                    // before ppgDA.Save.
                    o.IDPrintDataSource = o.DataSource.Id;
                }

                ppgDA.Save(o, con, ts);

                #region Sync
                {
                    // Unlike the item and table entries, this sync entry also carries the page
                    // entity itself in Record.
                    lsSyncDetail.Add(new SyncDetail() { IDRow = o.Id, UpdateTable = "PrintPage", UpdateType = Synchronize.InsertUpdateType, Record=o });
                }
                #endregion

                //lay item cũ
                var itemOlds = piDA.SelectDynamic(string.Format("IDPrintPage='{0}'", o.Id), "", con, ts).Tables[0];


                // Old items are read with con and ts so the query runs inside the open
                // transaction. Each row is mapped to an entity only to get its Id and
                // IDPrintDataSource for the deletes.
                foreach (DataRow rowItem in itemOlds.Rows)
                {
                    PrintItem item = MappingLocalEntityDataRow.ToEntityPrintItem(rowItem);
                    piDA.Delete(item.Id, con, ts);
                    #region Sync
                    {
                        lsSyncDetail.Add(new SyncDetail() { IDRow = item.Id, UpdateTable = "PrintItem", UpdateType = Synchronize.DeleteType });
                    }
                    #endregion
                    if (item.IDPrintDataSource != Guid.Empty)
                        PrintPage_DeleteDataSource(item.IDPrintDataSource, lsSyncDetail, db, con, ts);
                }

                //lay table cũ
                var tableOlds = ptbDA.SelectDynamic(string.Format("IDPrintPage='{0}'", o.Id), "", con, ts).Tables[0];

                // Each old table is removed together with its own data source and all of its
                // PrintTableField rows; the fields are deleted by a where condition on the table
                // id.
                foreach (DataRow rowItem in tableOlds.Rows)
                {
                    PrintTable tb = MappingLocalEntityDataRow.ToEntityPrintTable(rowItem);
                    ptbDA.Delete(tb.Id, con, ts);
                    #region Sync
                    {
                        lsSyncDetail.Add(new SyncDetail() { IDRow = tb.Id, UpdateTable = "PrintTable", UpdateType = Synchronize.DeleteType });
                    }
                    #endregion
                    if (tb.IDPrintDataSource != Guid.Empty)//xoa datasource cũ
                    {
                        PrintPage_DeleteDataSource(tb.IDPrintDataSource, lsSyncDetail, db, con, ts);
                    }
                    ptfDA.DeleteDynamic(string.Format("IDPrintTable='{0}'", tb.Id), con, ts);
                    #region Sync
                    {
                        lsSyncDetail.Add(new SyncDetail() { WhereCondition = string.Format("IDPrintTable='{0}'", tb.Id), UpdateTable = "PrintTableField", UpdateType = Synchronize.DeleteDynamicType });
                    }
                    #endregion
                }

                // For example, saving two items where the first has a DataSource with one
                // parameter adds four sync entries here: PrintDataSource, PrintParameter and
                // PrintItem for the first item, then PrintItem for the second.
                foreach (PrintItem item in items)
                {
                    if (item.DataSource != null)
                    {
                        PrintPage_SaveDataSource(item.DataSource, lsSyncDetail, db, con, ts);
                        item.IDPrintDataSource = item.DataSource.Id;
                    }

                    item.IDPrintPage = o.Id;
                    // Resetting Id makes every incoming item save as a new row after the old ones
                    // were deleted; the sync entry then reads whatever Id Save leaves on the item.
                    item.Id = Guid.Empty;
                    piDA.Save(item, con, ts);
                    #region Sync
                    {
                        lsSyncDetail.Add(new SyncDetail() { IDRow = item.Id, UpdateTable = "PrintItem", UpdateType = Synchronize.InsertUpdateType});
                    }
                    #endregion
                }

                foreach (PrintTable tb in tables)
                {
                    if (tb.DataSource != null)
                    {
                        PrintPage_SaveDataSource(tb.DataSource, lsSyncDetail, db, con, ts);
                        tb.IDPrintDataSource = tb.DataSource.Id;
                    }

                    tb.IDPrintPage = o.Id;
                    // Tables are reset the same way, and their fields are saved after the table so
                    // each field's IDPrintTable takes the table's freshly saved Id.
                    tb.Id = Guid.Empty;
                    ptbDA.Save(tb, con, ts);
                    #region Sync
                    {
                        lsSyncDetail.Add(new SyncDetail() { IDRow = tb.Id, UpdateTable = "PrintTable", UpdateType = Synchronize.InsertUpdateType });
                    }
                    #endregion

                    foreach (PrintTableField field in tb.Fields)
                    {
                        field.IDPrintTable = tb.Id;
                        ptfDA.Save(field, con, ts);
                        #region Sync
                        {
                            lsSyncDetail.Add(new SyncDetail() { IDRow = field.Id, UpdateTable = "PrintTableField", UpdateType = Synchronize.InsertUpdateType});
                        }
                        #endregion
                    }

                }

                // All entries go to Synchronize in one call just before commit, with the deletes
                // ahead of the inserts.
                Synchronize.GetSynchronize().Save(username, lsSyncDetail, con, ts);

                ts.Commit();
            }
            finally
            {
                if (ts != null) ts.Dispose();
                con.Close();
            }

            

            return o;
        }

        /// <summary>
        /// Returns a new default ReportBaoCaoTongHop without reading the database, so the object
        /// carries no report data.
        /// </summary>
        [WebMethod]
        public ReportBaoCaoTongHop Report_Get()
        {

            return new ReportBaoCaoTongHop();
        }

        /// <summary>
        /// Passes the date range to ReportDAO.BaoCaoTongHop and returns its DataSet unchanged; how
        /// from and to bound the range is decided by the DAO.
        /// </summary>
        [WebMethod]
        public DataSet Report_BaoCaoTongHop(DateTime from, DateTime to, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ReportDAO dao = new ReportDAO(db);

            DataSet ds = dao.BaoCaoTongHop(from, to);

            return ds;
        }

        /// <summary>
        /// Web method parameter types appear in the service description, so listing these types
        /// here makes them part of it even though the body does nothing.
        /// </summary>
        [WebMethod]
        public void Genenral_Method(ChungLoaiThietBi o1, GroupUser o2, GroupUserPermission o3, HopDong o4, KhachHang o5, LoaiDV o6, LoaiDVIMN o7, LoaiKH o8, LoaiTau o9, LoaiThietBi o10, Log o11, Module o12, Parameter o13, PLCplus o14, PLIMN o15, PLInmarsat o16, PLKhac o17, PLKyThuat o18, PLKyThuatThietBi o19, PLMMSI o20, PLVT02 o21, PLVTDHangHai o22, QuocGia o23, Site o24, Sync o25, TienTe o26, Tinh o27, User o28, UserPermission o29, ChucVu o30, CongViec o31, GALRIVAN.Fensatro.Entities.EPIRB o32, DonHang o33, HinhThucDV o34, KhieuNai o35, LoaiCV o36, LoaiEPIRB o37, LoaiPhuongTien o38, MucDich o39, NguoiLienHe o40, NhaSXEPIRB o41, NhaSXTB o42, PhanLoaiKH1 o43, PhanLoaiKH2 o44, PhongBan o45, PLCPlusAccount o46, PLInmarsatIMN o47, PLVTDHangHaiThueBao o48, TinhTrangCV o49, TinhTrangKhieuNai o50, RecordSecurity o51, MauSac o52, CoQuan o54, TinhTrangDonHang o55, ChucDanh o56, LoaiDVKhac o57, ReportBaoCaoTongHop ro1)
        {
            //không làm gì cả
        }

        /// <summary>
        /// Delegates the uniqueness check with all its arguments to GeneralDAO.CheckUnique and
        /// returns its answer as is.
        /// </summary>
        [WebMethod]
        public bool Genenral_CheckUnique(string value, string fieldName, string tableName, string idField, Guid id, List<string> lsValues, string op, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            GeneralDAO dao = new GeneralDAO(db);

            return dao.CheckUnique(value, fieldName, tableName, idField, id, lsValues, op);

        }

        /// <summary>
        /// Runs the query described by a PrintDataSource through GeneralDAO.ExecuteDataSet and
        /// returns the resulting DataSet.
        /// </summary>
        [WebMethod]
        public System.Data.DataSet Genenral_ExecuteDataSet(PrintDataSource dataSource, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            GeneralDAO dao = new GeneralDAO(db);

            return dao.ExecuteDataSet(dataSource);
        }

        /// <summary>
        /// Builds a DataSet with one row in a table named DSFensatro from three Parameter rows, or
        /// returns null when fewer than three are found.
        /// </summary>
        [WebMethod]
        public DataSet Genenral_FensatroData(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ParameterDAO dao = new ParameterDAO(db);
            DataTable dtOld, dt;
            // Sorting by ParameterName ascending fixes the row order: FensatroNguoiDD comes before
            // FensatroNguoiDDChucVu because it is its prefix, and both come before
            // FensatroTaiKhoanNH. Rows 0, 1 and 2 therefore map to the three columns below when
            // each name appears once.
            dtOld = dao.SelectDynamic("ParameterName='FensatroNguoiDD' OR ParameterName='FensatroNguoiDDChucVu' OR ParameterName='FensatroTaiKhoanNH'","ParameterName asc").Tables[0];

            if (dtOld.Rows.Count > 2)
            {
                dt = new DataTable();
                dt.TableName = "DSFensatro";
                dt.Columns.Add("FensatroNguoiDD", typeof(string));
                dt.Columns.Add("FensatroNguoiDDChucVu", typeof(string));
                dt.Columns.Add("FensatroTaiKhoanNH", typeof(string));
                DataRow dr = dt.NewRow();
                // Appending an empty string turns a null or DBNull Value into an empty string
                // instead of storing DBNull.
                dr["FensatroNguoiDD"] = dtOld.Rows[0]["Value"] + "";
                dr["FensatroNguoiDDChucVu"] = dtOld.Rows[1]["Value"] + "";
                dr["FensatroTaiKhoanNH"] = dtOld.Rows[2]["Value"] + "";
                dt.Rows.Add(dr);

                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                return ds;
            }
            else
                return null;
        }



        #region ActionLog

        /// <summary>
        /// Saves an action log entry and its sync record in one transaction, using the Synchronize
        /// overload that takes the entity and table name instead of a SyncDetail list. The using
        /// block disposes the transaction before finally closes the connection, so a failure before
        /// Commit leaves it uncommitted.
        /// </summary>
        [WebMethod]
        public ActionLog ActionLog_Save(ActionLog o, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ActionLogDAO dao = new ActionLogDAO(db);

            IDbConnection con = db.GetConnection();

            try
            {
                using (IDbTransaction ts = con.BeginTransaction())
                {
                    dao.Save(o, con, ts);

                    Synchronize.GetSynchronize().Save(username, o, "ActionLog", con, ts);

                    ts.Commit();
                }
            }
            finally
            {
                con.Close();
            }

            return o;
        }

        /// <summary>
        /// Deletes the entry by id and records the deletion for sync under the same transaction,
        /// committing both together.
        /// </summary>
        [WebMethod]
        public void ActionLog_Delete(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ActionLogDAO dao = new ActionLogDAO(db);

            IDbConnection con = db.GetConnection();

            try
            {
                using (IDbTransaction ts = con.BeginTransaction())
                {
                    dao.Delete(id, con, ts);
                    Synchronize.GetSynchronize().Delete(username, id, "ActionLog", con, ts);

                    ts.Commit();

                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads one entry by id; what an unknown id yields is decided by ActionLogDAO.Get.
        /// </summary>
        [WebMethod]
        public ActionLog ActionLog_Get(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ActionLogDAO dao = new ActionLogDAO(db);

            ActionLog o = dao.Get(id);

            return o;
        }

        /// <summary>
        /// The where and order strings reach SelectDynamic as given, in the same filter-and-sort
        /// form the name lookups above build.
        /// </summary>
        [WebMethod]
        public DataSet ActionLog_SelectDynamic(string where, string order, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ActionLogDAO dao = new ActionLogDAO(db);

            DataSet ds = dao.SelectDynamic(where, order);

            return ds;
        }

        /// <summary>
        /// Returns every action log row through SelectAll, with no filtering applied here.
        /// </summary>
        [WebMethod]
        public DataSet ActionLog_SelectAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();

            Security.CheckLogin(username, password);

            ActionLogDAO dao = new ActionLogDAO(db);

            DataSet ds = dao.SelectAll();

            return ds;
        }
        #endregion

    }
}
