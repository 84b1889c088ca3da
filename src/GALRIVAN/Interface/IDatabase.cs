using System.Data;

namespace GALRIVAN.Interface
{
    public interface IDatabase
    {
        /// <summary>
        /// Returns an open connection; the caller closes it.
        /// </summary>
        IDbConnection GetConnection();

        IDbDataAdapter CreateDataAdapter();
    }
}
