using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLMMSI : Entity
    {
        public Guid IDHopDong { get; set; }

        public string MoTa { get; set; }

        public string SoPL { get; set; }

        public string TenTau { get; set; }

        public string MMSI { get; set; }
    }
}
