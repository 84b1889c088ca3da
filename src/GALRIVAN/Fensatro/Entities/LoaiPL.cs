/*
 * Annex type with a name and the LoaiDV it belongs to.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiPL : Entity
    {
        public string TenLoaiPL { get; set; }

        public Guid IDLoaiDV { get; set; }
    }
}
