/*
 * Serializable entity that adds only TenLoaiDVCPlus to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiDVCPlus : Entity
    {
        public string TenLoaiDVCPlus { get; set; }
    }
}
