/*
 * Serializable lookup entity whose only own field is its name, TenPhongBan.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PhongBan : Entity
    {
        public string TenPhongBan { get; set; }
    }
}
