/*
 * Order record. DonHangDAO searches on SoDonHang, and it filters and sorts on NgayTiepNhan.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class DonHang : Entity
    {
        public string SoDonHang { get; set; }

        public Guid IDKhachHang { get; set; }

        public Guid IDLoaiDV { get; set; }

        public Guid IDNguoiXuLy { get; set; }

        public DateTime NgayTiepNhan { get; set; }
    }
}
