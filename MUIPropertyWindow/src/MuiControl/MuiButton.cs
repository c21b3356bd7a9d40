/*
 * Extends the base control with button text and a click handler name for the property grid.
 * Setting the handler name can also add a handler declaration and an empty handler body to the
 * header and source files.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    public class MuiButton : MuiBaseControl
    {
        private string text;
        private string onClick;

        public MuiButton(MuiBaseControl muiBaseControl, string text, string onClickEventName) : base(muiBaseControl)
        {
            this.text = text;
            this.onClick = onClickEventName;
        }

        [Category("Appearance")]
        [DisplayName("Text")]
        public string Text
        {
            get { return text; }
            set {
                text = value;
                propertyWindow.updateXml("Label", value);
            }
        }

        [Category("Appearance")]
        [Description("Determines color or the control")]
        [DefaultValue(typeof(System.Drawing.Color))]
        [Browsable(false)]
        public override System.Drawing.Color Color
        {
            get { return color; }
        }

        [Browsable(false)]
        [Category("Events")]
        public string OnClick
        {
            get { return onClick; }
            set {
                // The checks run in order. With EventUpdateFiles off, the name is simply stored.
                // Otherwise an empty control name, or a value that is not a valid C# identifier,
                // shows a message and keeps the old value, so "button1_Click" is accepted and "1
                // click" is refused. The field is set before the file update runs.
                if (!this.EventUpdateFiles)
                {
                    onClick = value;
                    return;
                }
                if (this.name == string.Empty)
                {
                    MessageBox.Show("Name property must not be empty.");
                    return;
                }

                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    onClick = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                // EVENTNAME and CLASSNAME remain as tokens in the passed text. The header line
                // uses the fully qualified type, while the source line names Button unqualified.
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::Button& btn, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(Button& btn, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnClick", value);
            }
        }
    }
}
