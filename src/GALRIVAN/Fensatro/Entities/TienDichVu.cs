using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class TienDichVu : Entity
    {
    }
}
