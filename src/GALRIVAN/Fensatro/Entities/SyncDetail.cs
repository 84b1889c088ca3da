using System;
using System.Xml.Serialization;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class SyncDetail : Entity
    {
        public Guid IDSync { get; set; }

        public Guid IDRow { get; set; }

        public string UpdateTable { get; set; }

        public int UpdateType { get; set; }

        public string WhereCondition { get; set; }

        public int InOrder { get; set; }

        /// <summary>
        /// The saved record, for the security step; not a column and not sent.
        /// </summary>
        [XmlIgnore]
        public IEntity Record { get; set; }
    }
}
