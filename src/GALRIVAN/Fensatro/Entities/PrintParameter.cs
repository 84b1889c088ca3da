using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintParameter : Entity
    {
        public Guid IDPrintDataSource { get; set; }
    }
}
