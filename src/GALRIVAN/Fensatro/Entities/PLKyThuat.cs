/*
 * Serializable entity that adds only IDHopDong to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLKyThuat : Entity
    {
        public Guid IDHopDong { get; set; }
    }
}
