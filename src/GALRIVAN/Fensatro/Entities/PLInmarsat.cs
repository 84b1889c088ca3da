using System;
using System.Collections.Generic;
using System.Data;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLInmarsat : Entity
    {
        public Guid IDHopDong { get; set; }

        public string SoPL { get; set; }

        public DataTable IMNs { get; set; }

        public List<Guid> DeletedIMNs { get; set; }

        /// <summary>
        /// The IMN values of the rows that IMNs shows through its DefaultView.
        /// </summary>
        public string MoTa
        {
            get { return JoinColumn(IMNs, "IMN"); }
        }
    }
}
