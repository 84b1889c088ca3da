/*
 * Serializable annex that PLMMSI_Save stores for one contract, linked by IDHopDong. Its EPIRB rows
 * point back to it through IDPLMMSI, and the remaining fields are stored as given.
 */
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

        /// <summary>
        /// Kept as text; the customer search in the tests matches the whole value.
        /// </summary>
        public string MMSI { get; set; }

        public DateTime NgayCapMa { get; set; }

        public Guid IDLoaiPhuongTien { get; set; }

        public Guid IDMucDich { get; set; }

        public double TongDungTich { get; set; }

        public Guid IDCoQuanDangKiem { get; set; }

        public Guid IDCoQuanDangKy { get; set; }

        public string PhuongTienCuuSinh { get; set; }
    }
}
