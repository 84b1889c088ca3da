/*
 * Lists the EPIRB rows of one MMSI annex, with the names of their type and maker added.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class EPIRBDAO : BaseDAO<EPIRB>
    {
        public EPIRBDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The MMSI annex's EPIRBs with their LoaiEPIRB and NhaSXEPIRB names.
        /// </summary>
        public DataSet SelectCondition(Guid idPLMMSI)
        {
            // The LEFT JOINs keep an EPIRB whose type or maker row is missing, with null names.
            // @p0 binds idPLMMSI.
            return Query("SELECT e.*, l.\"TenLoaiEPIRB\", n.\"TenNhaSXEPIRB\" FROM \"EPIRB\" e LEFT JOIN \"LoaiEPIRB\" l ON l.\"IDLoaiEPIRB\" = e.\"IDLoaiEPIRB\""
                + " LEFT JOIN \"NhaSXEPIRB\" n ON n.\"IDNhaSXEPIRB\" = e.\"IDNhaSXEPIRB\" WHERE e.\"IDPLMMSI\" = @p0", idPLMMSI);
        }
    }
}
