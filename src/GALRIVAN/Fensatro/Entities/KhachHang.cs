/*
 * Customer record. Its MaKH and TenKH are the fields the order, task and complaint searches match
 * on.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class KhachHang : Entity
    {
        public string MaKH { get; set; }

        public string TenKH { get; set; }

        public string TenGDQuocTe { get; set; }

        public string DiaChi { get; set; }

        public Guid IDLoaiKH { get; set; }

        public Guid IDTinh { get; set; }

        public Guid IDPhanLoaiKH1 { get; set; }

        public Guid IDPhanLoaiKH2 { get; set; }

        public int SoLuongNhanVien { get; set; }

        /// <summary>
        /// Stored as a double, so the amount is a binary floating-point value.
        /// </summary>
        public double DoanhThuNam { get; set; }
    }
}
