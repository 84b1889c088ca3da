/*
 * Serializable entity holding TenTinh and the IDQuocGia of its QuocGia.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class Tinh : Entity
    {
        public string TenTinh { get; set; }

        public Guid IDQuocGia { get; set; }
    }
}
