/*
 * Serializable entity that adds only TenLoaiEPIRB to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class LoaiEPIRB : Entity
    {
        public string TenLoaiEPIRB { get; set; }
    }
}
