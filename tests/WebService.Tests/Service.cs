using System;
using System.Data;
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
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static DataSet Permissions(params Guid[] ids)
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("Permission");
            dt.Columns.Add("IDPermission", typeof(Guid));
            foreach (Guid id in ids)
                dt.Rows.Add(id);
            return ds;
        }
    }
}
