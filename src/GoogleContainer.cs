/*
 * Renders the user control as one empty div, using the control's ID as its id and ClassName as its
 * class.
 */
using System.Web;
using System.Web.UI;

namespace GoogleVisualizationAPI
{
    public class GoogleContainer : UserControl
    {
        private string _className;

        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Because base.Render is never called, any child controls or markup in the control are
            // not output.
            writer.WriteLine(string.Format("<div id=\"{0}\" class=\"{1}\"></div>", this.ID, ClassName));
        }
    }
}
