using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace GoogleVisualizationAPI
{
    #region Enumerators
    /// <summary>
    /// Enumerator class to use for visualization packaging
    /// </summary>
    public enum VisualizationPackage
    {
        /// <summary>
        /// The lower-cased member name is written into google.load as the package name, and the
        /// exact member name is written as the constructor name in the draw call, so renaming a
        /// member changes both.
        /// </summary>
        AnnotatedTimeLine,
        AreaChart,
        BarChart,
        ColumnChart,
        Gauge,
        GeoMap,
        ImageSparkLine,
        ImageChart,
        ImageAreaChart,
        ImageLineChart,
        ImagePieChart,
        IntensityMap,
        LineChart,
        MotionChart,
        OrgChart,
        PieChart,
        ScatterChart,
        Table
    }

    /// <summary>
    /// Enumerator class to use for DataTable's column
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// The lower-cased member name is passed to addColumn as the column type, so members must
        /// keep names the page script accepts.
        /// </summary>
        String,
        Number,
        Boolean,
        Array,
        Date,
        Object
    }
    #endregion

    /// <summary>
    /// Data visualization control
    /// </summary>
    public class GoogleVisualization : UserControl
    {
        private IList<Visualization> _visualization;

        /// <summary>
        /// Written as the version argument of every google.load call.
        /// </summary>
        private readonly int GVAPIVersion = 1; // Google API Version Number

        #region Properties
        /// <summary>
        /// Get variable of type IList<Visualization>
        /// </summary>
        private IList<Visualization> _Visualization
        {
            get { return _visualization; }
            set { _visualization = value; }
        }

        /// <summary>
        /// Get and set value to Visualization as type IList<Visualization>
        /// </summary>
        public IList<Visualization> Visualization
        {
            get 
            {
                // Lazily creates the list so callers can add visualizations without assigning one;
                // a null assigned through the setter is replaced on the next read.
                if (_Visualization == null)
                {
                    _Visualization = new List<Visualization>();
                }

                return _Visualization; 
            }

            set
            { _Visualization = value; }
        }
        #endregion

        /// <summary>
        /// Auto mapping a method name to JavaScript function which is used to build up a DataTable object.
        /// </summary>
        /// <param name="visualPackage">the package type as type of VisualizationPackage</param>
        /// <returns>returns a method's name as type of string</returns>
        private string GetJSMethodNameByPackageType(VisualizationPackage visualPackage)
        {
            // An undefined package yields an empty name, which would produce script such as
            // "data0.(0, 0, x)".
            string result = string.Empty;

            // check whether the visualPackage enumerator type is defined or not
            if (Enum.IsDefined(typeof(VisualizationPackage), visualPackage) == false)
            {
                return result;
            }

            // Both names write one cell by row and column index; the split decides which of the
            // two each package's script calls.
            switch (visualPackage)
            {
                case VisualizationPackage.ColumnChart:
                case VisualizationPackage.ImageSparkLine:
                case VisualizationPackage.ImageAreaChart:
                case VisualizationPackage.ImageLineChart:
                case VisualizationPackage.LineChart:
                case VisualizationPackage.PieChart:
                case VisualizationPackage.Table:
                    result = "setCell";
                    break;
                case VisualizationPackage.AnnotatedTimeLine:
                case VisualizationPackage.AreaChart:
                case VisualizationPackage.BarChart:
                case VisualizationPackage.Gauge:
                case VisualizationPackage.GeoMap:
                case VisualizationPackage.ImageChart:
                case VisualizationPackage.ImagePieChart:
                case VisualizationPackage.IntensityMap:
                case VisualizationPackage.MotionChart:
                case VisualizationPackage.OrgChart:
                case VisualizationPackage.ScatterChart:
                    result = "setValue";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Auto formatting a cell value depends on its data type. 
        /// </summary>
        /// <param name="dataType">cell value's data type as type of DataType</param>
        /// <param name="dataValue">cell value as type of string</param>
        /// <returns>returns a cell value in the valid format as type of string</returns>
        private string GetFormattedCellValueByDataType(DataType dataType, string dataValue)
        {
            // An empty value and types with no case below (Array, Object) become the script
            // literal null, so the call keeps its argument.
            string result = "null";

            // check whether the dataType enumerator type is defined or not and 
            // check whether dataValue is null or empty
            if (Enum.IsDefined(typeof(DataType), dataType) == false || 
                string.IsNullOrEmpty(dataValue))
            {
                return result;
            }

            switch (dataType)
            {
                // Invariant culture keeps the decimal point a dot on every server; "1,234.5"
                // parses with AllowThousands and is written as 1234.5.
                case DataType.Number:
                    double number;
                    if (double.TryParse(dataValue, NumberStyles.Float | NumberStyles.AllowThousands,
                        CultureInfo.InvariantCulture, out number))
                    {
                        result = number.ToString("R", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // An unparsable number becomes the script literal null instead of breaking
                        // the statement.
                        result = "null";
                    }
                    break;
                case DataType.String:
                    // Encoding quotes and backslashes keeps the value inside the single-quoted
                    // literal.
                    result = string.Format("'{0}'", HttpUtility.JavaScriptStringEncode(dataValue));
                    break;
                case DataType.Boolean:
                    bool flag;
                    if (bool.TryParse(dataValue, out flag))
                    {
                        result = flag ? "true" : "false";
                    }
                    break;
                case DataType.Date:
                    // Parses with the server's current culture, so "03/04/2020" is read by day or
                    // month order depending on the culture; the month is then shifted because
                    // script months count from zero, giving new Date(2020, 2, 4) for March 4.
                    // An unparsable date stays null.
                    DateTime dt;
                    if (DateTime.TryParse(dataValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                    {
                        result = string.Format(
                            "new Date({0}, {1}, {2})",
                            dt.Year, dt.Month - 1, dt.Day);
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Override render method to render the building blocks of Google Visualization
        /// </summary>
        /// <param name="writer">user control writer as type of HtmlTextWriter</param>
        protected override void Render(HtmlTextWriter writer)
        {
            int dataVariableIndex;
            string dataVariable, jsMethodName;

            // With no visualizations nothing at all is written, not even the loader script.
            if (Visualization == null) return;
            if (Visualization.Count == 0) return;
            
            writer.Write("<script type=\"text/javascript\" src=\"http://www.google.com/jsapi\"></script>\n");
            writer.Write("<script type=\"text/javascript\">\n");

            // Writes one google.load per visualization, so repeated packages are loaded more than
            // once.
            foreach (Visualization chart in Visualization)
            {
                writer.Write(
                    string.Format("google.load('{0}', '{1}', {{'packages': ['{2}']}});\n",
                        chart.ModuleName, GVAPIVersion, chart.Package.ToString().ToLower()));
            }

            writer.Write("</script>\n");
            writer.Write("<script type=\"text/javascript\">\n");
            writer.Write("function drawVisualization() {\n");

            // Each rendered table gets its own variable, data0, data1 and so on; skipped tables do
            // not use up an index.
            dataVariableIndex = 0;
            foreach (Visualization chart in Visualization)
            {
                // if DataTable's rows are empty then programatically skip further steps
                if (chart.DataTable.ListOfDataCell == null) continue;
                if (chart.DataTable.ListOfDataCell.Count == 0) continue; // skip if no data found in the data table rows collection
                // if DataTable's columns are empty then programatically skip further steps
                if (chart.DataTable.ListOfDataColumn == null) continue;
                if (chart.DataTable.ListOfDataColumn.Count == 0) continue; // skip if no data found in the data table columns collection

                dataVariable = string.Format("data{0}", dataVariableIndex);
                jsMethodName = GetJSMethodNameByPackageType(chart.Package);
                
                // start creating script for DataTable -step 1
                writer.Write(string.Format("var {0} = new google.visualization.DataTable();\n", dataVariable));

                // create column script for DataTable -step 2
                foreach (DataColumn column in chart.DataTable.ListOfDataColumn)
                {
                    // Column names are encoded because they sit inside single quotes in the
                    // script.
                    writer.Write(
                        string.Format("{0}.addColumn('{1}', '{2}');\n",
                        dataVariable, column.DataType.ToString().ToLower(), HttpUtility.JavaScriptStringEncode(column.Name)));
                }

                // create number of rows script for DataTable -step 3
                writer.Write(string.Format("{0}.addRows({1});\n", dataVariable, chart.DataTable.ListOfDataCell.Count));

                // create cell script for DataTable -step 4
                int columnIndex = 0;
                int rowIndex = 0;

                foreach (DataCell cell in chart.DataTable.ListOfDataCell)
                {
                    columnIndex = 0;
                
                    // The caption fills column 0 using the first column's type; Value entries then
                    // fill columns from 1 upward.
                    DataType firstDataType = chart.DataTable.ListOfDataColumn[0].DataType;
                    string firstDataValue = GetFormattedCellValueByDataType(firstDataType, cell.Caption);
                    writer.Write(string.Format("{0}.{1}({2}, {3}, {4});\n", 
                        dataVariable, jsMethodName, rowIndex, columnIndex, firstDataValue));

                    foreach (string dataValue in cell.Value)
                    {
                        columnIndex++;

                        // if cell and row length are same the DataType index is not going to overflow than skip further process
                        if (columnIndex > chart.DataTable.ListOfDataColumn.Count - 1) break;
                        DataType dataType = chart.DataTable.ListOfDataColumn[columnIndex].DataType;
                        
                        // if dataValue is empty than skip further steps
                        if (string.IsNullOrEmpty(dataValue)) continue; 

                        string value = GetFormattedCellValueByDataType(dataType, dataValue);
                        writer.Write(string.Format("{0}.{1}({2}, {3}, {4});\n",
                            dataVariable, jsMethodName, rowIndex, columnIndex, value));
                    }

                    rowIndex++;
                }
                
                // create a draw method script -step 5
                writer.Write(string.Format("new google.visualization.{0}(document.getElementById('{1}')).draw({2}, {3});\n",
                    chart.Package, HttpUtility.JavaScriptStringEncode(chart.DestObjectName), dataVariable,
                    string.IsNullOrEmpty(chart.DisplayOptions) ? "{}" : chart.DisplayOptions));
                dataVariableIndex++;
            }

            writer.Write("}\n");
            // Drawing waits until the loaded packages are ready.
            writer.Write("google.setOnLoadCallback(drawVisualization);\n");
            writer.Write("</script>");
        }
    }
}
