/*
 * Serializable entity that adds only TenLoaiPhuongTien to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiPhuongTien : Entity
    {
        public string TenLoaiPhuongTien { get; set; }
    }
}
