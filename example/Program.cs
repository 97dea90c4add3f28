/*
 * Builds a fruit sales table and a daily visits table, attaches each to its own chart entry in one
 * GoogleVisualization control, and writes the result to standard output. One container div is
 * written per chart, then the control's script. Each div's ID is the chart's DestObjectName, which
 * the script passes to getElementById.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using GoogleVisualizationAPI;

namespace Example
{
    /// <summary>
    /// Does a page's part: fills two tables, then renders a container per chart and the
    /// visualization control to the console.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            DataTable sales = new DataTable();
            sales.AddDataColumn(new DataColumn("Fruit", DataType.String));
            sales.AddDataColumn(new DataColumn("Sold", DataType.Number));
            // Each DataCell holds the caption for column 0 and a list of strings for the later
            // columns. The strings stay text here and are formatted by column type only when the
            // control renders.
            sales.AddDataCell(new DataCell("Apples", new List<string> { "12" }));
            sales.AddDataCell(new DataCell("Pears", new List<string> { "7.5" }));

            DataTable visits = new DataTable();
            visits.AddDataColumn(new DataColumn("Day", DataType.Date));
            visits.AddDataColumn(new DataColumn("Visits", DataType.Number));
            // In a Date column the day string becomes a JavaScript Date whose month is one lower,
            // because JavaScript counts months from zero.
            visits.AddDataCell(new DataCell("2020-03-04", new List<string> { "1,204" }));
            visits.AddDataCell(new DataCell("2020-03-05", new List<string> { "987" }));

            GoogleVisualization charts = new GoogleVisualization();
            // DisplayOptions is copied unchanged as the second argument of the chart's draw call.
            charts.Visualization.Add(new Visualization { Package = VisualizationPackage.PieChart,
                DataTable = sales, DestObjectName = "salesChart", DisplayOptions = "{title: 'Sales'}" });
            charts.Visualization.Add(new Visualization { Package = VisualizationPackage.BarChart,
                DataTable = visits, DestObjectName = "visitsChart", DisplayOptions = "{title: 'Visits'}" });

            HtmlTextWriter writer = new HtmlTextWriter(Console.Out);
            foreach (Visualization chart in charts.Visualization)
            {
                // The div's ID must equal DestObjectName, or the script's element lookup for that
                // chart finds nothing.
                new GoogleContainer { ID = chart.DestObjectName, ClassName = "chart" }.RenderControl(writer);
            }
            charts.RenderControl(writer);
            writer.WriteLine();
            // Pushes anything the writer still holds out to the console before Main returns.
            writer.Flush();
        }
    }
}
