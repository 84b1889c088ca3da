/*
 * Serializable entity that adds only TenLoaiTau to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiTau : Entity
    {
        public string TenLoaiTau { get; set; }
    }
}
