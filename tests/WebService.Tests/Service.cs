/*
 * Helpers for tests that call FensatroWebService in process: each test creates a service, tags its
 * records with Unique so runs don't collide, passes the Admin credentials on every call, and
 * builds permission DataSets to send.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using WebService;

namespace WebService.Tests
{
    /// <summary>
    /// The service as a client calls it, in process, against the test database.
    /// </summary>
    public static class Service
    {
        public const string Admin = "admin";
        public const string Password = "";

        public static FensatroWebService Create()
        {
            return new FensatroWebService();
        }

        public static string Unique(string prefix)
        {
            // Eight hex characters of a fresh GUID ("N" format has no dashes), so Unique("user")
            // gives "user" followed by eight characters.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// The test database user's open connections, as the server counts them (the pool's idle
        /// ones too: a leak shows once more connections leak than the pool holds idle).
        /// </summary>
        public static int Connections(FensatroWebService ws)
        {
            PrintDataSource count = new PrintDataSource { SQL = "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = 'fensatro_test'" };
            // The count comes back as the first cell of the first table's only row.
            return Convert.ToInt32(ws.Genenral_ExecuteDataSet(count, Admin, Password).Tables[0].Rows[0][0]);
        }

        public static DataSet Permissions(params Guid[] ids)
        {
            DataSet ds = new DataSet();
            // Holds one row per given id, and no rows if no ids are passed.
            DataTable dt = ds.Tables.Add("Permission");
            dt.Columns.Add("IDPermission", typeof(Guid));
            foreach (Guid id in ids)
                dt.Rows.Add(id);
            return ds;
        }
    }
}
