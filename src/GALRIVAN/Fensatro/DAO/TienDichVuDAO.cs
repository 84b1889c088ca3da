/*
 * Lists every service fee together with the names of its LoaiDV and TienTe.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class TienDichVuDAO : BaseDAO<TienDichVu>
    {
        public TienDichVuDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The service fees with their LoaiDV and TienTe names.
        /// </summary>
        public DataSet SelectCondition()
        {
            // Both joins are LEFT, so a fee that is missing either reference is kept with a null
            // name. Rows are sorted by TenLoaiDV.
            return Query("SELECT t.*, d.\"TenLoaiDV\", tt.\"TenTienTe\" FROM \"TienDichVu\" t LEFT JOIN \"LoaiDV\" d ON d.\"IDLoaiDV\" = t.\"IDLoaiDV\""
                + " LEFT JOIN \"TienTe\" tt ON tt.\"IDTienTe\" = t.\"IDTienTe\" ORDER BY d.\"TenLoaiDV\"");
        }
    }
}
