/*
 * Annex record holding SoPL and GuiHoaDon under the id in IDHopdong.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLKhac : Entity
    {
        public Guid IDHopdong { get; set; }

        public string SoPL { get; set; }

        public string GuiHoaDon { get; set; }
    }
}
