/*
 * Serializable page holding its data source key and object, plus ImagePath, which holds bytes
 * rather than a path string.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintPage : Entity
    {
        public Guid IDPrintDataSource { get; set; }

        public PrintDataSource DataSource { get; set; }

        public byte[] ImagePath { get; set; }
    }
}
