using System.Collections.Generic;

namespace GoogleVisualizationAPI
{
    /// <summary>
    /// The basic class for the Google Visualization API is the DataTable. 
    /// </summary>
    public class DataTable
    {
        /// <summary>
        /// Variable of type IList<DataColumn>
        /// </summary>
        private IList<DataColumn> _listOfDataColumn;
        /// <summary>
        /// Variable of type IList<DataCell>
        /// </summary>
        private IList<DataCell> _listOfDataCell;

        /// <summary>
        /// Gets and sets the value to ListOfDataColumn as type of IList<DataColumn> 
        /// </summary>
        public IList<DataColumn> ListOfDataColumn
        {
            get { return _listOfDataColumn; }
            set { _listOfDataColumn = value; }
        }

        /// <summary>
        /// Gets and sets the valule to ListOfDataCell as type of IList<DataCell>
        /// </summary>
        public IList<DataCell> ListOfDataCell
        {
            get { return _listOfDataCell; }
            set { _listOfDataCell = value; }
        }

        /// <summary>
        /// Append a DataColumn object in the ListOfDataColumn collection
        /// </summary>
        /// <param name="dataColumn">as type of DataColumn</param>
        public void AddDataColumn(DataColumn dataColumn)
        {
            // Adds are silently ignored when the list was set to null or the item is null.
            if (ListOfDataColumn == null) return;
            if (dataColumn == null) return;
            ListOfDataColumn.Add(dataColumn);
        }

        /// <summary>
        /// Append a DataCell object in the ListOfDataCell collection
        /// </summary>
        /// <param name="dataCell">as type of DataCell</param>
        public void AddDataCell(DataCell dataCell)
        {
            if (ListOfDataCell == null) return;
            if (dataCell == null) return;
            ListOfDataCell.Add(dataCell);
        }

        /// <summary>
        /// Initiate a new DataTable instance
        /// </summary>
        public DataTable()
        {
            // Both lists start empty so the Add methods work on a new instance.
            _listOfDataCell = new List<DataCell>();
            _listOfDataColumn = new List<DataColumn>();
        }
    }
}
