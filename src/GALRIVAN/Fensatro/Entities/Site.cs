/*
 * Serializable site with a name, a WebSevice address string and an IsHead flag.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class Site : Entity
    {
        public string TenSite { get; set; }

        public string WebSevice { get; set; }

        public bool IsHead { get; set; }
    }
}
