/*
 * Serializable entity that adds only TenLoaiKH to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiKH : Entity
    {
        public string TenLoaiKH { get; set; }
    }
}
