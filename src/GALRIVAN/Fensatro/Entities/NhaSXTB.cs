/*
 * Serializable entity that adds only TenNhaSXTB to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class NhaSXTB : Entity
    {
        public string TenNhaSXTB { get; set; }
    }
}
