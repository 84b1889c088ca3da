/*
 * Serializable entity that adds only TenLoaiCV to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiCV : Entity
    {
        public string TenLoaiCV { get; set; }
    }
}
