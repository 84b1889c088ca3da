/*
 * Checks the standard per-table web methods: Save, Get, SelectAll, SelectDynamic, Delete and
 * lookup by name. It also covers user login and the open connection count after failed saves.
 * Tests create their own rows with unique names, so they do not clash with rows already in the
 * database. The last test uses reflection to confirm that XmlSerializer can handle every type that
 * appears in a WebMethod signature.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web.Services;
using System.Xml.Serialization;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class StandardMethodTests
    {
        private readonly FensatroWebService ws = Service.Create();

        [Fact]
        public void CatalogueSaveGetSelectAndDelete()
        {
            // The backslash and accented letters check that such characters survive a save and are
            // matched by the literal condition passed to SelectDynamic below.
            string name = Service.Unique(@"Kho\Bãi ");
            ChucVu cv = ws.ChucVu_Save(new ChucVu { TenChucVu = name }, Service.Admin, Service.Password);
            // A save of an entity with an empty Id inserts it and returns it with its new Id.
            // Saving the same object again below updates that row.
            Assert.NotEqual(Guid.Empty, cv.Id);

            cv.TenChucVu = name + " sửa";
            ws.ChucVu_Save(cv, Service.Admin, Service.Password);
            Assert.Equal(name + " sửa", ws.ChucVu_Get(cv.Id, Service.Admin, Service.Password).TenChucVu);
            Assert.Single(ws.ChucVu_SelectAll(Service.Admin, Service.Password).Tables[0].Select("IDChucVu='" + cv.Id + "'"));
            // SelectDynamic takes a raw WHERE condition and an ORDER BY column, so the quoted name
            // must match the stored text exactly.
            DataTable dt = ws.ChucVu_SelectDynamic("TenChucVu='" + name + " sửa'", "TenChucVu", Service.Admin, Service.Password).Tables[0];
            Assert.Equal(cv.Id, (Guid)Assert.Single(dt.Rows.Cast<DataRow>())["IDChucVu"]);

            ws.ChucVu_Delete(cv.Id, Service.Admin, Service.Password);
            // Get gives null, not an exception, for an Id that no longer exists.
            Assert.Null(ws.ChucVu_Get(cv.Id, Service.Admin, Service.Password));
        }

        [Fact]
        public void FailedSaveReleasesItsConnection()
        {
            // Each save with a 300-character name must throw. Comparing the open connection count
            // before and after five such failures shows that each failed save gives its connection
            // back.
            int before = Service.Connections(ws);
            for (int i = 0; i < 5; i++)
                Assert.ThrowsAny<Exception>(() => ws.ChucVu_Save(new ChucVu { TenChucVu = new string('x', 300) }, Service.Admin, Service.Password));
            Assert.Equal(before, Service.Connections(ws));
        }

        [Fact]
        public void RecordWithReferenceAndDateRoundTrips()
        {
            Site site = ws.Site_Save(new Site { TenSite = Service.Unique("Site ") }, Service.Admin, Service.Password);
            // Both Sync_Get and the DataRow from Sync_SelectDynamic must return this exact
            // DateTime. The reference to the site must also come back unchanged.
            DateTime at = new DateTime(2026, 3, 4, 5, 6, 7);
            Sync sync = ws.Sync_Save(new Sync { IDSite = site.Id, InTime = at }, Service.Admin, Service.Password);

            Sync read = ws.Sync_Get(sync.Id, Service.Admin, Service.Password);
            Assert.Equal(site.Id, read.IDSite);
            Assert.Equal(at, read.InTime);
            DataRow row = ws.Sync_SelectDynamic(string.Format("IDSite='{0}'", site.Id), "", Service.Admin, Service.Password).Tables[0].Rows[0];
            Assert.Equal(at, row["InTime"]);

            ws.Sync_Delete(sync.Id, Service.Admin, Service.Password);
            ws.Site_Delete(site.Id, Service.Admin, Service.Password);
            Assert.Null(ws.Sync_Get(sync.Id, Service.Admin, Service.Password));
        }

        [Fact]
        public void LookupByName()
        {
            string name = Service.Unique("Đồng ");
            TienTe tt = ws.TienTe_Save(new TienTe { TenTienTe = name }, Service.Admin, Service.Password);
            Assert.Equal(tt.Id, ws.TienTe_GetFromTenTienTe(name, Service.Admin, Service.Password).Id);
            // A name that matches no row gives null rather than a partial match.
            Assert.Null(ws.TienTe_GetFromTenTienTe(name + "x", Service.Admin, Service.Password));
        }

        [Fact]
        public void SavedUserLogsInAndWrongPasswordGivesNoRow()
        {
            string username = Service.Unique("user");
            // Service.Permissions() with no arguments passes no permission Ids. User_Login takes
            // no admin credentials and returns the user's row only when the password matches.
            User u = ws.User_Save(new User { Username = username, Password = "secret" }, Service.Permissions(), Service.Admin, Service.Password);
            DataTable dt = ws.User_Login(username, "secret").Tables[0];
            Assert.Equal(u.Id, (Guid)Assert.Single(dt.Rows.Cast<DataRow>())["IDUser"]);
            Assert.Empty(ws.User_Login(username, "wrong").Tables[0].Rows);
        }

        [Fact]
        public void EveryWebMethodTypeSerialises()
        {
            // Collects every parameter and return type of the methods marked WebMethod, leaving
            // out void. The XmlSerializer constructor throws for a type it cannot map, so the real
            // check is that no constructor call throws.
            IEnumerable<Type> types = typeof(FensatroWebService).GetMethods()
                .Where(m => m.GetCustomAttribute<WebMethodAttribute>() != null)
                .SelectMany(m => m.GetParameters().Select(p => p.ParameterType).Concat(new[] { m.ReturnType }))
                .Where(t => t != typeof(void))
                .Distinct();
            foreach (Type t in types)
                Assert.NotNull(new XmlSerializer(t));
        }
    }
}
