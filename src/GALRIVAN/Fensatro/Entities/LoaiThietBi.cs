/*
 * Serializable entity that adds only TenLoaiThietBi to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiThietBi : Entity
    {
        public string TenLoaiThietBi { get; set; }
    }
}
