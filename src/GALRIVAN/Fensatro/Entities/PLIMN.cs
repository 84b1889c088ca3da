/*
 * Annex record under a HopDong, holding its SoPL, its lookup ids and three dates.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PLIMN : Entity
    {
        public Guid IDHopDong { get; set; }

        public string SoPL { get; set; }

        public Guid IDLoaiPhuongTien { get; set; }

        public string GMDSS { get; set; }

        public Guid IDISP { get; set; }

        public Guid IDChungLoaiThietBi { get; set; }

        public Guid IDLoaiThietBi { get; set; }

        /// <summary>
        /// All three dates are non-nullable, so an unset one is DateTime.MinValue, which
        /// Common.FilterDate clears once it sits in a DateTime column.
        /// </summary>
        public DateTime NgayCapSo { get; set; }

        public DateTime NgayHoaMang { get; set; }

        public DateTime NgayHuyHoaMang { get; set; }
    }
}
