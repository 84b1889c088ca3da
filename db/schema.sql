-- Creates the database, its user and every table: one table per entity, named as the entity,
-- its key column "ID" + the table name, its other columns named as the entity's properties.
CREATE DATABASE fensatro CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'fensatro'@'localhost' IDENTIFIED BY 'fensatro';
CREATE USER IF NOT EXISTS 'fensatro'@'127.0.0.1' IDENTIFIED BY 'fensatro';
GRANT ALL ON fensatro.* TO 'fensatro'@'localhost';
GRANT ALL ON fensatro.* TO 'fensatro'@'127.0.0.1';
USE fensatro;

CREATE TABLE "ActionLog" (
    "IDActionLog" CHAR(36) NOT NULL PRIMARY KEY
);

CREATE TABLE "ChucDanh" (
    "IDChucDanh" CHAR(36) NOT NULL PRIMARY KEY,
    "TenChucDanh" VARCHAR(255)
);

CREATE TABLE "ChucVu" (
    "IDChucVu" CHAR(36) NOT NULL PRIMARY KEY,
    "TenChucVu" VARCHAR(255)
);

CREATE TABLE "ChungLoaiThietBi" (
    "IDChungLoaiThietBi" CHAR(36) NOT NULL PRIMARY KEY,
    "TenChungLoaiThietBi" VARCHAR(255)
);

CREATE TABLE "CoQuan" (
    "IDCoQuan" CHAR(36) NOT NULL PRIMARY KEY,
    "TenCoQuan" VARCHAR(255)
);

CREATE TABLE "CongViec" (
    "IDCongViec" CHAR(36) NOT NULL PRIMARY KEY,
    "IDCongViecMe" CHAR(36),
    "IDKhachHang" CHAR(36),
    "IDLoaiDV" CHAR(36),
    "IDTinhTrangCV" CHAR(36),
    "MucUuTien" VARCHAR(255),
    "IDNguoiThucHien" CHAR(36),
    "IDNguoiLap" CHAR(36),
    "NgayLap" DATETIME
);

CREATE TABLE "DataGridColumnSize" (
    "IDDataGridColumnSize" CHAR(36) NOT NULL PRIMARY KEY
);

CREATE TABLE "DonHang" (
    "IDDonHang" CHAR(36) NOT NULL PRIMARY KEY,
    "SoDonHang" VARCHAR(255),
    "IDKhachHang" CHAR(36),
    "IDLoaiDV" CHAR(36),
    "IDNguoiXuLy" CHAR(36),
    "NgayTiepNhan" DATETIME
);

CREATE TABLE "EPIRB" (
    "IDEPIRB" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPLMMSI" CHAR(36),
    "IDLoaiEPIRB" CHAR(36),
    "IDNhaSXEPIRB" CHAR(36)
);

CREATE TABLE "Email" (
    "IDEmail" CHAR(36) NOT NULL PRIMARY KEY
);

CREATE TABLE "GroupUser" (
    "IDGroupUser" CHAR(36) NOT NULL PRIMARY KEY,
    "GroupUserName" VARCHAR(255)
);

CREATE TABLE "GroupUserPermission" (
    "IDGroupUserPermission" CHAR(36) NOT NULL PRIMARY KEY,
    "IDGroupUser" CHAR(36),
    "IDPermission" CHAR(36)
);

CREATE TABLE "HinhThucDV" (
    "IDHinhThucDV" CHAR(36) NOT NULL PRIMARY KEY,
    "TenHinhThucDV" VARCHAR(255)
);

CREATE TABLE "HopDong" (
    "IDHopDong" CHAR(36) NOT NULL PRIMARY KEY,
    "IDLoaiDV" CHAR(36),
    "IDKhachHang" CHAR(36),
    "SoHD" VARCHAR(255),
    "NgayKy" DATETIME,
    "NgayThanhLy" DATETIME,
    "TenDonViKy" VARCHAR(255)
);

CREATE TABLE "ISP" (
    "IDISP" CHAR(36) NOT NULL PRIMARY KEY,
    "TenISP" VARCHAR(255)
);

