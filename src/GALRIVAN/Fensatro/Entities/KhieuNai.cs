/*
 * Complaint record. KhieuNaiDAO filters and sorts on NgayTiepNhan and joins in the status and
 * receiver.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class KhieuNai : Entity
    {
        public Guid IDKhachHang { get; set; }

        public Guid IDLoaiDV { get; set; }

        public Guid IDTinhTrangKhieuNai { get; set; }

        public Guid IDNguoiTiepNhan { get; set; }

        public DateTime NgayTiepNhan { get; set; }
    }
}
