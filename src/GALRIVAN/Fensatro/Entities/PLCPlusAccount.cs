/*
 * An Account string tied to its parent row by IDPLCPlus.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLCPlusAccount : Entity
    {
        public Guid IDPLCPlus { get; set; }

        public string Account { get; set; }
    }
}
