using System;
using System.Collections.Generic;
using System.Data;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLVTDHangHai : Entity
    {
        public Guid IDHopDong { get; set; }

        public string SoPL { get; set; }

        public DataTable ThueBao { get; set; }

        public List<Guid> DeletedThueBao { get; set; }

        /// <summary>
        /// The SoThueBao values of the rows that ThueBao shows through its DefaultView.
        /// </summary>
        public string MoTa
        {
            get { return JoinColumn(ThueBao, "SoThueBao"); }
        }
    }
}
