using System;
using System.Collections.Generic;
using System.Data;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLCplus : Entity
    {
        public Guid IDHopDong { get; set; }

        public string SoPL { get; set; }

        public DataTable Accounts { get; set; }

        public List<Guid> DeletedAccounts { get; set; }

        /// <summary>
        /// The Account values of the rows that Accounts shows through its DefaultView.
        /// </summary>
        public string MoTa
        {
            get { return JoinColumn(Accounts, "Account"); }
        }
    }
}
