/*
 * Serializable sync header that ties an IDSite to an InTime timestamp.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class Sync : Entity
    {
        public Guid IDSite { get; set; }

        public DateTime InTime { get; set; }
    }
}
