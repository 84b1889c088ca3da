/*
 * Serializable entity that adds only TenMauSac to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class MauSac : Entity
    {
        public string TenMauSac { get; set; }
    }
}
