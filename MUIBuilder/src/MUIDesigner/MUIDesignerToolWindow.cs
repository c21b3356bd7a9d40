/*
 * A Visual Studio tool window captioned "MUI Designer" that hosts one designer control.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace MUIDesignerNamespace
{
    /// The tool window that holds the designer control.
    [Guid("c2f0a7d4-5e1b-4f3a-8d6c-1b9e4a7f2c05")]
    public class MUIDesignerToolWindow : ToolWindowPane
    {
        /// <summary>
        /// Created with the pane; its constructor records itself as the instance that
        /// RefreshDesigner uses.
        /// </summary>
        private readonly MUIDesignerToolWindowControl control = new MUIDesignerToolWindowControl();

        public MUIDesignerToolWindow() : base(null)
        {
            this.Caption = "MUI Designer";
        }

        public override IWin32Window Window
        {
            get { return control; }
        }
    }
}
