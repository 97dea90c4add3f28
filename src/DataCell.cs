using System.Collections.Generic;

namespace GoogleVisualizationAPI
{
    /// <summary>
    /// This class holds a DataCell which represent row. The first value column is the X Axis
    /// </summary>
    public class DataCell
    {
        /// <summary>
        /// Holds cell value as type of string
        /// </summary>
        private string _caption;
        /// <summary>
        /// Holds cell values as type of List<string>
        /// </summary>
        private List<string> _value;

        /// <summary>
        /// Gets and sets the value to Caption as type of string
        /// </summary>
        public string Caption
        {
            // Always written as column 0, formatted with the first column's type.
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Gets and sets the value to Value as type of List<string>
        /// </summary>
        public List<string> Value
        {
            // Entry i is written to column i + 1; this constructor can leave it null if null is
            // passed.
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Initiate a new DataCell instance
        /// </summary>
        public DataCell()
        {               
            _value = new List<string>();           
        }

        /// <summary>
        /// Initiate a new DataCell instance with default class values
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="value"></param>
        public DataCell(string caption, List<string> value)
        {
            // The list passed in is stored as given, not copied, so later changes to it show in
            // this row.
            _caption = caption;
            _value = value;
        }

        /// <summary>
        /// Add caption value to the Caption object
        /// </summary>
        /// <param name="caption"></param>
        public void AddCaption(string caption)
        {
            _caption = caption;
        }

        /// <summary>
        /// Add a cell value to the Value object
        /// </summary>
        /// <param name="value"></param>
        public void AddCellValue(string value)
        {
            // Empty values are not stored, which shifts every later value one column left; assign
            // Value directly to keep a gap.
            if (Value == null) return;
            if (string.IsNullOrEmpty(value)) return;
            Value.Add(value);
        }
    }
}
