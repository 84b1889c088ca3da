/*
 * Reads every annex type together with the name of its LoaiDV.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class LoaiPLDAO : BaseDAO<LoaiPL>
    {
        public LoaiPLDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The annex types with their LoaiDV name.
        /// </summary>
        public DataSet SelectCondition()
        {
            // The LEFT JOIN keeps types with no matching LoaiDV, whose TenLoaiDV is then null.
            // Results are sorted by TenLoaiPL.
            return Query("SELECT p.*, d.\"TenLoaiDV\" FROM \"LoaiPL\" p LEFT JOIN \"LoaiDV\" d ON d.\"IDLoaiDV\" = p.\"IDLoaiDV\" ORDER BY p.\"TenLoaiPL\"");
        }
    }
}
