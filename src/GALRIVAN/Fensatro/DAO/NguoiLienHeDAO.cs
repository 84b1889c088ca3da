/*
 * Lists one customer's contacts in name order.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class NguoiLienHeDAO : BaseDAO<NguoiLienHe>
    {
        public NguoiLienHeDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The customer's contacts.
        /// </summary>
        public DataSet SelectCondition(Guid idKhachHang)
        {
            // @p0 binds idKhachHang. Results are ordered only by TenNguoiLienHe, so contacts with
            // equal names come back in no fixed order.
            return Query("SELECT * FROM \"NguoiLienHe\" WHERE \"IDKhachHang\" = @p0 ORDER BY \"TenNguoiLienHe\"", idKhachHang);
        }
    }
}
