/*
 * Adds a title to the base control, which is stored and written to the XML as Title on each set,
 * with no events or layout rules of its own.
 */
using System.ComponentModel;

namespace MuiControl
{
    public class MuiCaptionPanel : MuiBaseControl
    {
        private string title;
        public MuiCaptionPanel(MuiBaseControl muiBaseControl, string title) : base(muiBaseControl)
        {
            this.title = title;
        }

        [Category("Appearance")]
        [Description("Text")]
        public string Title
        {
            get { return title; }
            set {
                title = value;
                propertyWindow.updateXml("Title", value);
            }
        }
    }
}
