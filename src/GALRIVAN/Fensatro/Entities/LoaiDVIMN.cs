/*
 * Serializable entity that adds only TenLoaiDVIMN to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiDVIMN : Entity
    {
        public string TenLoaiDVIMN { get; set; }
    }
}
