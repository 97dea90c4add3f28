using System.Collections.Generic;
using System.Web;

namespace GoogleVisualizationAPI
{
    public class DataCell
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        /// <summary>
        /// Value holds a list of strings per cell; both fields stay null until assigned.
        /// </summary>
        private IList<string> _value;

        public IList<string> Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
