/*
 * Declares one data-access class for each entity that needs nothing beyond the shared BaseDAO
 * behaviour. Each constructor only passes its IDatabase to the base, and the generic argument sets
 * the entity type that the inherited members work with. A plain entity follows this same pattern,
 * while queries with joins or filters are placed in their own DAO class.
 */
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// ActionLog declares no properties of its own, so all of its members come from Entity.
    /// </summary>
    public class ActionLogDAO : BaseDAO<ActionLog>
    {
        public ActionLogDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves ChucDanh rows, whose only field of their own is TenChucDanh.
    /// </summary>
    public class ChucDanhDAO : BaseDAO<ChucDanh>
    {
        public ChucDanhDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves ChucVu rows, whose only field of their own is TenChucVu.
    /// </summary>
    public class ChucVuDAO : BaseDAO<ChucVu>
    {
        public ChucVuDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves ChungLoaiThietBi rows, which PLIMN refers to through IDChungLoaiThietBi.
    /// </summary>
    public class ChungLoaiThietBiDAO : BaseDAO<ChungLoaiThietBi>
    {
        public ChungLoaiThietBiDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves CoQuan rows, whose only field of their own is TenCoQuan.
    /// </summary>
    public class CoQuanDAO : BaseDAO<CoQuan>
    {
        public CoQuanDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// DataGridColumnSize, like Email below, declares no properties beyond those of Entity.
    /// </summary>
    public class DataGridColumnSizeDAO : BaseDAO<DataGridColumnSize>
    {
        public DataGridColumnSizeDAO(IDatabase db) : base(db)
        {
        }
    }

    public class EmailDAO : BaseDAO<Email>
    {
        public EmailDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves GroupUser rows, whose own field is GroupUserName.
    /// </summary>
    public class GroupUserDAO : BaseDAO<GroupUser>
    {
        public GroupUserDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Each GroupUserPermission row pairs one IDGroupUser with one IDPermission.
    /// </summary>
    public class GroupUserPermissionDAO : BaseDAO<GroupUserPermission>
    {
        public GroupUserPermissionDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves HinhThucDV rows, whose own field is TenHinhThucDV.
    /// </summary>
    public class HinhThucDVDAO : BaseDAO<HinhThucDV>
    {
        public HinhThucDVDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves ISP rows, which PLIMN points to through IDISP.
    /// </summary>
    public class ISPDAO : BaseDAO<ISP>
    {
        public ISPDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves LoaiCV rows, whose own field is TenLoaiCV.
    /// </summary>
    public class LoaiCVDAO : BaseDAO<LoaiCV>
    {
        public LoaiCVDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// LoaiDV carries TenLoaiDV and TablePhuLuc. LoaiPLDAO and TienDichVuDAO join this table to get
    /// the name.
    /// </summary>
    public class LoaiDVDAO : BaseDAO<LoaiDV>
    {
        public LoaiDVDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// LoaiDVCPlus, LoaiDVIMN and LoaiDVKhac each carry only their own Ten name field.
    /// </summary>
    public class LoaiDVCPlusDAO : BaseDAO<LoaiDVCPlus>
    {
        public LoaiDVCPlusDAO(IDatabase db) : base(db)
        {
        }
    }

    public class LoaiDVIMNDAO : BaseDAO<LoaiDVIMN>
    {
        public LoaiDVIMNDAO(IDatabase db) : base(db)
        {
        }
    }

    public class LoaiDVKhacDAO : BaseDAO<LoaiDVKhac>
    {
        public LoaiDVKhacDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Supplies the TenLoaiEPIRB that EPIRBDAO.SelectCondition joins in by IDLoaiEPIRB.
    /// </summary>
    public class LoaiEPIRBDAO : BaseDAO<LoaiEPIRB>
    {
        public LoaiEPIRBDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// LoaiKH rows provide the TenLoaiKH that the order, task and complaint searches filter on
    /// through the l alias.
    /// </summary>
    public class LoaiKHDAO : BaseDAO<LoaiKH>
    {
        public LoaiKHDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves LoaiLienHe rows, whose own field is TenLoaiLienHe.
    /// </summary>
    public class LoaiLienHeDAO : BaseDAO<LoaiLienHe>
    {
        public LoaiLienHeDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves LoaiPhuongTien rows, which PLIMN refers to through IDLoaiPhuongTien.
    /// </summary>
    public class LoaiPhuongTienDAO : BaseDAO<LoaiPhuongTien>
    {
        public LoaiPhuongTienDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves LoaiTau rows, whose own field is TenLoaiTau.
    /// </summary>
    public class LoaiTauDAO : BaseDAO<LoaiTau>
    {
        public LoaiTauDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves LoaiThietBi rows, which PLIMN refers to through IDLoaiThietBi.
    /// </summary>
    public class LoaiThietBiDAO : BaseDAO<LoaiThietBi>
    {
        public LoaiThietBiDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// LogError, like Module, declares no properties beyond those of Entity.
    /// </summary>
    public class LogErrorDAO : BaseDAO<LogError>
    {
        public LogErrorDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves MauSac rows, whose own field is TenMauSac.
    /// </summary>
    public class MauSacDAO : BaseDAO<MauSac>
    {
        public MauSacDAO(IDatabase db) : base(db)
        {
        }
    }

    public class ModuleDAO : BaseDAO<Module>
    {
        public ModuleDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves MucDich rows, whose own field is TenMucDich.
    /// </summary>
    public class MucDichDAO : BaseDAO<MucDich>
    {
        public MucDichDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Supplies the TenNhaSXEPIRB that EPIRBDAO joins in by IDNhaSXEPIRB.
    /// </summary>
    public class NhaSXEPIRBDAO : BaseDAO<NhaSXEPIRB>
    {
        public NhaSXEPIRBDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Serves NhaSXTB rows, whose own field is TenNhaSXTB.
    /// </summary>
    public class NhaSXTBDAO : BaseDAO<NhaSXTB>
    {
        public NhaSXTBDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Each PLCPlusAccount row holds an Account string tied to its parent by IDPLCPlus.
    /// </summary>
    public class PLCPlusAccountDAO : BaseDAO<PLCPlusAccount>
    {
        public PLCPlusAccountDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PLCplusDAO : BaseDAO<PLCplus>
    {
        public PLCplusDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// PLIMN rows belong to a HopDong through IDHopDong and point to the ISP, ChungLoaiThietBi,
    /// LoaiThietBi and LoaiPhuongTien lookups.
    /// </summary>
    public class PLIMNDAO : BaseDAO<PLIMN>
    {
        public PLIMNDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// PLIMNDichVu rows belong to one PLIMN through IDPLIMN and carry MoTa and IMN.
    /// </summary>
    public class PLIMNDichVuDAO : BaseDAO<PLIMNDichVu>
    {
        public PLIMNDichVuDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PLInmarsatDAO : BaseDAO<PLInmarsat>
    {
        public PLInmarsatDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// PLInmarsatIMN rows hold an IMN string under the parent given by IDPLInmarsat.
    /// </summary>
    public class PLInmarsatIMNDAO : BaseDAO<PLInmarsatIMN>
    {
        public PLInmarsatIMNDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// PLKhac rows carry SoPL and GuiHoaDon under the id held in IDHopdong.
    /// </summary>
    public class PLKhacDAO : BaseDAO<PLKhac>
    {
        public PLKhacDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// PLKyThuat declares only IDHopDong beyond the members of Entity.
    /// </summary>
    public class PLKyThuatDAO : BaseDAO<PLKyThuat>
    {
        public PLKyThuatDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PLKyThuatThietBiDAO : BaseDAO<PLKyThuatThietBi>
    {
        public PLKyThuatThietBiDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PLVT02DAO : BaseDAO<PLVT02>
    {
        public PLVT02DAO(IDatabase db) : base(db)
        {
        }
    }

    public class PLVTDHangHaiDAO : BaseDAO<PLVTDHangHai>
    {
        public PLVTDHangHaiDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PLVTDHangHaiThueBaoDAO : BaseDAO<PLVTDHangHaiThueBao>
    {
        public PLVTDHangHaiThueBaoDAO(IDatabase db) : base(db)
        {
        }
    }

    public class ParameterDAO : BaseDAO<Parameter>
    {
        public ParameterDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PermissionDAO : BaseDAO<Permission>
    {
        public PermissionDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PhanLoaiKH1DAO : BaseDAO<PhanLoaiKH1>
    {
        public PhanLoaiKH1DAO(IDatabase db) : base(db)
        {
        }
    }

    public class PhanLoaiKH2DAO : BaseDAO<PhanLoaiKH2>
    {
        public PhanLoaiKH2DAO(IDatabase db) : base(db)
        {
        }
    }

    public class PhongBanDAO : BaseDAO<PhongBan>
    {
        public PhongBanDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PrintDataSourceDAO : BaseDAO<PrintDataSource>
    {
        public PrintDataSourceDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PrintItemDAO : BaseDAO<PrintItem>
    {
        public PrintItemDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PrintParameterDAO : BaseDAO<PrintParameter>
    {
        public PrintParameterDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PrintServiceDAO : BaseDAO<PrintService>
    {
        public PrintServiceDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PrintTableDAO : BaseDAO<PrintTable>
    {
        public PrintTableDAO(IDatabase db) : base(db)
        {
        }
    }

    public class PrintTableFieldDAO : BaseDAO<PrintTableField>
    {
        public PrintTableFieldDAO(IDatabase db) : base(db)
        {
        }
    }

    public class QuocGiaDAO : BaseDAO<QuocGia>
    {
        public QuocGiaDAO(IDatabase db) : base(db)
        {
        }
    }

    public class RecordSecurityDAO : BaseDAO<RecordSecurity>
    {
        public RecordSecurityDAO(IDatabase db) : base(db)
        {
        }
    }

    public class SiteDAO : BaseDAO<Site>
    {
        public SiteDAO(IDatabase db) : base(db)
        {
        }
    }

    public class SyncDAO : BaseDAO<Sync>
    {
        public SyncDAO(IDatabase db) : base(db)
        {
        }
    }

    public class SyncDetailDAO : BaseDAO<SyncDetail>
    {
        public SyncDetailDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Supplies the TenTienTe that TienDichVuDAO joins in by IDTienTe.
    /// </summary>
    public class TienTeDAO : BaseDAO<TienTe>
    {
        public TienTeDAO(IDatabase db) : base(db)
        {
        }
    }

    public class TinhDAO : BaseDAO<Tinh>
    {
        public TinhDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Supplies the TenTinhTrangCV that CongViecDAO joins in through the t alias.
    /// </summary>
    public class TinhTrangCVDAO : BaseDAO<TinhTrangCV>
    {
        public TinhTrangCVDAO(IDatabase db) : base(db)
        {
        }
    }

    public class TinhTrangDonHangDAO : BaseDAO<TinhTrangDonHang>
    {
        public TinhTrangDonHangDAO(IDatabase db) : base(db)
        {
        }
    }

    /// <summary>
    /// Supplies the TenTinhTrangKhieuNai that KhieuNaiDAO joins in through the t alias.
    /// </summary>
    public class TinhTrangKhieuNaiDAO : BaseDAO<TinhTrangKhieuNai>
    {
        public TinhTrangKhieuNaiDAO(IDatabase db) : base(db)
        {
        }
    }
}