CREATE TABLE "KhachHang" (
    "IDKhachHang" CHAR(36) NOT NULL PRIMARY KEY,
    "MaKH" VARCHAR(255),
    "TenKH" VARCHAR(255),
    "TenGDQuocTe" VARCHAR(255),
    "DiaChi" VARCHAR(255),
    "IDLoaiKH" CHAR(36),
    "IDTinh" CHAR(36),
    "IDPhanLoaiKH1" CHAR(36),
    "IDPhanLoaiKH2" CHAR(36),
    "SoLuongNhanVien" INT,
    "DoanhThuNam" DOUBLE
);

CREATE TABLE "KhieuNai" (
    "IDKhieuNai" CHAR(36) NOT NULL PRIMARY KEY,
    "IDKhachHang" CHAR(36),
    "IDLoaiDV" CHAR(36),
    "IDTinhTrangKhieuNai" CHAR(36),
    "IDNguoiTiepNhan" CHAR(36),
    "NgayTiepNhan" DATETIME
);

CREATE TABLE "LoaiCV" (
    "IDLoaiCV" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiCV" VARCHAR(255)
);

CREATE TABLE "LoaiDV" (
    "IDLoaiDV" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiDV" VARCHAR(255),
    "TablePhuLuc" VARCHAR(255)
);

CREATE TABLE "LoaiDVCPlus" (
    "IDLoaiDVCPlus" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiDVCPlus" VARCHAR(255)
);

CREATE TABLE "LoaiDVIMN" (
    "IDLoaiDVIMN" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiDVIMN" VARCHAR(255)
);

CREATE TABLE "LoaiDVKhac" (
    "IDLoaiDVKhac" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiDVKhac" VARCHAR(255)
);

CREATE TABLE "LoaiEPIRB" (
    "IDLoaiEPIRB" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiEPIRB" VARCHAR(255)
);

CREATE TABLE "LoaiKH" (
    "IDLoaiKH" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiKH" VARCHAR(255)
);

CREATE TABLE "LoaiLienHe" (
    "IDLoaiLienHe" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiLienHe" VARCHAR(255)
);

CREATE TABLE "LoaiPL" (
    "IDLoaiPL" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiPL" VARCHAR(255),
    "IDLoaiDV" CHAR(36)
);

CREATE TABLE "LoaiPhuongTien" (
    "IDLoaiPhuongTien" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiPhuongTien" VARCHAR(255)
);

CREATE TABLE "LoaiTau" (
    "IDLoaiTau" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiTau" VARCHAR(255)
);

CREATE TABLE "LoaiThietBi" (
    "IDLoaiThietBi" CHAR(36) NOT NULL PRIMARY KEY,
    "TenLoaiThietBi" VARCHAR(255)
);

CREATE TABLE "Log" (
    "IDLog" CHAR(36) NOT NULL PRIMARY KEY,
    "IDNguoiUpdate" CHAR(36),
    "IDRow" CHAR(36),
    "Table" VARCHAR(255),
    "NgayUpdate" DATETIME,
    "Username" VARCHAR(255)
);

CREATE TABLE "LogError" (
    "IDLogError" CHAR(36) NOT NULL PRIMARY KEY
);

CREATE TABLE "MauSac" (
    "IDMauSac" CHAR(36) NOT NULL PRIMARY KEY,
    "TenMauSac" VARCHAR(255)
);

CREATE TABLE "Module" (
    "IDModule" CHAR(36) NOT NULL PRIMARY KEY
);

CREATE TABLE "MucDich" (
    "IDMucDich" CHAR(36) NOT NULL PRIMARY KEY,
    "TenMucDich" VARCHAR(255)
);

CREATE TABLE "NguoiLienHe" (
    "IDNguoiLienHe" CHAR(36) NOT NULL PRIMARY KEY,
    "IDKhachHang" CHAR(36),
    "TenNguoiLienHe" VARCHAR(255)
);

CREATE TABLE "NhaSXEPIRB" (
    "IDNhaSXEPIRB" CHAR(36) NOT NULL PRIMARY KEY,
    "TenNhaSXEPIRB" VARCHAR(255)
);

CREATE TABLE "NhaSXTB" (
    "IDNhaSXTB" CHAR(36) NOT NULL PRIMARY KEY,
    "TenNhaSXTB" VARCHAR(255)
);

