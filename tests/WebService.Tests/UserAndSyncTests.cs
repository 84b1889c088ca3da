/*
 * Covers users, groups and permissions, the change log, record security and the sync jobs that a
 * save queues for other sites. Rights are granted by passing Permission Ids through
 * Service.Permissions to User_Save or GroupUser_Save. They are read back through the condition and
 * dynamic selects. Saves made under a chosen username are then checked with Log_Read and
 * RecordSecurity_SelectDynamic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class UserAndSyncTests
    {
        private readonly FensatroWebService ws = Service.Create();

        /// <summary>
        /// Saves a Permission for the given form name as admin and returns it with its Id.
        /// </summary>
        private Permission NewPermission(string form)
        {
            return ws.Permission_Save(new Permission { FormName = form }, Service.Admin, Service.Password);
        }

        /// <summary>
        /// Filters the first table with a DataTable.Select expression. An empty filter returns
        /// every row.
        /// </summary>
        private DataRow[] Rows(DataSet ds, string filter)
        {
            return ds.Tables[0].Select(filter);
        }

        [Fact]
        public void AdminGrantsPermissionsThatUserPermissionSelectConditionLists()
        {
            string form = Service.Unique("frm");
            // Two permissions share one form and a third belongs to another, so the form filter
            // must leave the third out.
            Permission p1 = NewPermission(form), p2 = NewPermission(form), other = NewPermission(Service.Unique("frm"));
            User u = ws.User_Save(new User { Username = Service.Unique("u") }, Service.Permissions(p1.Id, p2.Id, other.Id), Service.Admin, Service.Password);

            DataTable dt = ws.UserPermission_SelectCondition(u.Id, form, Service.Admin, Service.Password).Tables[0];
            // Both sides are sorted because row order is not part of the check.
            Assert.Equal(new[] { p1.Id, p2.Id }.OrderBy(g => g), dt.Rows.Cast<DataRow>().Select(r => (Guid)r["IDPermission"]).OrderBy(g => g));
        }

        [Fact]
        public void UserGrantingPermissionHeLacksThrowsAndSavesNothing()
        {
            Permission held = NewPermission("frmA"), lacked = NewPermission("frmA");
            string editor = Service.Unique("editor");
            // The editor holds only held, so granting lacked as well must be refused.
            ws.User_Save(new User { Username = editor }, Service.Permissions(held.Id), Service.Admin, Service.Password);

            User other = ws.User_Save(new User { Username = Service.Unique("other") }, Service.Permissions(), Service.Admin, Service.Password);

            string name = Service.Unique("target");
            int connections = Service.Connections(ws);
            // After five refused saves as editor, the open connection count must be unchanged and
            // no user with that name may exist.
            for (int i = 0; i < 5; i++)
                Assert.ThrowsAny<Exception>(() => ws.User_Save(new User { Username = name }, Service.Permissions(held.Id, lacked.Id), editor, Service.Password));
            Assert.Equal(connections, Service.Connections(ws));
            Assert.Empty(ws.User_SelectDynamic("Username='" + name + "'", "", Service.Admin, Service.Password).Tables[0].Rows);
            // A save made as other, who was granted nothing, still succeeds. The log names other
            // in IDNguoiUpdate.
            ChucVu cv = ws.ChucVu_Save(new ChucVu { TenChucVu = "Thủ quỹ" }, other.Username, Service.Password);
            Assert.Equal(other.Id, (Guid)ws.Log_Read("ChucVu", cv.Id, Service.Admin, Service.Password).Tables[0].Rows[0]["IDNguoiUpdate"]);

            // Granting only held is allowed, and the new user ends up with that one permission.
            User ok = ws.User_Save(new User { Username = name }, Service.Permissions(held.Id), editor, Service.Password);
            Assert.Single(ws.UserPermission_SelectCondition(ok.Id, "", Service.Admin, Service.Password).Tables[0].Rows);
        }

        [Fact]
        public void GroupUserSaveReplacesItsPermissions()
        {
            Permission p1 = NewPermission("frmG"), p2 = NewPermission("frmG");
            string editor = ws.User_Save(new User { Username = Service.Unique("editor") }, Service.Permissions(), Service.Admin, Service.Password).Username;
            // Saving the group again with only p2 removes p1 rather than adding to the set.
            GroupUser g = ws.GroupUser_Save(new GroupUser { GroupUserName = Service.Unique("G") }, Service.Permissions(p1.Id, p2.Id), editor, Service.Password);
            g = ws.GroupUser_Save(g, Service.Permissions(p2.Id), editor, Service.Password);

            DataTable dt = ws.GroupUserPermission_SelectDynamic(string.Format("IDGroupUser='{0}'", g.Id), "", Service.Admin, Service.Password).Tables[0];
            DataRow row = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(p2.Id, (Guid)row["IDPermission"]);
            // The queued and logged detail names the permission row.
            Assert.Single(ws.Log_Read("GroupUserPermission", (Guid)row["IDGroupUserPermission"], Service.Admin, Service.Password).Tables[0].Rows);
        }

        [Fact]
        public void UserSelectConditionAndDepartments()
        {
            string group = Service.Unique("Nhóm "), dept = Service.Unique("Phòng ");
            GroupUser g = ws.GroupUser_Save(new GroupUser { GroupUserName = group }, Service.Permissions(), Service.Admin, Service.Password);
            User a = ws.User_Save(new User { Username = Service.Unique("a"), Name = "Trần Văn Bình", Department = dept, IDGroupUser = g.Id }, Service.Permissions(), Service.Admin, Service.Password);
            ws.User_Save(new User { Username = Service.Unique("b"), Name = "Lê Thị Cúc", Department = dept, IDGroupUser = g.Id }, Service.Permissions(), Service.Admin, Service.Password);

            // Substring(5) drops the five-character "Nhóm " prefix, so the group filter gets only
            // the rest of the name. The single row shows that the group and name filters match
            // parts of the text.
            DataTable dt = ws.User_SelectCondition(group.Substring(5), "", "Văn Bình", "", Service.Admin, Service.Password).Tables[0];
            DataRow row = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(a.Id, (Guid)row["IDUser"]);
            Assert.Equal(group, row["GroupUserName"]);
            // Empty strings leave the other filters off, so the department filter alone matches
            // both users.
            Assert.Equal(2, ws.User_SelectCondition("", "", "", dept, Service.Admin, Service.Password).Tables[0].Rows.Count);

            // The department shared by two users is listed once.
            DataRow[] depts = ws.User_SelectDepartmentAll(Service.Admin, Service.Password).Tables[0].Select("Department='" + dept + "'");
            Assert.Single(depts);
        }

        [Fact]
        public void SaveQueuesOneSyncPerBranchWithDetailsInOrder()
        {
            Site b1 = ws.Site_Save(new Site { TenSite = "Chi nhánh 1", WebSevice = "http://b1/ws.asmx" }, Service.Admin, Service.Password);
            Site b2 = ws.Site_Save(new Site { TenSite = "Chi nhánh 2", WebSevice = "http://b2/ws.asmx" }, Service.Admin, Service.Password);
            // The third site's WebSevice is a loopback URL, and the check after the loop shows
            // that no sync is queued for it.
            Site self = ws.Site_Save(new Site { TenSite = "Tự thân", WebSevice = "http://127.0.0.1:8080/FensatroWebService.asmx" }, Service.Admin, Service.Password);
            // Cleared here and again in finally, so no Synchronize.Instance value carries into or
            // out of this test.
            Synchronize.Instance = null;
            try
            {
                // One customer with two contacts must queue, for each branch, one Sync with three
                // details.
                KhachHang kh = ws.KhachHang_Save(new KhachHang(), new List<NguoiLienHe> { new NguoiLienHe(), new NguoiLienHe() }, new List<Guid>(), Service.Admin, Service.Password);

                foreach (Site branch in new[] { b1, b2 })
                {
                    DataRow sync = Assert.Single(Rows(ws.Sync_SelectAll(Service.Admin, Service.Password), string.Format("IDSite='{0}'", branch.Id)));
                    DataTable details = ws.SyncDetail_SelectDynamic(string.Format("IDSync='{0}'", sync["IDSync"]), "InOrder", Service.Admin, Service.Password).Tables[0];
                    Assert.Equal(new[] { "KhachHang", "NguoiLienHe", "NguoiLienHe" }, details.Rows.Cast<DataRow>().Select(r => r["UpdateTable"]));
                    // InOrder numbers the details from 0 in save order, with the parent first, so
                    // the first detail's IDRow is the customer's Id.
                    Assert.Equal(new[] { 0, 1, 2 }, details.Rows.Cast<DataRow>().Select(r => (int)r["InOrder"]));
                    Assert.Equal(kh.Id, (Guid)details.Rows[0]["IDRow"]);
                }
                Assert.Empty(Rows(ws.Sync_SelectAll(Service.Admin, Service.Password), string.Format("IDSite='{0}'", self.Id)));
            }
            finally
            {
                // The sites are deleted even when an assertion fails.
                foreach (Site s in new[] { b1, b2, self })
                    ws.Site_Delete(s.Id, Service.Admin, Service.Password);
                Synchronize.Instance = null;
            }
        }

        [Fact]
        public void SaveWritesLogAndRecordSecurityKeptForTheFirstGroup()
        {
            GroupUser ga = ws.GroupUser_Save(new GroupUser { GroupUserName = "A" }, Service.Permissions(), Service.Admin, Service.Password);
            GroupUser gb = ws.GroupUser_Save(new GroupUser { GroupUserName = "B" }, Service.Permissions(), Service.Admin, Service.Password);
            string ua = Service.Unique("ua"), ub = Service.Unique("ub");
            ws.User_Save(new User { Username = ua, IDGroupUser = ga.Id }, Service.Permissions(), Service.Admin, Service.Password);
            ws.User_Save(new User { Username = ub, IDGroupUser = gb.Id }, Service.Permissions(), Service.Admin, Service.Password);

            // Saved by ua from group A at level 1. One log row must name ua, and one
            // RecordSecurity row must link the record to A with that level.
            ChucVu cv = ws.ChucVu_Save(new ChucVu { TenChucVu = "Kế toán", RecordSecurityLevel = 1 }, ua, Service.Password);
            DataRow log = Assert.Single(ws.Log_Read("ChucVu", cv.Id, Service.Admin, Service.Password).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(ua, log["Username"]);
            string filter = string.Format("RSIDRow='{0}' AND RSTable='ChucVu'", cv.Id);
            DataRow rs = Assert.Single(Rows(ws.RecordSecurity_SelectDynamic(filter, "", Service.Admin, Service.Password), ""));
            Assert.Equal(ga.Id, (Guid)rs["RSIDGroupUser"]);
            Assert.Equal(1, (int)rs["RSSecurityLevel"]);

            cv.RecordSecurityLevel = 0;
            // A later save by ub from group B sets the level to 0 but keeps group A. It adds a
            // second log row rather than replacing the first.
            ws.ChucVu_Save(cv, ub, Service.Password);
            rs = Assert.Single(Rows(ws.RecordSecurity_SelectDynamic(filter, "", Service.Admin, Service.Password), ""));
            Assert.Equal(ga.Id, (Guid)rs["RSIDGroupUser"]);
            Assert.Equal(0, (int)rs["RSSecurityLevel"]);
            Assert.Equal(2, ws.Log_Read("ChucVu", cv.Id, Service.Admin, Service.Password).Tables[0].Rows.Count);
        }

        [Fact]
        public void LogWriteThenLogRead()
        {
            Guid id = Guid.NewGuid(), by = Guid.NewGuid();
            // The third argument is the updater Id as a string, and Log_Read returns it as a Guid.
            // Username comes from the credentials of the call, not from that Id.
            ws.Log_Write("HopDong", id, by.ToString(), Service.Admin, Service.Password);
            DataRow log = Assert.Single(ws.Log_Read("HopDong", id, Service.Admin, Service.Password).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(by, (Guid)log["IDNguoiUpdate"]);
            Assert.Equal(Service.Admin, log["Username"]);
        }
    }
}
