/*
 * Converts a table edited on the front end, held as a JSON string, into a TenderTable. The JSON
 * object must contain tableThd, an array of rows whose cells carry index and value, plus
 * averageValueRow, dataType and sing objects. Cells whose index starts with 0 become header cells
 * and all other cells become data. Header settings come from the label and column number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace PrileNix.Model
{
    public class TenderTableUtil
    {
        public static TenderTable Convert(string tenderJsTable)
        {
            // Null or empty input yields null rather than an empty table.
            if (string.IsNullOrEmpty(tenderJsTable))
            {
                return null;
            }

            var jsTable = JsonConvert.DeserializeObject<JObject>(tenderJsTable);

            JToken tableThd = jsTable.GetValue("tableThd");

            // All three objects must be present; a missing key makes the cast yield null, and the
            // ToString call then throws.
            Dictionary<string, int> averageValueRow = JsonConvert.DeserializeObject<Dictionary<string, int>>(((JObject)jsTable.GetValue("averageValueRow")).ToString());
            Dictionary<string, Dictionary<string, string>> dataType = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(((JObject)jsTable.GetValue("dataType")).ToString());
            Dictionary<string, Dictionary<string, string>> singing = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(((JObject)jsTable.GetValue("sing")).ToString());

            // sing may be empty, but averageValueRow and dataType must each have at least one
            // entry.
            if (averageValueRow.Count == 0)
            {
                throw new Exception("未设置数据计算列");
            }

            if (dataType.Count == 0)
            {
                throw new Exception("未设置数据类型");
            }

            JArray jArray = JArray.Parse(tableThd.ToString());

            //表头
            List<TenderHeadCell> tenderHeadCells = new List<TenderHeadCell>();
            List<TenderRow> tenderRows = new List<TenderRow>();
            int counter = 0;//表单排序值顺序同步
            foreach (JToken item in jArray)
            {
                JArray cells = JArray.Parse(item.ToString());

                TenderRow tenderRow = new TenderRow();
                List<TenderCell> tenderCells = new List<TenderCell>();
                // Restarts at 1 for every row, so prop names follow cell order within the row, not
                // the column number inside index.
                int index = 1;
                foreach (JToken data in cells)
                {
                    string cellIndex = ((JValue)data["index"]).ToString();
                    string cellValue = ((JValue)data["value"]).ToString();
                    // index has the form row-column, for example 0-3. Without a dash,
                    // sourceIndex[1] throws, and a non-numeric column makes int.Parse throw.
                    string[] sourceIndex = cellIndex.Split('-');
                    int i = index++;
                    int dataIndex = int.Parse(sourceIndex[1]);

                    if (sourceIndex[0] == "0")
                    {
                        // 表头
                        if (string.IsNullOrWhiteSpace(cellValue))
                        {
                            throw new Exception( "请输入表头信息");
                        }

                        // 判断数据类型
                        Dictionary<string, string> dataTypeTemp = null;
                        Dictionary<string, string> singingTemp = null;
                        if (dataType.ContainsKey(cellValue))
                        {
                            dataTypeTemp = dataType[cellValue];
                        }
                        if (singing.ContainsKey(cellValue))
                        {
                            singingTemp = singing[cellValue];
                        }
                        TenderHeadCell tenderHeadCell = new TenderHeadCell
                        {
                            Prop = string.Format("prop{0}", i),
                            Label = cellValue,
                            Calculation = averageValueRow.ContainsValue(dataIndex) ? "true" : "false",
                            DataType = dataTypeTemp != null ? dataTypeTemp["type"]: "0",
                            Singing = singingTemp!= null? singingTemp["type"] : "0"
                        };
                        tenderHeadCells.Add(tenderHeadCell);
                    }
                    else
                    {
                        // 数据
                        tenderRow.Index = counter;
                        TenderCell tenderCell = new TenderCell
                        {
                            Prop = string.Format("prop{0}", i),
                            Value = cellValue,
                            IsReadOnly = string.IsNullOrWhiteSpace(cellValue) ? false : true,
                        };
                        tenderCells.Add(tenderCell);
                    }
                }

                // Index is the row's position in tableThd, so neither the row at position 0 nor a
                // row made only of header cells reaches the result. Example: [[0-1 Name, 0-2
                // Price], [1-1 A, 1-2 blank]] gives head cells prop1 Name and prop2 Price, and one
                // row with Index 1 whose prop1 is A and read-only and whose prop2 is blank and
                // editable.
                if (tenderRow.Index > 0)
                {
                    tenderRow.Cells = tenderCells;
                    tenderRows.Add(tenderRow);
                }
                counter++;
            }

            TenderTable tenderTable = new TenderTable()
            {
                Data = new TenderData(),
                Head = new TenderHead()
            };

            tenderTable.Data.TenderRows = tenderRows;
            tenderTable.Head.TenderHeadCells = tenderHeadCells;

            return tenderTable;
        }
    }
}
