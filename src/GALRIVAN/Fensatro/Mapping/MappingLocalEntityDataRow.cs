/*
 * Static adapters that turn a DataRow into a typed entity, one method per entity type. Each method
 * only calls BaseDAO<T>.ToEntity with the matching T. They keep no state, so they can be called in
 * any order. Adding an entity means adding another one-line method of the same shape.
 */
using System.Data;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.Mapping
{
    /// <summary>
    /// No shown code creates an instance; every member is static.
    /// </summary>
    public class MappingLocalEntityDataRow
    {
        /// <summary>
        /// Passes the row through as it is, so whatever ToEntity does with missing columns or
        /// DBNull also applies here.
        /// </summary>
        public static PrintItem ToEntityPrintItem(DataRow row)
        {
            return BaseDAO<PrintItem>.ToEntity(row);
        }

        public static PrintTable ToEntityPrintTable(DataRow row)
        {
            return BaseDAO<PrintTable>.ToEntity(row);
        }

        public static User ToEntityUser(DataRow row)
        {
            return BaseDAO<User>.ToEntity(row);
        }

        public static RecordSecurity ToEntityRecordSecurity(DataRow row)
        {
            return BaseDAO<RecordSecurity>.ToEntity(row);
        }

        public static PLIMNDichVu ToEntityPLIMNDichVu(DataRow row)
        {
            return BaseDAO<PLIMNDichVu>.ToEntity(row);
        }

        public static PLMMSI ToEntityPLMMSI(DataRow row)
        {
            return BaseDAO<PLMMSI>.ToEntity(row);
        }

        public static PLVT02 ToEntityPLVT02(DataRow row)
        {
            return BaseDAO<PLVT02>.ToEntity(row);
        }

        public static PLKyThuatThietBi ToEntityPLKyThuatThietBi(DataRow row)
        {
            return BaseDAO<PLKyThuatThietBi>.ToEntity(row);
        }

        public static LoaiThietBi ToEntityLoaiThietBi(DataRow row)
        {
            return BaseDAO<LoaiThietBi>.ToEntity(row);
        }

        public static PLVTDHangHai ToEntityPLVTDHangHai(DataRow row)
        {
            return BaseDAO<PLVTDHangHai>.ToEntity(row);
        }

        public static PLInmarsat ToEntityPLInmarsat(DataRow row)
        {
            return BaseDAO<PLInmarsat>.ToEntity(row);
        }

        public static PLCplus ToEntityPLCplus(DataRow row)
        {
            return BaseDAO<PLCplus>.ToEntity(row);
        }

        /// <summary>
        /// Rows from PLCPlusAccount, which the tests select with an IDPLCplus filter.
        /// </summary>
        public static PLCPlusAccount ToEntityPLCPlusAccount(DataRow row)
        {
            return BaseDAO<PLCPlusAccount>.ToEntity(row);
        }

        public static PLInmarsatIMN ToEntityPLInmarsatIMN(DataRow row)
        {
            return BaseDAO<PLInmarsatIMN>.ToEntity(row);
        }

        /// <summary>
        /// Child rows of PLVTDHangHai map the same way; IDPLVTDHangHai links each row back to its
        /// annex.
        /// </summary>
        public static PLVTDHangHaiThueBao ToEntityPLVTDHangHaiThueBao(DataRow row)
        {
            return BaseDAO<PLVTDHangHaiThueBao>.ToEntity(row);
        }
    }
}
