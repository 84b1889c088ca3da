/*
 * Holds one IMN string under the parent given by IDPLInmarsat.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLInmarsatIMN : Entity
    {
        public Guid IDPLInmarsat { get; set; }

        public string IMN { get; set; }
    }
}
