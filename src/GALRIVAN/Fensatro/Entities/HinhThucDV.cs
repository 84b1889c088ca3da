/*
 * Serializable entity that adds only TenHinhThucDV to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class HinhThucDV : Entity
    {
        public string TenHinhThucDV { get; set; }
    }
}
