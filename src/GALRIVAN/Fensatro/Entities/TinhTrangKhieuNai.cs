/*
 * Serializable lookup entity whose only own field is its name, TenTinhTrangKhieuNai.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class TinhTrangKhieuNai : Entity
    {
        public string TenTinhTrangKhieuNai { get; set; }
    }
}
