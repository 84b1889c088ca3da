/*
 * Serializable entity that adds only TenISP to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class ISP : Entity
    {
        public string TenISP { get; set; }
    }
}
