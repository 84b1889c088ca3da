/*
 * Serializable entity that adds only TenCoQuan to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class CoQuan : Entity
    {
        public string TenCoQuan { get; set; }
    }
}
