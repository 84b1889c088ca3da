/*
 * Serializable entity that adds only TenChucVu to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class ChucVu : Entity
    {
        public string TenChucVu { get; set; }
    }
}
