/*
 * Serializable entity that adds only TenMucDich to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class MucDich : Entity
    {
        public string TenMucDich { get; set; }
    }
}