CREATE TABLE "PLCPlusAccount" (
    "IDPLCPlusAccount" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPLCPlus" CHAR(36),
    "Account" VARCHAR(255)
);

CREATE TABLE "PLCplus" (
    "IDPLCplus" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "SoPL" VARCHAR(255)
);

CREATE TABLE "PLIMN" (
    "IDPLIMN" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "SoPL" VARCHAR(255),
    "IDLoaiPhuongTien" CHAR(36),
    "GMDSS" VARCHAR(255),
    "IDISP" CHAR(36),
    "IDChungLoaiThietBi" CHAR(36),
    "IDLoaiThietBi" CHAR(36),
    "NgayCapSo" DATETIME,
    "NgayHoaMang" DATETIME,
    "NgayHuyHoaMang" DATETIME
);

CREATE TABLE "PLIMNDichVu" (
    "IDPLIMNDichVu" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPLIMN" CHAR(36),
    "MoTa" TEXT,
    "IMN" VARCHAR(255)
);

CREATE TABLE "PLInmarsat" (
    "IDPLInmarsat" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "SoPL" VARCHAR(255)
);

CREATE TABLE "PLInmarsatIMN" (
    "IDPLInmarsatIMN" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPLInmarsat" CHAR(36),
    "IMN" VARCHAR(255)
);

CREATE TABLE "PLKhac" (
    "IDPLKhac" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopdong" CHAR(36),
    "SoPL" VARCHAR(255),
    "GuiHoaDon" VARCHAR(255)
);

CREATE TABLE "PLKyThuat" (
    "IDPLKyThuat" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36)
);

CREATE TABLE "PLKyThuatThietBi" (
    "IDPLKyThuatThietBi" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "IDThietBi" CHAR(36),
    "NgayHetHan" DATETIME,
    "GuiHoaDon" VARCHAR(255)
);

CREATE TABLE "PLMMSI" (
    "IDPLMMSI" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "MoTa" TEXT,
    "SoPL" VARCHAR(255),
    "TenTau" VARCHAR(255),
    "MMSI" VARCHAR(255),
    "NgayCapMa" DATETIME,
    "IDLoaiPhuongTien" CHAR(36),
    "IDMucDich" CHAR(36),
    "TongDungTich" DOUBLE,
    "IDCoQuanDangKiem" CHAR(36),
    "IDCoQuanDangKy" CHAR(36),
    "PhuongTienCuuSinh" VARCHAR(255)
);

CREATE TABLE "PLVT02" (
    "IDPLVT02" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "MoTa" TEXT,
    "SoPL" VARCHAR(255)
);

CREATE TABLE "PLVTDHangHai" (
    "IDPLVTDHangHai" CHAR(36) NOT NULL PRIMARY KEY,
    "IDHopDong" CHAR(36),
    "SoPL" VARCHAR(255)
);

CREATE TABLE "PLVTDHangHaiThueBao" (
    "IDPLVTDHangHaiThueBao" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPLVTDHangHai" CHAR(36),
    "SoThueBao" VARCHAR(255)
);

CREATE TABLE "Parameter" (
    "IDParameter" CHAR(36) NOT NULL PRIMARY KEY,
    "ParameterName" VARCHAR(255),
    "Value" VARCHAR(255)
);

CREATE TABLE "Permission" (
    "IDPermission" CHAR(36) NOT NULL PRIMARY KEY,
    "FormName" VARCHAR(255)
);

CREATE TABLE "PhanLoaiKH1" (
    "IDPhanLoaiKH1" CHAR(36) NOT NULL PRIMARY KEY,
    "TenPhanLoaiKH1" VARCHAR(255)
);

CREATE TABLE "PhanLoaiKH2" (
    "IDPhanLoaiKH2" CHAR(36) NOT NULL PRIMARY KEY,
    "TenPhanLoaiKH2" VARCHAR(255)
);

CREATE TABLE "PhongBan" (
    "IDPhongBan" CHAR(36) NOT NULL PRIMARY KEY,
    "TenPhongBan" VARCHAR(255)
);

CREATE TABLE "PrintDataSource" (
    "IDPrintDataSource" CHAR(36) NOT NULL PRIMARY KEY,
    "SQL" TEXT
);

