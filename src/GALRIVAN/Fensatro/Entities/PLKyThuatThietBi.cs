/*
 * Serializable entity linked to a contract by IDHopDong; PLKyThuat_Save stores these as the
 * contract's child rows.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLKyThuatThietBi : Entity
    {
        public Guid IDHopDong { get; set; }

        public Guid IDThietBi { get; set; }

        public DateTime NgayHetHan { get; set; }

        public string GuiHoaDon { get; set; }
    }
}
