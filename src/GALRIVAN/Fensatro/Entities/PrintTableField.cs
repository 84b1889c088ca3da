/*
 * Serializable field of a PrintTable, linked to it only by IDPrintTable.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintTableField : Entity
    {
        public Guid IDPrintTable { get; set; }
    }
}
