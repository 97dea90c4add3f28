using System.Web;

namespace GoogleVisualizationAPI
{
    public class DataColumn
    {
        /// <summary>
        /// Name stays null until set; DataType keeps its default until assigned.
        /// </summary>
        private DataType _dataType;

        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

}
