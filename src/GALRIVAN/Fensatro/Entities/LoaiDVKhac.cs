/*
 * Serializable entity that adds only TenLoaiDVKhac to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiDVKhac : Entity
    {
        public string TenLoaiDVKhac { get; set; }
    }
}
