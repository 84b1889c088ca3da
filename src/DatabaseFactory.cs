/*
 * Gives every caller a new SqlServerDatabase, seen only through the IDatabase interface.
 */
using GALRIVAN.Databases;
using GALRIVAN.Interface;

namespace WebService
{
    public class DatabaseFactory
    {
        public static IDatabase GetDatabase()
        {
            return new SqlServerDatabase();
        }
    }
}
