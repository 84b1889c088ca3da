/*
 * Serializable lookup entity whose only own field is its name, TenPhanLoaiKH1.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PhanLoaiKH1 : Entity
    {
        public string TenPhanLoaiKH1 { get; set; }
    }
}
