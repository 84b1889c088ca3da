using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class EPIRB : Entity
    {
        public Guid IDPLMMSI { get; set; }
    }
}
