/*
 * Serializable lookup entity whose only own field is its name, TenQuocGia.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class QuocGia : Entity
    {
        public string TenQuocGia { get; set; }
    }
}
