/*
 * Queues every data change for replication to other sites, and also logs the change and stores its
 * record security level. The constructor reads the IsHead and Webservice app keys and loads the
 * sites on the opposite side: a non-head node loads head sites, and a head node loads non-head
 * sites. It skips the site whose service address equals this node's own. The Save, Delete and
 * DeleteDynamic wrappers build a SyncDetail and pass it through the shared instance to the list
 * Save. That method writes everything with the caller's connection and transaction, so the sync,
 * log and security rows all belong to that transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;
using GALRIVAN.Commons;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Databases;

namespace WebService
{
    public class Synchronize
    {
        public const int InsertUpdateType = 1;
        public const int DeleteType = 2;
        public const int DeleteDynamicType = 3;
        private bool isHead = true;
        private string webservice = "";
        /// <summary>
        /// Filled once in the constructor. The shared instance therefore keeps the site list as it
        /// was at its first creation.
        /// </summary>
        private List<Site> lsSites;

        public static Synchronize Instance;
        /// <summary>
        /// When set, this id is used as the acting user and no username lookup happens. The group
        /// id then stays empty.
        /// </summary>
        public static Guid IDUser = Guid.Empty;

        public static Synchronize GetSynchronize()
        {
            // Lazily created on first use.
            if (Instance == null)
                Instance = new Synchronize();
            return Instance;
        }

        public Synchronize()
        {
            isHead = Common.GetAppKey("IsHead") == "true";
            webservice = Common.GetAppKey("Webservice");
            IDatabase db = DatabaseFactory.GetDatabase();
            SiteDAO siteDAO = new SiteDAO(db);
            DataSet ds = null;
            if (!isHead)
            {
                ds = siteDAO.SelectDynamic("IsHead=1", "");
            }
            else {
                ds = siteDAO.SelectDynamic("IsHead=0", "");
            }
            lsSites = new List<Site>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Concatenating with "" turns a DBNull address into an empty string before the
                // exact comparison.
                if (dr["Websevice"] + "" != webservice)
                {
                    lsSites.Add(new Site()
                        {
                            Id = (Guid)dr["IDSite"],
                            TenSite = dr["TenSite"] + "",
                            WebSevice = dr["Websevice"] + ""
                        }
                    );
                }
            }
        }

        public void Save(string username, Entity o, string table, IDbConnection con, IDbTransaction ts)
        {
            // Work goes through the shared instance and its site list, not through this object's
            // own list.
            Synchronize s = Synchronize.GetSynchronize();
            SyncDetail sd = new SyncDetail();
            sd.IDRow = o.IDRecord;
            sd.UpdateTable = table;
            sd.UpdateType = InsertUpdateType;
            sd.Record = o;
            // The Record is kept so that the list Save can set its security level.
            s.Save(username, sd, con, ts);
        }

        /// <summary>
        /// No Record is attached, so this change gets neither a log row nor a security update.
        /// </summary>
        public void Delete(string username, Guid rowid, string table, IDbConnection con, IDbTransaction ts)
        {
            Synchronize s = Synchronize.GetSynchronize();
            SyncDetail sd = new SyncDetail();
            sd.IDRow = rowid;
            sd.UpdateTable = table;
            sd.UpdateType = DeleteType;
            s.Save(username, sd, con, ts);
        }

        public void DeleteDynamic(string username, string whereCondition, string table, IDbConnection con, IDbTransaction ts)
        {
            Synchronize s = Synchronize.GetSynchronize();
            SyncDetail sd = new SyncDetail();
            sd.WhereCondition = whereCondition;
            sd.UpdateTable = table;
            // Queued as a delete by condition, as every other delete by condition is.
            sd.UpdateType = DeleteDynamicType;
            s.Save(username, sd, con, ts);
        }

        public void Save(string username, Entity o, string table, int updatetype, IDbConnection con, IDbTransaction ts)
        {
            Synchronize s = Synchronize.GetSynchronize();
            SyncDetail sd = new SyncDetail();
            sd.IDRow = o.IDRecord;
            sd.UpdateTable = table;
            // A log row and a security update follow only when the caller passes InsertUpdateType.
            sd.UpdateType = updatetype;
            sd.Record = o;
            s.Save(username, sd, con, ts);
        }

        public void Save(string username, SyncDetail syncDetail, IDbConnection con, IDbTransaction ts)
        {
            List<SyncDetail> ls = new List<SyncDetail>();
            ls.Add(syncDetail);
            Save(username, ls, con, ts);
        }

        /// <summary>
        /// Each site gets one Sync row, and the details under it are numbered from 0. For example,
        /// two sites and three details give two Sync rows and six detail rows, numbered 0, 1 and 2
        /// under each. With no sites, nothing is queued, but logging and security still run.
        /// </summary>
        public void Save(string username, List<SyncDetail> lsSyncDetail, IDbConnection con, IDbTransaction ts)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            SyncDAO syncDAO = new SyncDAO(db);
            SyncDetailDAO syncDetailDAO = new SyncDetailDAO(db);
            foreach (Site site in lsSites)
            {
                Sync sync = new Sync()
                {
                    IDSite = site.Id,
                    InTime = DateTime.Now
                };
                syncDAO.Save(sync, con, ts);
                int order = 0;
                foreach (SyncDetail sd in lsSyncDetail)
                {
                    // The same SyncDetail objects are reused for each site. IDSync and InOrder are
                    // overwritten on every pass, so once this returns they hold the last site's
                    // values; the empty Id makes each pass insert the site's own copy.
                    sd.Id = Guid.Empty;
                    sd.IDSync = sync.Id;
                    sd.InOrder = order;
                    if (sd.WhereCondition == null)
                        sd.WhereCondition = "";
                    syncDetailDAO.Save(sd, con, ts);
                    order++;
                }
            }

            #region Ghi log và cập nhật quyền
            Guid iduser = IDUser;
            Guid idGroupUser = Guid.Empty;
            // The username lookup reads through con and ts, so it sees rows written earlier in the
            // same transaction.
            if (iduser == Guid.Empty)
            {
                UserDAO userDAO = new UserDAO(db);
                DataSet userDS = userDAO.SelectDynamic(string.Format("Username='{0}'", (username ?? "").Replace("'", "''")), "", con, ts);
                if (userDS.Tables[0].Rows.Count > 0)
                {
                    iduser = Common.ParseGuid(userDS.Tables[0].Rows[0]["IDUser"]);
                    idGroupUser = Common.ParseGuid(userDS.Tables[0].Rows[0]["IDGroupUser"]);

                }
            }
            // An unresolved user means no log rows. Logging happens once per insert or update
            // detail, not once per site.
            if (iduser != Guid.Empty)
            {
                foreach (SyncDetail sd in lsSyncDetail)
                {
                    if (sd.UpdateType == InsertUpdateType)
                        WriteLog(iduser, username, sd.UpdateTable, sd.IDRow, con, ts);
                }
            }
            if (lsSyncDetail.Count > 0)
            {
                // Only the first detail's type decides this step, and only the first detail with a
                // Record is updated. For example, a list of inserts A and B updates only A's
                // security.
                if (lsSyncDetail[0].UpdateType == InsertUpdateType)
                {
                    for (int i = 0; i < lsSyncDetail.Count; i++)
                    {
                        if (lsSyncDetail[i].Record != null)
                        {
                            UpdateSecurityLevel(idGroupUser, lsSyncDetail[i].Record, con, ts);
                            break;
                        }
                    }
                }
            }
            #endregion
        }

        private void WriteLog(Guid iduser, string username, string tableName, Guid idRow, IDbConnection con, IDbTransaction ts)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            LogDAO logDAO = new LogDAO(db);
            Log log = new Log()
            {
                IDNguoiUpdate = iduser,
                IDRow = idRow,
                Table = tableName,
                NgayUpdate = DateTime.Now,
                Username = username
            };
            logDAO.Save(log, con, ts);
        }

        /// <summary>
        /// This method finds the security row by the record's id and table. An existing row only
        /// gets its level changed and keeps its group. A new row takes idGroupUser, which is empty
        /// when IDUser was preset, and CheckSecurity lets everyone see rows with an empty group.
        /// </summary>
        private void UpdateSecurityLevel(Guid idGroupUser, IEntity o, IDbConnection con, IDbTransaction ts)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            RecordSecurityDAO securityDAO = new RecordSecurityDAO(db);
            DataTable dt = securityDAO.SelectDynamic(string.Format("RSIDRow='{0}' AND RSTable='{1}'", o.IDRecord, o.DataTable), "", con, ts).Tables[0];
            RecordSecurity rs;
            if (dt.Rows.Count > 0)
            {
                rs = MappingLocalEntityDataRow.ToEntityRecordSecurity(dt.Rows[0]);
                rs.RSSecurityLevel = o.RecordSecurityLevel;
                securityDAO.Save(rs, con, ts);
            }
            else {
                rs = new RecordSecurity()
                {
                    RSIDGroupUser = idGroupUser,
                    RSIDRow = o.IDRecord,
                    RSTable = o.DataTable,
                    RSSecurityLevel = o.RecordSecurityLevel
                };
                securityDAO.Save(rs, con, ts);
            }
        }
    }
}
