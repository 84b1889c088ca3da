/*
 * Service line under one PLIMN, holding a MoTa and an IMN string.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLIMNDichVu : Entity
    {
        public Guid IDPLIMN { get; set; }

        public string MoTa { get; set; }

        public string IMN { get; set; }
    }
}
