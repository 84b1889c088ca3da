/*
 * Adds TenLoaiDV and TablePhuLuc to Entity. Several DAOs join TenLoaiDV into their results.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiDV : Entity
    {
        public string TenLoaiDV { get; set; }

        public string TablePhuLuc { get; set; }
    }
}
