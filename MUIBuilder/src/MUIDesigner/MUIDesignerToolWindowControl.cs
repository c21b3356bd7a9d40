using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using AxMUIPreview;

namespace MUIDesignerNamespace
{
    /// The designer: shows the open MUI XML in the native preview and reports the control picked in it.
    public class MUIDesignerToolWindowControl : UserControl
    {
        public static string CurrentFile;
        public static string FileContent;
        public static XmlValidator xmlValidator = new XmlValidator();

        /// Receives the picked control's properties XML, its XPath and the preview's scaling factor.
        public static Action<string, string, double> OnSelectXmlControl;

        private static MUIDesignerToolWindowControl instance;
        private readonly AxMuiWindowPreview preview = new AxMuiWindowPreview();

        public MUIDesignerToolWindowControl()
        {
            ((ISupportInitialize)preview).BeginInit();
            preview.Dock = DockStyle.Fill;
            preview.OnMuiEvent += Preview_OnMuiEvent;
            Controls.Add(preview);
            ((ISupportInitialize)preview).EndInit();
            // Only the most recently constructed control is refreshed by RefreshDesigner.
            instance = this;
        }

        /// Shows FileContent in the preview when it is a valid MUI document.
        public static void RefreshDesigner()
        {
            // Invalid content returns before any preview call, so the preview keeps showing the
            // last valid document.
            if (instance == null || !xmlValidator.Validate(CurrentFile, FileContent))
                return;
            if (instance.InvokeRequired)
            {
                // The queued call reads CurrentFile and FileContent again on the UI thread, so it
                // shows their values at that time.
                instance.BeginInvoke((Action)RefreshDesigner);
                return;
            }
            instance.preview.SetUI(FileContent);
        }

        // The event XML names the picked control's XPath in an <XPath> child of its root:
        // <MuiEvent><XPath>/Window/Grid/Button[1]</XPath></MuiEvent>
        private void Preview_OnMuiEvent(object sender, IMuiWindowPreviewEvents_OnMuiEventEvent e)
        {
            // A malformed event string makes Parse throw inside the event handler; a missing or
            // empty XPath is ignored.
            var xPath = XElement.Parse(e.info.GetXML()).Element("XPath")?.Value;
            if (string.IsNullOrEmpty(xPath) || OnSelectXmlControl == null)
                return;
            // Argument order must match the Action: properties XML, XPath, then scaling factor.
            OnSelectXmlControl(preview.GetControlProperties(xPath), xPath, preview.GetScalingFactor());
        }
    }
}
