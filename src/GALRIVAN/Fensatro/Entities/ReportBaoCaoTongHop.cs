/*
 * Serializable result row of Report_BaoCaoTongHop: one TenLoaiDV with four integer counts, which
 * the report test checks against records dated inside and outside the span.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class ReportBaoCaoTongHop : Entity
    {
        public string TenLoaiDV { get; set; }

        public int SoLuongHopDongKy { get; set; }

        public int SoLuongHopDongThanhLy { get; set; }

        public int SoLuongKhieuNai { get; set; }

        public int SoLuongDonHang { get; set; }
    }
}
