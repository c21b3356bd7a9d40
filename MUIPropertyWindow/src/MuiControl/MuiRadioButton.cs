/*
 * A radio button with label text, a checked flag and a checked-changed handler name. `Text` and
 * `IsChecked` store their value and write it through `updateXml`, with the text going under the
 * key "Label". `OnCheckedChanged` follows the two-mode event flow chosen by `EventUpdateFiles`,
 * sending `RadioButton`-typed C++ snippets when it is not loading.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows;

namespace MuiControl
{
    public class MuiRadioButton : MuiBaseControl
    {
        private String text;
        /// <summary>
        /// This is the `MuiControl.Boolean` enum, so XML receives "True" or "False".
        /// </summary>
        private Boolean isChecked;
        private string onCheckedChanged;

        public MuiRadioButton(MuiBaseControl muiBaseControl, string text, Boolean isChecked) : base(muiBaseControl)
        {
            this.text = text;
            this.isChecked = isChecked;
        }

        [Category("Appearance"), DisplayName("Text")]
        public string Text
        {
            get => text;
            set
            {
                text = value;
                // The XML key is "Label", not "Text".
                propertyWindow.updateXml("Label", value);
            }
        }

        [Category("Appearance")]
        public Boolean IsChecked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                propertyWindow.updateXml("IsChecked", value.ToString());
            }
        }

        [Category("Appearance")]
        [Description("Determines color or the control"), DefaultValue(typeof(Color)), Browsable(false)]
        public override Color Color
        {
            get { return color; }
        }

        [Browsable(false), Category("Events")]
        public string OnCheckedChanged
        {
            get => onCheckedChanged;
            set
            {
                // Load path: the name is stored without checks.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onCheckedChanged = value;
                }
                else // regular load
                {
                    // Without a control name nothing changes.
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    // For example, "radio_Checked" passes, while "radio Checked" shows a message
                    // and keeps the old value.
                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onCheckedChanged = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::RadioButton& radioButton, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::RadioButton& radioButton, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    // "OnCheckedChanged" is the event key for the handler name just stored.
                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnCheckedChanged", value);
                }
            }
        }
    }
}
