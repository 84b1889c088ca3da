/*
 * Serializable item on a PrintPage that holds both the IDPrintDataSource key and a DataSource
 * object, which stays null until assigned.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintItem : Entity
    {
        public Guid IDPrintPage { get; set; }

        public Guid IDPrintDataSource { get; set; }

        public PrintDataSource DataSource { get; set; }
    }
}
