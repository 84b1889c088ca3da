/*
 * Serializable entity that adds only TenLoaiLienHe to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiLienHe : Entity
    {
        public string TenLoaiLienHe { get; set; }
    }
}
