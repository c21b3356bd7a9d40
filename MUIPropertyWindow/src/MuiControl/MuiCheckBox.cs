/*
 * Extends the base control with a checked state, a label and a checked-changed handler name. The
 * state and label are pushed into the XML, and an accepted handler name goes into the header and
 * source files.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    public class MuiCheckBox : MuiBaseControl
    {
        private Boolean isChecked;
        private string text;
        /// <summary>
        /// The constructor does not set this, so it reads as null until a handler name is assigned.
        /// </summary>
        private string onCheckedEvent;

        public MuiCheckBox(MuiBaseControl muiBaseControl, Boolean isChecked, string text) : base(muiBaseControl)
        {
            this.isChecked = isChecked;
            this.text = text;
        }

        [Category("Appearance")]
        [Description("Checked")]
        public Boolean Checked
        {
            get { return isChecked; }
            set {
                isChecked = value;
                propertyWindow.updateXml("IsChecked", value.ToString());
            }
        }

        [Category("Appearance")]
        public string Text
        {
            get { return text; }
            set {
                text = value;
                propertyWindow.updateXml("Label", value);
            }
        }

        [Browsable(false)]
        [Category("Events")]
        public string OnCheckedChanged
        {
            get { return onCheckedEvent; }
            set {
                // Uses the same checks as the other handler setters. The value is stored directly
                // when EventUpdateFiles is off. Otherwise an empty control name or a value that is
                // not a valid C# identifier is refused with a message. Only an accepted name
                // reaches AddEventToHeaderAndCppFile, with the event name OnCheckedChanged.
                if (!this.EventUpdateFiles)
                {
                    onCheckedEvent = value;
                    return;
                }
                if (this.name == string.Empty)
                {
                    MessageBox.Show("Name property must not be empty.");
                    return;
                }
                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    onCheckedEvent = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::CheckBox& checkBox, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(CheckBox& checkBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnCheckedChanged", value);
            }
        }
    }
}
