/*
 * Serializable entity that adds only TenChucDanh to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class ChucDanh : Entity
    {
        public string TenChucDanh { get; set; }
    }
}
