/*
 * Serializable data source that holds a SQL text and its PrintParameter list, which starts empty
 * rather than null.
 */
using System;
using System.Collections.Generic;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintDataSource : Entity
    {
        public string SQL { get; set; }

        public List<PrintParameter> Parameters { get; set; } = new List<PrintParameter>();
    }
}
