using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLIMN : Entity
    {
        public Guid IDHopDong { get; set; }

        public string SoPL { get; set; }
    }
}
