/*
 * Task record read by CongViecDAO, which filters on the doer and creator ids and sorts by NgayLap.
 * Any Guid id left unset holds Guid.Empty.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class CongViec : Entity
    {
        public Guid IDCongViecMe { get; set; }

        public Guid IDKhachHang { get; set; }

        public Guid IDLoaiDV { get; set; }

        public Guid IDTinhTrangCV { get; set; }

        /// <summary>
        /// Stored as text and matched by the MucUuTien filter.
        /// </summary>
        public string MucUuTien { get; set; }

        public Guid IDNguoiThucHien { get; set; }

        public Guid IDNguoiLap { get; set; }

        public DateTime NgayLap { get; set; }
    }
}
