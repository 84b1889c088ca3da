/*
 * Serializable rule tying a user group to one row of one table through RSIDGroupUser, RSIDRow and
 * RSTable, with an integer level.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class RecordSecurity : Entity
    {
        public Guid RSIDGroupUser { get; set; }

        public Guid RSIDRow { get; set; }

        public string RSTable { get; set; }

        public int RSSecurityLevel { get; set; }
    }
}
