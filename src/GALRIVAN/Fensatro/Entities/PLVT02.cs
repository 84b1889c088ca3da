/*
 * Serializable annex row; one contract can hold several, saved and deleted as arrays by
 * PLVT02_Save.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLVT02 : Entity
    {
        public Guid IDHopDong { get; set; }

        public string MoTa { get; set; }

        public string SoPL { get; set; }
    }
}
