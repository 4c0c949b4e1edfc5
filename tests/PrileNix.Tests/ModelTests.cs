/*
 * Unit tests for the model side: TenderTableUtil.Convert turning a page's table JSON into a head
 * and rows, the XML that ExportData serializes to and what its Clear keeps, and ProjectInfo's
 * Clone and Clear. Each test builds its own input in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using PrileNix.Model;
using PrileNix.Model.Export;
using Xunit;

namespace PrileNix.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// A page table with a header row and two data rows; the first data row has an empty price
        /// and the second a price of 5. averageValueRow, dataType and sing are the settings that
        /// the rejection test blanks one at a time through string Replace.
        /// </summary>
        private const string Table = @"{
            'tableThd': [
                [{'index': '0-1', 'value': '名称'}, {'index': '0-2', 'value': '单价'}],
                [{'index': '1-1', 'value': '桌子'}, {'index': '1-2', 'value': ''}],
                [{'index': '2-1', 'value': '椅子'}, {'index': '2-2', 'value': '5'}]
            ],
            'averageValueRow': {'a': 2},
            'dataType': {'单价': {'type': '1'}},
            'sing': {'名称': {'type': '2'}}
        }";

        [Fact]
        public void ConvertBuildsHeadAndRowsFromPageTable()
        {
            // The header row of tableThd becomes Head, so the rows left are numbered 1 and 2.
            var table = TenderTableUtil.Convert(Table);

            var head = table.Head.TenderHeadCells;
            // Props are named by column position, prop1 and prop2, while labels keep the header
            // text.
            Assert.Equal(new[] { "prop1", "prop2" }, head.Select(c => c.Prop));
            Assert.Equal(new[] { "名称", "单价" }, head.Select(c => c.Label));
            // Only 单价 is expected to be calculated, and its data type is 1 from dataType.
            Assert.Equal(new[] { "false", "true" }, head.Select(c => c.Calculation));
            Assert.Equal(new[] { "0", "1" }, head.Select(c => c.DataType));
            // Singing takes the sing type, 2 for 名称, and 0 for a column absent from sing.
            Assert.Equal(new[] { "2", "0" }, head.Select(c => c.Singing));

            var rows = table.Data.TenderRows;
            Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.Index));
            Assert.Equal(new[] { "prop1", "prop2" }, rows[0].Cells.Select(c => c.Prop));
            // In the first data row the name cell is read-only while the empty price cell is
            // editable.
            Assert.Equal(new[] { true, false }, rows[0].Cells.Select(c => c.IsReadOnly));
            Assert.Equal("5", rows[1].Cells[1].Value);
        }

        [Fact]
        public void ConvertRejectsMissingSettingsAndBlankHeader()
        {
            // Null or empty input gives null instead of throwing.
            Assert.Null(TenderTableUtil.Convert(null));
            Assert.Null(TenderTableUtil.Convert(""));
            // Each missing setting throws a plain Exception with its own message.
            Assert.Equal("未设置数据计算列", Assert.Throws<Exception>(() => TenderTableUtil.Convert(Table.Replace("{'a': 2}", "{}"))).Message);
            Assert.Equal("未设置数据类型", Assert.Throws<Exception>(() => TenderTableUtil.Convert(Table.Replace("{'单价': {'type': '1'}}", "{}"))).Message);
            // A header cell holding only a space counts as blank.
            Assert.Equal("请输入表头信息", Assert.Throws<Exception>(() => TenderTableUtil.Convert(Table.Replace("'value': '名称'", "'value': ' '"))).Message);
        }

        [Fact]
        public void ExportDataWritesTenderXmlAndClearEmptiesOpenSheets()
        {
            var data = new ExportData { PackCount = 2, TenderModeCG = TenderModeCG.询价, TenderProjectName = "项目" };
            data.ExportOpenSheets.Add(new ExportOpenSheet { pack = 1, ColNames = "a,b" });
            data.Texts.Add(new ExportData.ExportText { Name = "变量", Value = "值" });

            var writer = new StringWriter();
            // The names checked below come from ExportData's XML mapping, not from its property
            // names, for example PackCount is written as packCount.
            new XmlSerializer(typeof(ExportData)).Serialize(writer, data);
            var root = XDocument.Parse(writer.ToString()).Root;
            Assert.Equal("tender", root.Name.LocalName);
            Assert.Equal("2", (string)root.Attribute("packCount"));
            // The enum value is written by its member name.
            Assert.Equal("询价", (string)root.Attribute("tenderModeCG"));
            Assert.Equal("项目", (string)root.Attribute("tenderProjectName"));
            Assert.Equal("a,b", (string)root.Element("ExportOpenSheet").Attribute("ColNames"));
            Assert.Equal("值", (string)root.Element("text").Attribute("value"));

            // Clear empties ExportOpenSheets but leaves Texts and PackCount as they were.
            data.Clear();
            Assert.Empty(data.ExportOpenSheets);
            Assert.Single(data.Texts);
            Assert.Equal(2, data.PackCount);
        }

        [Fact]
        public void ProjectInfoCloneCopiesAndClearResetsPackSettings()
        {
            // Fills strings, an int, three per-pack dictionaries and the Variables list, so Clone
            // and Clear are checked on each kind of member.
            var source = new ProjectInfo
            {
                ProjectId = "1",
                ProjectName = "项目",
                FilePath = "/tmp/p",
                PackCount = 3,
                IsAgreement = new Dictionary<int, bool> { [1] = true },
                TenderJsTable = new Dictionary<int, string> { [1] = "{}" },
                HasTendrJsTable = new Dictionary<int, bool> { [1] = true },
            };
            source.Variables.Add(new Model.TenderXml.Variable { VariableName = "v" });
            var info = new ProjectInfo();
            // Clone returns 0 for this copy, and every public property must then match the source.
            Assert.Equal(0, info.Clone(source));
            foreach (var property in typeof(ProjectInfo).GetProperties())
            {
                Assert.Equal(property.GetValue(source), property.GetValue(info));
            }

            info.Clear();
            Assert.Null(info.ProjectId);
            Assert.Null(info.ProjectName);
            Assert.Null(info.FilePath);
            Assert.Equal(0, info.PackCount);
            Assert.Empty(info.Variables);
            Assert.Empty(info.IsAgreement);
            Assert.Empty(info.TenderJsTable);
            // HasTendrJsTable goes back to null, while IsAgreement and TenderJsTable are left as
            // empty dictionaries.
            Assert.Null(info.HasTendrJsTable);
        }
    }
}
