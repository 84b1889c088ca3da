/*
 * Record that ties IDKhachHang and IDLoaiDV to SoHD, NgayKy, NgayThanhLy and TenDonViKy.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class HopDong : Entity
    {
        public Guid IDLoaiDV { get; set; }

        public Guid IDKhachHang { get; set; }

        public string SoHD { get; set; }

        public DateTime NgayKy { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime NgayThanhLy { get; set; }

        public string TenDonViKy { get; set; }
    }
}
