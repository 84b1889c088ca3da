/*
 * Serializable entity that adds only TenNhaSXEPIRB to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class NhaSXEPIRB : Entity
    {
        public string TenNhaSXEPIRB { get; set; }
    }
}