CREATE TABLE "PrintItem" (
    "IDPrintItem" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPrintPage" CHAR(36),
    "IDPrintDataSource" CHAR(36)
);

CREATE TABLE "PrintPage" (
    "IDPrintPage" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPrintDataSource" CHAR(36),
    "ImagePath" LONGBLOB
);

CREATE TABLE "PrintParameter" (
    "IDPrintParameter" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPrintDataSource" CHAR(36),
    "ParameterName" VARCHAR(255),
    "Value" VARCHAR(255)
);

CREATE TABLE "PrintService" (
    "IDPrintService" CHAR(36) NOT NULL PRIMARY KEY
);

CREATE TABLE "PrintTable" (
    "IDPrintTable" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPrintPage" CHAR(36),
    "IDPrintDataSource" CHAR(36)
);

CREATE TABLE "PrintTableField" (
    "IDPrintTableField" CHAR(36) NOT NULL PRIMARY KEY,
    "IDPrintTable" CHAR(36)
);

CREATE TABLE "QuocGia" (
    "IDQuocGia" CHAR(36) NOT NULL PRIMARY KEY,
    "TenQuocGia" VARCHAR(255)
);

CREATE TABLE "RecordSecurity" (
    "IDRecordSecurity" CHAR(36) NOT NULL PRIMARY KEY,
    "RSIDGroupUser" CHAR(36),
    "RSIDRow" CHAR(36),
    "RSTable" VARCHAR(255),
    "RSSecurityLevel" INT
);

CREATE TABLE "Site" (
    "IDSite" CHAR(36) NOT NULL PRIMARY KEY,
    "TenSite" VARCHAR(255),
    "WebSevice" VARCHAR(255),
    "IsHead" TINYINT(1)
);

CREATE TABLE "Sync" (
    "IDSync" CHAR(36) NOT NULL PRIMARY KEY,
    "IDSite" CHAR(36),
    "InTime" DATETIME
);

CREATE TABLE "SyncDetail" (
    "IDSyncDetail" CHAR(36) NOT NULL PRIMARY KEY,
    "IDSync" CHAR(36),
    "IDRow" CHAR(36),
    "UpdateTable" VARCHAR(255),
    "UpdateType" INT,
    "WhereCondition" TEXT,
    "InOrder" INT
);

CREATE TABLE "TienDichVu" (
    "IDTienDichVu" CHAR(36) NOT NULL PRIMARY KEY,
    "IDLoaiDV" CHAR(36),
    "IDTienTe" CHAR(36)
);

CREATE TABLE "TienTe" (
    "IDTienTe" CHAR(36) NOT NULL PRIMARY KEY,
    "TenTienTe" VARCHAR(255)
);

CREATE TABLE "Tinh" (
    "IDTinh" CHAR(36) NOT NULL PRIMARY KEY,
    "TenTinh" VARCHAR(255),
    "IDQuocGia" CHAR(36)
);

CREATE TABLE "TinhTrangCV" (
    "IDTinhTrangCV" CHAR(36) NOT NULL PRIMARY KEY,
    "TenTinhTrangCV" VARCHAR(255)
);

CREATE TABLE "TinhTrangDonHang" (
    "IDTinhTrangDonHang" CHAR(36) NOT NULL PRIMARY KEY,
    "TenTinhTrangDonHang" VARCHAR(255)
);

CREATE TABLE "TinhTrangKhieuNai" (
    "IDTinhTrangKhieuNai" CHAR(36) NOT NULL PRIMARY KEY,
    "TenTinhTrangKhieuNai" VARCHAR(255)
);

CREATE TABLE "User" (
    "IDUser" CHAR(36) NOT NULL PRIMARY KEY,
    "Username" VARCHAR(255),
    "Password" VARCHAR(255),
    "IDGroupUser" CHAR(36),
    "Name" VARCHAR(255),
    "Department" VARCHAR(255)
);

CREATE TABLE "UserPermission" (
    "IDUserPermission" CHAR(36) NOT NULL PRIMARY KEY,
    "IDUser" CHAR(36),
    "IDPermission" CHAR(36)
);
