/*
 * Serializable link between a LoaiDV and a TienTe, held by their IDs.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class TienDichVu : Entity
    {
        public Guid IDLoaiDV { get; set; }

        public Guid IDTienTe { get; set; }
    }
}
