using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class CongViec : Entity
    {
        public Guid IDCongViecMe { get; set; }
    }
}
