using System.Configuration;
using System.Data;
using System.Data.Common;
using GALRIVAN.Interface;

namespace GALRIVAN.Databases
{
    /// <summary>
    /// Opens connections through the ADO.NET provider named by the "Fensatro" connection string
    /// of the configuration file (System.Data.SqlClient on SQL Server, MySqlConnector on MariaDB).
    /// </summary>
    public class SqlServerDatabase : IDatabase
    {
        private static ConnectionStringSettings Settings
        {
            get { return ConfigurationManager.ConnectionStrings["Fensatro"]; }
        }

        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(Settings.ProviderName); }
        }

        public IDbConnection GetConnection()
        {
            DbConnection con = Factory.CreateConnection();
            con.ConnectionString = Settings.ConnectionString;
            con.Open();
            return con;
        }

        public IDbDataAdapter CreateDataAdapter()
        {
            return Factory.CreateDataAdapter();
        }
    }
}
