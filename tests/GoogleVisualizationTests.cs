/*
 * Checks the text GoogleVisualization writes by rendering controls into a string and matching
 * exact JavaScript fragments. It also checks how DataTable, DataCell and GoogleContainer keep
 * their input. The helpers build a Name/Value table and render a single chart called 'chart', so
 * most tests differ only in column types and rows. The expected fragments pin the dataN numbering,
 * the newline after every statement and the script's closing lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using GoogleVisualizationAPI;
using Xunit;

namespace GoogleVisualizationAPI.Tests
{
    public class GoogleVisualizationTests
    {
        /// <summary>
        /// Works for any Control, so both the chart control and the container div are checked
        /// through it.
        /// </summary>
        private static string Render(Control control)
        {
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        /// <summary>
        /// Column 0 takes the caption type and column 1 the value type. Rows are added in argument
        /// order.
        /// </summary>
        private static DataTable Table(DataType captionType, DataType valueType, params DataCell[] rows)
        {
            DataTable table = new DataTable();
            table.AddDataColumn(new DataColumn("Name", captionType));
            table.AddDataColumn(new DataColumn("Value", valueType));
            foreach (DataCell row in rows) table.AddDataCell(row);
            return table;
        }

        /// <summary>
        /// No DisplayOptions is set here, so the draw call ends with an empty object, as the assert
        /// in FormatsValuesByColumnType expects.
        /// </summary>
        private static string RenderOne(VisualizationPackage package, DataTable table)
        {
            GoogleVisualization control = new GoogleVisualization();
            control.Visualization.Add(new Visualization { Package = package, DataTable = table, DestObjectName = "chart" });
            return Render(control);
        }

        [Fact]
        public void RendersEachChartAndSkipsAnEmptyTable()
        {
            GoogleVisualization control = new GoogleVisualization();
            control.Visualization.Add(new Visualization { Package = VisualizationPackage.PieChart, DestObjectName = "pie", DisplayOptions = "{title: 'A'}",
                DataTable = Table(DataType.String, DataType.Number, new DataCell("a", new List<string> { "1" }), new DataCell("b", new List<string> { "2" })) });
            // A table with no columns or rows gets no output and no index. That is why the bar
            // chart after it is data1, not data2.
            control.Visualization.Add(new Visualization { Package = VisualizationPackage.LineChart, DestObjectName = "empty", DataTable = new DataTable() });
            control.Visualization.Add(new Visualization { Package = VisualizationPackage.BarChart, DestObjectName = "bar", DisplayOptions = "{}",
                DataTable = Table(DataType.String, DataType.Number, new DataCell("c", new List<string> { "3" }), new DataCell("d", new List<string> { "4" })) });

            string script = Render(control);

            Assert.Contains("google.load('visualization', '1', {'packages': ['piechart']});\n", script);
            Assert.Contains("google.load('visualization', '1', {'packages': ['barchart']});\n", script);
            // addRows gets the row count. Each cell is written as setCell(row, column, value),
            // with the caption in column 0.
            Assert.Contains("var data0 = new google.visualization.DataTable();\n"
                + "data0.addColumn('string', 'Name');\ndata0.addColumn('number', 'Value');\ndata0.addRows(2);\n"
                + "data0.setCell(0, 0, 'a');\ndata0.setCell(0, 1, 1);\ndata0.setCell(1, 0, 'b');\ndata0.setCell(1, 1, 2);\n"
                + "new google.visualization.PieChart(document.getElementById('pie')).draw(data0, {title: 'A'});\n", script);
            // The bar chart's statements use setValue where the pie chart's use setCell, so the
            // call name depends on the package.
            Assert.Contains("data1.setValue(1, 0, 'd');\ndata1.setValue(1, 1, 4);\n"
                + "new google.visualization.BarChart(document.getElementById('bar')).draw(data1, {});\n", script);
            Assert.DoesNotContain("empty", script);
            Assert.DoesNotContain("data2", script);
            // The output ends at the closing tag with no trailing newline.
            Assert.EndsWith("}\ngoogle.setOnLoadCallback(drawVisualization);\n</script>", script);
        }

        [Fact]
        public void FormatsValuesByColumnType()
        {
            // "1,234.5" becomes 1234.5 because the group separator is accepted. A value that does
            // not parse, like "many", becomes null.
            string numbers = RenderOne(VisualizationPackage.Table, Table(DataType.Number, DataType.Number,
                new DataCell("1,234.5", new List<string> { "many" })));
            Assert.Contains("data0.setCell(0, 0, 1234.5);\ndata0.setCell(0, 1, null);\n", numbers);

            string texts = RenderOne(VisualizationPackage.Table, Table(DataType.Date, DataType.String,
                new DataCell("2020-03-04", new List<string> { "it's" })));
            Assert.Contains("data0.setCell(0, 0, new Date(2020, 2, 4));\ndata0.setCell(0, 1, 'it\\u0027s');\n", texts);

            // Unparseable or empty dates give null. Booleans parse regardless of case and are
            // written in lowercase.
            string flags = RenderOne(VisualizationPackage.Table, Table(DataType.Date, DataType.Boolean,
                new DataCell("someday", new List<string> { "true" }), new DataCell("", new List<string> { "False" })));
            Assert.Contains("data0.setCell(0, 0, null);\ndata0.setCell(0, 1, true);\ndata0.setCell(1, 0, null);\ndata0.setCell(1, 1, false);\n"
                + "new google.visualization.Table(document.getElementById('chart')).draw(data0, {});\n", flags);
        }

        [Fact]
        public void SkipsAnEmptyValueAndDropsOnePastTheLastColumn()
        {
            DataTable table = Table(DataType.String, DataType.Number);
            table.AddDataColumn(new DataColumn("Other", DataType.Number));
            // The empty string still holds position 1, so "5" lands in column 2 instead of
            // shifting left. "6" would fall in column 3, which does not exist.
            table.AddDataCell(new DataCell("a", new List<string> { "", "5", "6" }));

            string script = RenderOne(VisualizationPackage.Table, table);

            Assert.Contains("data0.setCell(0, 0, 'a');\ndata0.setCell(0, 2, 5);\nnew google", script);
        }

        [Fact]
        public void WritesNothingWithoutCharts()
        {
            // With no charts there is no output at all, not even an empty script block.
            Assert.Equal(string.Empty, Render(new GoogleVisualization()));
        }

        [Fact]
        public void DataKeepsOrderAndIgnoresNullAndEmpty()
        {
            DataTable table = new DataTable();
            table.AddDataColumn(new DataColumn("x", DataType.String));
            table.AddDataColumn(null);
            table.AddDataColumn(new DataColumn("y", DataType.Number));
            DataCell cell = new DataCell();
            cell.AddCaption("row");
            cell.AddCellValue("1");
            cell.AddCellValue("");
            cell.AddCellValue("2");
            table.AddDataCell(cell);
            table.AddDataCell(null);

            Assert.Equal(new[] { "x", "y" }, new[] { table.ListOfDataColumn[0].Name, table.ListOfDataColumn[1].Name });
            Assert.Equal(2, table.ListOfDataColumn.Count);
            Assert.Same(cell, Assert.Single(table.ListOfDataCell));
            // Unlike the list constructor used above, AddCellValue keeps no place for an empty
            // string.
            Assert.Equal(new List<string> { "1", "2" }, cell.Value);
        }

        [Fact]
        public void ContainerRendersItsDiv()
        {
            GoogleContainer container = new GoogleContainer { ID = "chart", ClassName = "wide" };
            // The id attribute comes before class, and a newline follows the closing tag.
            Assert.Equal("<div id=\"chart\" class=\"wide\"></div>" + System.Environment.NewLine, Render(container));
        }
    }
}
