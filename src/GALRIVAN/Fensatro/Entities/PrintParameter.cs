/*
 * Serializable name and value pair that belongs to one PrintDataSource through IDPrintDataSource.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintParameter : Entity
    {
        public Guid IDPrintDataSource { get; set; }

        public string ParameterName { get; set; }

        public string Value { get; set; }
    }
}
