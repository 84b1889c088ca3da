/*
 * Serializable lookup entity whose only own field is its name, TenTinhTrangDonHang.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class TinhTrangDonHang : Entity
    {
        public string TenTinhTrangDonHang { get; set; }
    }
}
