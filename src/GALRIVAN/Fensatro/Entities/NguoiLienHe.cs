/*
 * Contact tied to a customer by IDKhachHang and named in TenNguoiLienHe.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class NguoiLienHe : Entity
    {
        public Guid IDKhachHang { get; set; }

        public string TenNguoiLienHe { get; set; }
    }
}
