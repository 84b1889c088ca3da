/*
 * Tests the print-layout web methods through a FensatroWebService instance. They cover saving a
 * page with its items, tables, fields, data sources and parameters, reading the page image back,
 * running a data source's SQL with bound parameters, and the uniqueness check. Each test builds
 * entities in memory and saves them through PrintPage_Save or a catalogue save. It then reads them
 * back with the Get, SelectDynamic and ExecuteDataSet methods, filtering by the Ids the save
 * filled in. Every call passes Service.Admin and Service.Password as credentials.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace WebService.Tests
{
    public class PrintTests
    {
        private readonly FensatroWebService ws = Service.Create();

        /// <summary>
        /// Builds an unsaved data source. The params array is turned into a list, so a call with no
        /// parameters gives an empty Parameters list rather than null.
        /// </summary>
        private static PrintDataSource Source(string sql, params PrintParameter[] parameters)
        {
            return new PrintDataSource { SQL = sql, Parameters = parameters.ToList() };
        }

        /// <summary>
        /// Every SelectDynamic result used here carries its rows in the first table, so this counts
        /// only that table.
        /// </summary>
        private int Count(DataSet ds)
        {
            return ds.Tables[0].Rows.Count;
        }

        [Fact]
        public void SecondSaveReplacesItemsTablesFieldsAndDataSources()
        {
            // The first save creates the page, two items (only the second has its own data source)
            // and one table with two fields.
            PrintPage page = new PrintPage { ImagePath = new byte[] { 1, 2, 3 }, DataSource = Source("SELECT 1", new PrintParameter { ParameterName = "@a", Value = "1" }) };
            PrintTable table = new PrintTable { DataSource = Source("SELECT 2"), Fields = new List<PrintTableField> { new PrintTableField(), new PrintTableField() } };
            // PrintPage_Save returns the page with Id and IDPrintDataSource filled in. The later
            // asserts also read table.Id from the object passed in, so the save must set it there.
            page = ws.PrintPage_Save(page, new List<PrintItem> { new PrintItem(), new PrintItem { DataSource = Source("SELECT 3") } }, new List<PrintTable> { table }, Service.Admin, Service.Password);

            string byPage = string.Format("IDPrintPage='{0}'", page.Id);
            Assert.Equal(2, Count(ws.PrintItem_SelectDynamic(byPage, "", Service.Admin, Service.Password)));
            Assert.Equal(table.Id, (Guid)ws.PrintTable_SelectDynamic(byPage, "", Service.Admin, Service.Password).Tables[0].Rows[0]["IDPrintTable"]);
            Assert.Equal(2, Count(ws.PrintTableField_SelectDynamic(string.Format("IDPrintTable='{0}'", table.Id), "", Service.Admin, Service.Password)));
            // The first data source Id is kept because the next save gives the page a new source.
            // This one and its single parameter must then be gone.
            Guid oldSource = page.IDPrintDataSource;
            Assert.Equal(1, Count(ws.PrintParameter_SelectDynamic(string.Format("IDPrintDataSource='{0}'", oldSource), "", Service.Admin, Service.Password)));

            page.DataSource = Source("SELECT 4");
            // The second save sends one item and no tables, so the checks below show that the save
            // replaces rather than merges. Items drop from 2 to 1, the table and both fields are
            // removed, and the old data source and its parameter are deleted.
            page = ws.PrintPage_Save(page, new List<PrintItem> { new PrintItem() }, new List<PrintTable>(), Service.Admin, Service.Password);

            Assert.Equal(1, Count(ws.PrintItem_SelectDynamic(byPage, "", Service.Admin, Service.Password)));
            Assert.Equal(0, Count(ws.PrintTable_SelectDynamic(byPage, "", Service.Admin, Service.Password)));
            Assert.Equal(0, Count(ws.PrintTableField_SelectDynamic(string.Format("IDPrintTable='{0}'", table.Id), "", Service.Admin, Service.Password)));
            Assert.Null(ws.PrintDataSource_Get(oldSource, Service.Admin, Service.Password));
            Assert.Equal(0, Count(ws.PrintParameter_SelectDynamic(string.Format("IDPrintDataSource='{0}'", oldSource), "", Service.Admin, Service.Password)));
            Assert.Equal("SELECT 4", ws.PrintDataSource_Get(page.IDPrintDataSource, Service.Admin, Service.Password).SQL);

            // These are new item and table objects without Ids. After the first pass of the loop
            // below they carry the Ids the save assigned.
            PrintItem item = new PrintItem { DataSource = Source("SELECT 5", new PrintParameter { ParameterName = "@b", Value = "2" }) };
            table = new PrintTable { DataSource = Source("SELECT 6"), Fields = new List<PrintTableField> { new PrintTableField() } };
            // The second pass sends every data source, parameter and field back with its Id.
            for (int i = 0; i < 2; i++)
                page = ws.PrintPage_Save(page, new List<PrintItem> { item }, new List<PrintTable> { table }, Service.Admin, Service.Password);
            // Every data source still exists and the parameter and field counts stay at 1. So
            // resaving entities that already have Ids neither deletes them nor inserts copies.
            foreach (PrintDataSource source in new[] { page.DataSource, item.DataSource, table.DataSource })
                Assert.NotNull(ws.PrintDataSource_Get(source.Id, Service.Admin, Service.Password));
            Assert.Equal(1, Count(ws.PrintParameter_SelectDynamic(string.Format("IDPrintDataSource='{0}'", item.DataSource.Id), "", Service.Admin, Service.Password)));
            Assert.Equal(1, Count(ws.PrintTableField_SelectDynamic(string.Format("IDPrintTable='{0}'", table.Id), "", Service.Admin, Service.Password)));
        }

        [Fact]
        public void OnlyPrintPageGetReadsTheImage()
        {
            // A page with only a two-byte image is enough to tell the image-reading read apart
            // from the image-skipping reads.
            PrintPage page = ws.PrintPage_Save(new PrintPage { ImagePath = new byte[] { 7, 8 } }, new List<PrintItem>(), new List<PrintTable>(), Service.Admin, Service.Password);

            Assert.Equal(new byte[] { 7, 8 }, ws.PrintPage_Get(page.Id, Service.Admin, Service.Password).ImagePath);
            // PrintPage_GetNoImage leaves ImagePath null. The DataSet variant below still has the
            // column but gives an empty byte array, so callers meet two different shapes.
            Assert.Null(ws.PrintPage_GetNoImage(page.Id, Service.Admin, Service.Password).ImagePath);
            DataRow row = ws.PrintPage_SelectDynamicNoImage(string.Format("IDPrintPage='{0}'", page.Id), "", Service.Admin, Service.Password).Tables[0].Rows[0];
            Assert.Empty((byte[])row["ImagePath"]);
        }

        [Fact]
        public void ExecuteDataSetBindsParameters()
        {
            // The unique name makes the WHERE clause match only the row saved here, whatever else
            // the Tinh table holds.
            string name = Service.Unique("Tỉnh ");
            ws.Tinh_Save(new Tinh { TenTinh = name }, Service.Admin, Service.Password);
            PrintDataSource source = Source("SELECT TenTinh FROM Tinh WHERE TenTinh = @ten", new PrintParameter { ParameterName = "@ten", Value = name });

            // The @ten placeholder in the SQL is bound from the PrintParameter of the same name.
            // Assert.Single then shows exactly one row came back, holding the saved value.
            DataTable dt = ws.Genenral_ExecuteDataSet(source, Service.Admin, Service.Password).Tables[0];
            Assert.Equal(name, Assert.Single(dt.Rows.Cast<DataRow>())["TenTinh"]);
        }

        [Fact]
        public void CheckUnique()
        {
            string name = Service.Unique("Chức vụ ");
            ChucVu own = ws.ChucVu_Save(new ChucVu { TenChucVu = name }, Service.Admin, Service.Password);
            // Wraps Genenral_CheckUnique for column TenChucVu of table ChucVu keyed by IDChucVu.
            // The Guid is the record being edited and the list holds values already taken outside
            // the database. The result is true when the value may be used.
            Func<string, Guid, List<string>, bool> check = (value, id, held) => ws.Genenral_CheckUnique(value, "TenChucVu", "ChucVu", "IDChucVu", id, held, "", Service.Admin, Service.Password);

            // There are four cases. A new value is free. The saved name is taken when no record is
            // being edited. A value in the held list is taken although the database lacks it. The
            // saved name is free again when the edited record is the one holding it.
            Assert.True(check(name + " mới", Guid.Empty, new List<string>()));
            Assert.False(check(name, Guid.Empty, new List<string>()));
            Assert.False(check(name + " mới", Guid.Empty, new List<string> { name + " mới" }));
            Assert.True(check(name, own.Id, new List<string>()));
        }
    }
}
