using System;

namespace GALRIVAN.Interface
{
    public interface IEntity
    {
        Guid IDRecord { get; }

        /// <summary>
        /// Name of the table that holds the record.
        /// </summary>
        string DataTable { get; }

        int RecordSecurityLevel { get; set; }
    }
}
