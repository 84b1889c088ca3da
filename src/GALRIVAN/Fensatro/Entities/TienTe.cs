/*
 * Serializable lookup entity whose only own field is its name, TenTienTe.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class TienTe : Entity
    {
        public string TenTienTe { get; set; }
    }
}
