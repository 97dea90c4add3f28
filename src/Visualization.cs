namespace GoogleVisualizationAPI
{
    /// <summary>
    /// This class holds all required properties for a single visualization.
    /// </summary>
    public class Visualization
    {
        /// <summary>
        /// Holds visualization package type as type of VisualizationPackage
        /// </summary>
        private VisualizationPackage _package;
        /// <summary>
        /// Holds data table value as type of DataTable
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// Holds Html object name as type of string
        /// </summary>
        private string _destObjectName;
        /// <summary>
        /// Holds other display options as type of string
        /// </summary>
        private string _displayOptions;

        /// <summary>
        /// Fixed value by the Google Visualization API. This value should not be change.
        /// </summary>
        public string ModuleName = "visualization";

        /// <summary>
        /// Gets and sets the value to Package as type of VisualizationPackage
        /// </summary>
        public VisualizationPackage Package
        {
            // Selects both the package loaded and the chart constructor used when drawing.
            get { return _package; }
            set { _package = value; }
        }

        /// <summary>
        /// Gets and sets the value to DataTable as type of DataTable
        /// </summary>
        public DataTable DataTable
        {
            // Render reads this without a null check, so it must be set before the control
            // renders.
            get { return _dataTable; }
            set { _dataTable = value; }
        }

        /// <summary>
        /// Gets and sets the value to DestObjectName as type of string
        /// </summary>
        public string DestObjectName
        {
            // The id of the page element the chart is drawn into; it is encoded into a quoted
            // string.
            get { return _destObjectName; }
            set { _destObjectName = value; }
        }

        /// <summary>
        /// Gets and sets the value to DisplayOptions as type of string
        /// </summary>
        public string DisplayOptions
        {
            // Inserted verbatim into the draw call as its options argument; {} when null or empty.
            get { return _displayOptions; }
            set { _displayOptions = value; }
        }
    }
}
