namespace GoogleVisualizationAPI
{
    /// <summary>
    /// This class holds a DataColumn which represent table column with the DataType.
    /// </summary>
    public class DataColumn
    {
        /// <summary>
        /// Holds DataType value as type of DataType
        /// </summary>
        private DataType _dataType;
        /// <summary>
        /// Holds Name value as type of string
        /// </summary>
        private string _name;

        /// <summary>
        /// Gets and sets the value to DataType as type of DataType
        /// </summary>
        public DataType DataType
        {
            // Decides both the column type declared in script and how every value in the column is
            // formatted.
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        ///  Gets and sets the value to Name as type of string
        /// </summary>
        public string Name
        {
            // Encoded when written, so any text is accepted as the label.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Initiate a new DataColumn instance
        /// </summary>
        public DataColumn()
        {            
        }

        /// <summary>
        /// Initiate a new DataColumn instance with name and datatype as parameters
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public DataColumn(string name, DataType type)
        {
            _name = name;
            _dataType = type;
        }
    }
}
