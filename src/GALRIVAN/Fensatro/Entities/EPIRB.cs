/*
 * Links one EPIRB to its MMSI annex, type and maker by Guid ids.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class EPIRB : Entity
    {
        public Guid IDPLMMSI { get; set; }

        public Guid IDLoaiEPIRB { get; set; }

        public Guid IDNhaSXEPIRB { get; set; }
    }
}
