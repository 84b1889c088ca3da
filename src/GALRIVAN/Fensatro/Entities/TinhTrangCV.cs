/*
 * Serializable lookup entity whose only own field is its name, TenTinhTrangCV.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class TinhTrangCV : Entity
    {
        public string TenTinhTrangCV { get; set; }
    }
}
