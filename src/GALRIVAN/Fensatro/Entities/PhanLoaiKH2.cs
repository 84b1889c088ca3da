/*
 * Serializable lookup entity whose only own field is its name, TenPhanLoaiKH2.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PhanLoaiKH2 : Entity
    {
        public string TenPhanLoaiKH2 { get; set; }
    }
}
