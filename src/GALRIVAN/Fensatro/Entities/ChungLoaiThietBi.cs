/*
 * Serializable entity that adds only TenChungLoaiThietBi to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class ChungLoaiThietBi : Entity
    {
        public string TenChungLoaiThietBi { get; set; }
    }
}
