using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace MUIPropertyWindow
{
    /// The tool window that shows the property window control.
    [Guid("5d7c8a41-3f0e-4b8a-9a54-0f2b7c1e6d93")]
    public class PropertyWindow : ToolWindowPane
    {
        /// <summary>
        /// Static so GetPropertyWindow works without the pane; each new pane replaces it.
        /// </summary>
        private static PropertyWindowControl control;

        public PropertyWindow() : base(null)
        {
            this.Caption = "MUI Properties";
            control = new PropertyWindowControl();
        }

        /// <summary>
        /// The WinForms control returned here is what the shell hosts in the pane.
        /// </summary>
        public override IWin32Window Window
        {
            get { return control; }
        }

        /// The control of the property window; null until the tool window exists.
        public static PropertyWindowControl GetPropertyWindow()
        {
            return control;
        }
    }
}
