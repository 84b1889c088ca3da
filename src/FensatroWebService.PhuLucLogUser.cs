/*
 * Web service methods that save a contract (HopDong) with its annexes and their child rows, read
 * annex, province, log and permission data, and create or edit users. Each save method saves the
 * parent record first, so that its Id can be copied onto every child. It runs every insert, update
 * and delete on one connection and one transaction, and records each change as a SyncDetail. The
 * collected list goes to Synchronize.GetSynchronize().Save in that same transaction just before
 * Commit, so the data and its sync record are committed together or not at all. Read methods pass
 * the credentials to Security.CheckLogin and return a DAO result.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;

using GALRIVAN.Interface;
using GALRIVAN.Commons;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Mapping;

namespace WebService
{
    public partial class FensatroWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// Lưu hợp đồng cùng các phụ lục Cplus, Inmarsat và VTD hàng hải
        /// </summary>
        [WebMethod]
        public HopDong PLVTHangHai_Save(HopDong hd, DataSet ds,
                                            List<PLCplus> lsCplus,
                                            List<PLInmarsat> lsInmarsat,
                                            List<PLVTDHangHai> lsVTDHangHai,
                                            string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            // The sync list keeps changes in the order they are made and is written only once, at
            // the end, inside the transaction.
            List<SyncDetail> lsSyncDetail = new List<SyncDetail>();

            // HopDong
            HopDongDAO daoHopDong = new HopDongDAO(db);
            // Every DAO call below gets this connection and transaction. If any step throws,
            // Commit is never reached, and the finally block disposes the transaction and closes
            // the connection with nothing committed.
            IDbConnection conn = db.GetConnection();
            IDbTransaction trans = conn.BeginTransaction();
            try
            {
                // The contract must be saved first because hd.Id is copied into each annex's
                // IDHopDong below. Only the HopDong sync entry carries the full Record; the others
                // carry just a table and a row id.
                daoHopDong.Save(hd, conn, trans);
                lsSyncDetail.Add(new SyncDetail()
                {
                    IDRow = hd.Id,
                    UpdateTable = "HopDong",
                    UpdateType = Synchronize.InsertUpdateType,
                    Record = hd
                });

                //Cplus
                PLCplusDAO daoPLCplus = new PLCplusDAO(db);
                PLCPlusAccountDAO daoCPlusAccount = new PLCPlusAccountDAO(db);

                // A null list skips saving that annex type and its children. The deletions listed
                // in ds are still processed afterwards.
                if (lsCplus != null)
                {
                    foreach (PLCplus item in lsCplus)
                    {
                        // Each annex is tied to this contract whatever IDHopDong the client sent.
                        item.IDHopDong = hd.Id;
                        daoPLCplus.Save(item, conn, trans);
                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = item.Id,
                            UpdateTable = "PLCplus",
                            UpdateType = Synchronize.InsertUpdateType
                        });

                        // 20.11.2012: Save danh sách tài khoản trong datasource vào DB
                        DataTable dtAccounts = item.Accounts;
                        if (dtAccounts != null)
                        {
                            foreach (DataRow dr in dtAccounts.Rows)
                            {
                                // Rows in the Deleted state are skipped because their current
                                // values cannot be read from a DataRow. Accounts removed on the
                                // client arrive instead as keys in DeletedAccounts and are deleted
                                // below.
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    var cplusAccount = MappingLocalEntityDataRow.ToEntityPLCPlusAccount(dr);
                                    // The account is linked to the annex just saved, so item.Id
                                    // must already be set by the Save above.
                                    cplusAccount.IDPLCPlus = item.Id;

                                    daoCPlusAccount.Save(cplusAccount, conn, trans);
                                    lsSyncDetail.Add(new SyncDetail()
                                    {
                                        IDRow = cplusAccount.Id,
                                        UpdateTable = "PLCPlusAccount",
                                        UpdateType = Synchronize.InsertUpdateType
                                    });
                                }

                            }
                        }

                        // 21.11.2012 Delete Pt thanh toán
                        List<Guid> deleteAccounts = item.DeletedAccounts;
                        if (deleteAccounts != null)
                        {
                            foreach (var deleteKey in deleteAccounts)
                            {
                                // Each key is deleted by id and logged as a keyed delete. An empty
                                // list does nothing.
                                daoCPlusAccount.Delete(deleteKey, conn, trans);
                                lsSyncDetail.Add(new SyncDetail()
                                {
                                    IDRow = deleteKey,
                                    UpdateTable = "PLCPlusAccount",
                                    UpdateType = Synchronize.DeleteType                                  
                                });                                
                            }
                        }
                    }
                }

                // ds must not be null. If it lacks this table, the name indexer returns null and
                // the block is skipped. Each row names an annex in its IDPLCplus column, which
                // must hold a Guid for the cast.
                DataTable dtCplusDeleted = ds.Tables["PLCplusDeleted"];
                if (dtCplusDeleted != null)
                {
                    foreach (DataRow dr in dtCplusDeleted.Rows)
                    {
                        // The annex is removed, then every account whose IDPLCplus matches. Two
                        // sync entries follow: a keyed delete for the annex, and a
                        // DeleteDynamicType entry that carries the same where text, so the account
                        // removal is replayed as a filter rather than row by row.
                        daoPLCplus.Delete((Guid)dr["IDPLCplus"], conn, trans);

                        //21.11 Xóa danh sách các pt thanh toán
                        daoCPlusAccount.DeleteDynamic(string.Format("IDPLCplus='{0}'", dr["IDPLCplus"]), conn, trans);

                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = (Guid)dr["IDPLCplus"],
                            UpdateTable = "PLCplus",
                            UpdateType = Synchronize.DeleteType
                        });

                        lsSyncDetail.Add(new SyncDetail()
                        {
                            UpdateTable = "PLCPlusAccount",
                            UpdateType = Synchronize.DeleteDynamicType,
                            WhereCondition = string.Format("IDPLCplus='{0}'", dr["IDPLCplus"])
                        });
                    }
                }

                // Inmarsat
                PLInmarsatDAO daoPLInmarsat = new PLInmarsatDAO(db);
                // Inmarsat annexes follow the Cplus pattern. The annex is saved with IDHopDong
                // set, then its non-deleted IMN rows are saved with IDPLInmarsat = item.Id, then
                // the keys in DeletedIMNs are deleted.
                PLInmarsatIMNDAO daoPLInmarsatIMN = new PLInmarsatIMNDAO(db);

                if (lsInmarsat != null)
                {
                    foreach (PLInmarsat item in lsInmarsat)
                    {
                        item.IDHopDong = hd.Id;
                        daoPLInmarsat.Save(item, conn, trans);
                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = item.Id,
                            UpdateTable = "PLInmarsat",
                            UpdateType = Synchronize.InsertUpdateType
                        });

                        DataTable dtIMNs = item.IMNs;
                        if (dtIMNs != null)
                        {
                            foreach (DataRow dr in dtIMNs.Rows)
                            {
                                // Deleted rows cannot be read, so they are skipped here; their
                                // removal comes through DeletedIMNs.
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    PLInmarsatIMN inmarsatIMN = MappingLocalEntityDataRow.ToEntityPLInmarsatIMN(dr);
                                    inmarsatIMN.IDPLInmarsat = item.Id;
                                    daoPLInmarsatIMN.Save(inmarsatIMN, conn, trans);
                                    lsSyncDetail.Add(new SyncDetail()
                                    {
                                        IDRow = inmarsatIMN.Id,
                                        UpdateTable = "PLInmarsatIMN",
                                        UpdateType = Synchronize.InsertUpdateType
                                    });
                                }
                            }
                        }
                        List<Guid> deleteIMNs = item.DeletedIMNs;
                        if (deleteIMNs != null)
                        {
                            foreach (Guid deleteKey in deleteIMNs)
                            {
                                daoPLInmarsatIMN.Delete(deleteKey, conn, trans);
                                lsSyncDetail.Add(new SyncDetail()
                                {
                                    IDRow = deleteKey,
                                    UpdateTable = "PLInmarsatIMN",
                                    UpdateType = Synchronize.DeleteType
                                });
                            }
                        }
                    }
                }

                // Annexes listed in PLInmarsatDeleted are removed together with all their IMN
                // rows, and each removal gets a keyed entry plus a filter entry in the sync list.
                DataTable dtInmarsatDeleted = ds.Tables["PLInmarsatDeleted"];
                if (dtInmarsatDeleted != null)
                {
                    foreach (DataRow dr in dtInmarsatDeleted.Rows)
                    {
                        daoPLInmarsat.Delete((Guid)dr["IDPLInmarsat"], conn, trans);
                        //Xóa các imn
                        daoPLInmarsatIMN.DeleteDynamic(string.Format("IDPLInmarsat='{0}'", dr["IDPLInmarsat"]), conn, trans);
                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = (Guid)dr["IDPLInmarsat"],
                            UpdateTable = "PLInmarsat",
                            UpdateType = Synchronize.DeleteType
                        });
                        lsSyncDetail.Add(new SyncDetail()
                        {
                            UpdateTable = "PLInmarsatIMN",
                            UpdateType = Synchronize.DeleteDynamicType,
                            WhereCondition = string.Format("IDPLInmarsat='{0}'", dr["IDPLInmarsat"])
                        });
                    }
                }

                // Vishipel - ThueBao
                PLVTDHangHaiDAO daoPLVTDHangHai = new PLVTDHangHaiDAO(db);
                // VTD maritime annexes repeat the same pattern, with ThueBao as the child table,
                // DeletedThueBao as the removed keys and IDPLVTDHangHai as the link column.
                PLVTDHangHaiThueBaoDAO daoPLVTDHangHaiThueBao = new PLVTDHangHaiThueBaoDAO(db);
                if (lsVTDHangHai != null)
                {
                    foreach (PLVTDHangHai item in lsVTDHangHai)
                    {
                        item.IDHopDong = hd.Id;
                        daoPLVTDHangHai.Save(item, conn, trans);
                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = item.Id,
                            UpdateTable = "PLVTDHangHai",
                            UpdateType = Synchronize.InsertUpdateType
                        });

                        DataTable dtVTHangHais = item.ThueBao;
                        if (dtVTHangHais != null)
                        {
                            foreach (DataRow dr in dtVTHangHais.Rows)
                            {
                                // Same rule as above: a Deleted row is skipped, and its removal
                                // arrives through DeletedThueBao.
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    PLVTDHangHaiThueBao vtHangHaiThueBao = MappingLocalEntityDataRow.ToEntityPLVTDHangHaiThueBao(dr);
                                    vtHangHaiThueBao.IDPLVTDHangHai = item.Id;
                                    daoPLVTDHangHaiThueBao.Save(vtHangHaiThueBao, conn, trans);

                                    lsSyncDetail.Add(new SyncDetail()
                                    {
                                        IDRow = vtHangHaiThueBao.Id,
                                        UpdateTable = "PLVTDHangHaiThueBao",
                                        UpdateType = Synchronize.InsertUpdateType
                                    });
                                }
                            }
                        }
                        List<Guid> deleteVTHangHais = item.DeletedThueBao;
                        if (deleteVTHangHais != null)
                        {
                            foreach (Guid deleteKey in deleteVTHangHais)
                            {
                                daoPLVTDHangHaiThueBao.Delete(deleteKey, conn, trans);
                                lsSyncDetail.Add(new SyncDetail()
                                {
                                    IDRow = deleteKey,
                                    UpdateTable = "PLVTDHangHaiThueBao",
                                    UpdateType = Synchronize.DeleteType
                                });
                            }
                        }
                    }
                }

                DataTable dtVTHangHaiDeleted = ds.Tables["PLVTDHangHaiDeleted"];
                if (dtVTHangHaiDeleted != null)
                {
                    foreach (DataRow dr in dtVTHangHaiDeleted.Rows)
                    {
                        // The annex row is deleted first, then every ThueBao row whose
                        // IDPLVTDHangHai matches the same key.
                        daoPLVTDHangHai.Delete((Guid)dr["IDPLVTDHangHai"], conn, trans);
                        //Xóa thuê bao
                        daoPLVTDHangHaiThueBao.DeleteDynamic(string.Format("IDPLVTDHangHai='{0}'", dr["IDPLVTDHangHai"]), conn, trans);

                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = (Guid)dr["IDPLVTDHangHai"],
                            UpdateTable = "PLVTDHangHai",
                            UpdateType = Synchronize.DeleteType
                        });
                        lsSyncDetail.Add(new SyncDetail()
                        {
                            UpdateTable = "PLVTDHangHaiThueBao",
                            UpdateType = Synchronize.DeleteDynamicType,
                            WhereCondition = string.Format("IDPLVTDHangHai='{0}'", dr["IDPLVTDHangHai"])
                        });
                    }
                }

                // Written after every change, so it sees the whole list, and before Commit, so the
                // sync record and the data share one outcome.
                Synchronize.GetSynchronize().Save(username, lsSyncDetail, conn, trans);

                trans.Commit();
            }
            finally
            {
                // Reached on success and on failure alike. Without a prior Commit, disposing the
                // transaction leaves none of the writes above committed.
                if (trans != null)
                    trans.Dispose();
                conn.Close();
            }

            return hd;
        }

        /// <summary>
        /// Saves the contract, its single MMSI annex and that annex's EPIRB rows, deletes the EPIRB
        /// ids in lsDelete, and writes one sync batch, all in one transaction. mmsi, lsEPIRB and
        /// lsDelete must not be null, since each is used without a check.
        /// </summary>
        [WebMethod]
        public HopDong PLMMSI_Save(HopDong hd, PLMMSI mmsi, List<EPIRB> lsEPIRB, List<Guid> lsDelete, string username, string password)
        {
            /*
             * Khi lưu mmsi thì hd phải luu trước
             */
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);

            HopDongDAO daoHopDong = new HopDongDAO(db);
            PLMMSIDAO daoPLMMSI = new PLMMSIDAO(db);
            EPIRBDAO daoEPIRB = new EPIRBDAO(db);
            IDbConnection conn = db.GetConnection();
            IDbTransaction trans = conn.BeginTransaction();
            try
            {
                daoHopDong.Save(hd, conn, trans);

                // The MMSI annex gets the contract's Id, and each EPIRB below gets mmsi.Id, which
                // is why the three saves run in this order.
                mmsi.IDHopDong = hd.Id;
                daoPLMMSI.Save(mmsi, conn, trans);

                //sync: sử dụng để đồng bộ dữ liệu
                List<SyncDetail> lsSyncDetail = new List<SyncDetail>();
                lsSyncDetail.Add(new SyncDetail()
                {
                    IDRow = hd.Id,
                    UpdateTable = "HopDong",
                    UpdateType = Synchronize.InsertUpdateType,
                    Record = hd
                });
                lsSyncDetail.Add(new SyncDetail()
                {
                    IDRow = mmsi.Id,
                    UpdateTable = "PLMMSI",
                    UpdateType = Synchronize.InsertUpdateType
                });

                // Each EPIRB is relinked to this MMSI annex before it is saved, whatever IDPLMMSI
                // it arrived with.
                foreach (EPIRB item in lsEPIRB)
                {
                    item.IDPLMMSI = mmsi.Id;
                    daoEPIRB.Save(item, conn, trans);

                    lsSyncDetail.Add(new SyncDetail()
                    {
                        IDRow = item.Id,
                        UpdateTable = "EPIRB",
                        UpdateType = Synchronize.InsertUpdateType
                    });
                }
                // Deletion uses only the given ids. An empty list adds nothing to the sync batch.
                foreach (Guid idEPIRB in lsDelete)
                {
                    daoEPIRB.Delete(idEPIRB, conn, trans);
                    lsSyncDetail.Add(new SyncDetail()
                    {
                        IDRow = idEPIRB,
                        UpdateTable = "EPIRB",
                        UpdateType = Synchronize.DeleteType
                    });
                }

                //ghi lại dữ liệu đồng bộ
                Synchronize.GetSynchronize().Save(username, lsSyncDetail, conn, trans);

                trans.Commit();
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
                conn.Close();
            }

            return hd;
        }

        /// <summary>
        /// Returns the MMSI annex of a contract, or null when no row has that IDHopDong. If several
        /// rows match, only the first row's IDPLMMSI is used, and the full entity is then loaded by
        /// dao.Get.
        /// </summary>
        [WebMethod]
        public PLMMSI PLMMSI_GetFromIDHopDong(Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            PLMMSI mmsi = null;
            Security.CheckLogin(username, password);
            PLMMSIDAO dao = new PLMMSIDAO(db);
            DataSet ds = dao.SelectDynamic(string.Format("IDHopDong='{0}'", id), "");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                Guid idPLMMSI = (Guid)dt.Rows[0]["IDPLMMSI"];
                mmsi = dao.Get(idPLMMSI);
            }
            return mmsi;
        }

        /// <summary>
        /// Returns the DataSet from PLMMSIDAO.SelectPhuongTienCuuSinh unchanged.
        /// </summary>
        [WebMethod]
        public DataSet PLMMSI_GetPhuongTienCuuSinh(string username, string password) 	 
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            PLMMSIDAO dao = new PLMMSIDAO(db);
            DataSet ds = dao.SelectPhuongTienCuuSinh();
            return ds;
        }

        /// <summary>
        /// Saves a contract and its PLVT02 annexes and deletes the given annexes, in one
        /// transaction with one sync batch. Here the credentials are checked before a connection is
        /// taken. alstUpdateData must not be null, while a null alstDeleteData is skipped.
        /// </summary>
        [WebMethod]
        public void PLVT02_Save(HopDong aHD,
                                                PLVT02[] alstUpdateData, PLVT02[] alstDeleteData,
                                                string astrUsername, string astrPassword)
        {
            Security.CheckLogin(astrUsername, astrPassword);
            IDatabase db = DatabaseFactory.GetDatabase();
            IDbConnection conn = db.GetConnection();

            HopDongDAO daoHopDong = new HopDongDAO(db);
            PLVT02DAO daoPLVT02 = new PLVT02DAO(db);
            IDbTransaction trans = conn.BeginTransaction();
            try
            {
                //sync
                List<SyncDetail> lsSyncDetail = new List<SyncDetail>();

                daoHopDong.Save(aHD, conn, trans);
                lsSyncDetail.Add(new SyncDetail()
                {
                    IDRow = aHD.Id,
                    UpdateTable = "HopDong",
                    UpdateType = Synchronize.InsertUpdateType,
                    Record = aHD
                });

                #region Save & Delete

                foreach (PLVT02 item in alstUpdateData)
                {
                    // Every saved row is tied to aHD, which was saved just above so that its Id is
                    // set.
                    item.IDHopDong = aHD.Id;
                    daoPLVT02.Save(item, conn, trans);

                    //SyncDetail
                    lsSyncDetail.Add(new SyncDetail()
                    {
                        IDRow = item.Id,
                        UpdateTable = "PLVT02",
                        UpdateType = Synchronize.InsertUpdateType
                    });
                }

                if (alstDeleteData != null)
                {
                    foreach (PLVT02 item in alstDeleteData)
                    {
                        // Only the Id of each deleted item is used; its other fields are ignored.
                        daoPLVT02.Delete(item.Id, conn, trans);

                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = item.Id,
                            UpdateTable = "PLVT02",
                            UpdateType = Synchronize.DeleteType
                        });
                    }
                }
                #endregion

                //ghi lại dữ liệu đồng bộ
                Synchronize.GetSynchronize().Save(astrUsername, lsSyncDetail, conn, trans);

                trans.Commit();
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
                conn.Close();
            }

        }

        /// <summary>
        /// Returns the Tinh rows whose IDQuocGia equals the given Guid, with an empty order
        /// argument.
        /// </summary>
        [WebMethod]
        public DataSet Tinh_SelectByQuocGia(Guid IDQuocGia, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            TinhDAO dao = new TinhDAO(db);
            DataSet ds = dao.SelectDynamic(string.Format("IDQuocGia='{0}'", IDQuocGia), "");
            return ds;
        }

        /// <summary>
        /// Reads log rows for a table name and a row id through LogDAO.SelectCondition.
        /// </summary>
        [WebMethod]
        public DataSet Log_Read(string table, Guid id, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LogDAO dao = new LogDAO(db);
            DataSet data = dao.SelectCondition(table, id);
            return data;
        }

        /// <summary>
        /// Writes one log row outside any transaction (null is passed) and adds no sync entry.
        /// NgayUpdate is the server's local time. Username is the caller's login, while
        /// IDNguoiUpdate comes from the IDNguoiDung string through Common.ParseGuid.
        /// </summary>
        [WebMethod]
        public void Log_Write(string table, Guid id, string IDNguoiDung, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            LogDAO dao = new LogDAO(db);
            IDbConnection conn = db.GetConnection();
            try
            {
                dao.Save(new Log()
                {
                    Table = table,
                    IDRow = id,
                    IDNguoiUpdate = Common.ParseGuid(IDNguoiDung),
                    NgayUpdate = DateTime.Now,
                    Username = username
                }, conn, null);
            }
            finally
            {
                // The connection is closed even if the save throws.
                conn.Close();
            }
        }

        /// <summary>
        /// Create, edit User
        /// </summary>
        [WebMethod]
        public User User_Save(User o, DataSet grantPermission, string username, string password)
        {
            // idUser is the caller, found by login name, not the user being saved (o.Id). It is
            // placed on Synchronize.IDUser for this call and reset to Guid.Empty in the finally
            // block.
            Guid idUser = Security.GetIDUser(username);

            Synchronize.IDUser = idUser;

            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            //Sync
            List<SyncDetail> lsSyncDetail = new List<SyncDetail>();

            UserDAO daoUser = new UserDAO(db);
            UserPermissionDAO daoUP = new UserPermissionDAO(db);

            // These are the caller's own permissions, read before the transaction starts. Only
            // permissions in this set can be granted below, unless the caller is
            // Security.AdminUser.
            DataTable dtUP = daoUP.SelectDynamic(string.Format("IDUser='{0}'", idUser), "").Tables[0];
            DataView dvUP = dtUP.DefaultView;

            IDbConnection conn = db.GetConnection();
            IDbTransaction trans = conn.BeginTransaction();

            try
            {
                daoUser.Save(o, conn, trans);
                lsSyncDetail.Add(new SyncDetail()
                {
                    IDRow = o.Id,
                    UpdateTable = "User",
                    UpdateType = Synchronize.InsertUpdateType,
                    Record = o
                });

                // Removing everything and then reinserting means the saved permissions of o end up
                // exactly equal to the rows of grantPermission.Tables[0], which must exist.
                daoUP.DeleteDynamic(string.Format("IDUser='{0}'", o.Id), conn, trans); // Xóa tất cả cấp quyền trước
                lsSyncDetail.Add(new SyncDetail()
                {
                    WhereCondition = string.Format("IDUser='{0}'", o.Id),
                    UpdateTable = "UserPermission",
                    UpdateType = Synchronize.DeleteDynamicType
                });

                DataTable dtgrantPermission = grantPermission.Tables[0];
                foreach (DataRow dr in dtgrantPermission.Rows)
                {
                    // Example: the caller holds A and B and the request lists A and C. A is saved;
                    // for C the filter finds nothing and the caller is not AdminUser, so the
                    // exception is thrown. Commit is then never reached, so neither the user edit,
                    // the bulk delete nor A's insert is committed.
                    dvUP.RowFilter = "IDPermission='" + dr["IDPermission"] + "'";
                    if (dvUP.Count > 0 || username == Security.AdminUser) // Người đăng nhập đc phép cấp quyền này
                    {
                        UserPermission up = new UserPermission() { IDUser = o.Id, IDPermission = (Guid)dr["IDPermission"] };
                        daoUP.Save(up, conn, trans);

                        lsSyncDetail.Add(new SyncDetail()
                        {
                            IDRow = up.Id,
                            UpdateTable = "UserPermission",
                            UpdateType = Synchronize.InsertUpdateType
                        });
                    }
                    else
                    {
                        throw new Exception("Người dùng đăng nhập không có quyền cấp quyền cho người dùng này");
                    }
                }

                //Ghi Sync
                Synchronize.GetSynchronize().Save(username, lsSyncDetail, conn, trans);

                trans.Commit();
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
                // Cleared here so that the caller's id set at the start does not outlive this
                // call.
                Synchronize.IDUser = Guid.Empty;
                conn.Close();
            }
            return o;
        }

        /// <summary>
        /// Select tất cả nhóm người dùng
        /// </summary>
        [WebMethod]
        public DataSet User_SelectDepartmentAll(string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            UserDAO dao = new UserDAO(db);
            // Returns the DataSet from UserDAO.SelectDepartmentAll unchanged.
            DataSet lstUserDepartment = dao.SelectDepartmentAll();
            return lstUserDepartment;
        }

        /// <summary>
        /// Chọn User bằng username và mã nhóm
        /// </summary>
        /// <param name="groupUserName">Mã nhóm</param>
        /// <param name="userName">username</param>
        [WebMethod]
        public DataSet User_SelectCondition(string groupUserName, string userName, string name, string department, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            UserDAO dao = new UserDAO(db);
            // The four filter values are passed to UserDAO.SelectUserCondition as given; the last
            // two arguments are only the credentials.
            DataSet lstUser = dao.SelectUserCondition(groupUserName, userName, name, department);
            return lstUser;
        }

        /// <summary>
        /// Login
        /// </summary>
        [WebMethod]
        public DataSet User_Login(string username, string password)
        {
            // Returns exactly what Security.CheckLogin returns. This is the only method here that
            // does not open a database itself.
            return Security.CheckLogin(username, password);
        }

        /// <summary>
        /// Chọn quyền cho chức năng
        /// </summary>
        [WebMethod]
        public DataSet UserPermission_SelectCondition(Guid idUser, string formName, string username, string password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            Security.CheckLogin(username, password);
            UserPermissionDAO dao = new UserPermissionDAO(db);
            // Returns the permissions of idUser for one form name through
            // UserPermissionDAO.SelectCondition.
            DataSet data = dao.SelectCondition(idUser, formName);
            return data;
        }
    }
}
