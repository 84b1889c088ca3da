/*
 * Serializable table placed on a PrintPage, holding its data source key and object and a Fields
 * list that starts empty. Each PrintTableField in the list points back through IDPrintTable.
 */
using System;
using System.Collections.Generic;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintTable : Entity
    {
        public Guid IDPrintPage { get; set; }

        public Guid IDPrintDataSource { get; set; }

        public PrintDataSource DataSource { get; set; }

        public List<PrintTableField> Fields { get; set; } = new List<PrintTableField>();
    }
}
