/*
 * Serializable child row of PLVTDHangHai, linked by IDPLVTDHangHai and removed along with it.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLVTDHangHaiThueBao : Entity
    {
        public Guid IDPLVTDHangHai { get; set; }

        public string SoThueBao { get; set; }
    }
}
