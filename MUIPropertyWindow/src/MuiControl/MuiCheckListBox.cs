/*
 * Extends the base control with a selection mode and two handler names, one for a click and one
 * for a click on an item's check, each producing header and source stubs when accepted. Both
 * handler setters follow the same sequence and share the same templates. They differ only in the
 * field they fill and the event name they pass on, OnClick or OnClickCheck.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    public class MuiCheckListBox : MuiBaseControl
    {
        private SelectionModeEnum selectionMode;
        /// <summary>
        /// The constructor sets neither handler field, so both read as null until assigned.
        /// </summary>
        private string onClick;
        private string onClickCheck;

        public MuiCheckListBox(MuiBaseControl muiBaseControl, SelectionModeEnum selectionMode) : base(muiBaseControl)
        {
            this.selectionMode = selectionMode;
        }

        [Category("Behavior")]
        [DisplayName("Selection mode")]
        public SelectionModeEnum SelectionMode
        {
            get { return selectionMode; }
            // Written to SelectionMode as the enum member's name via ToString.
            set {
                selectionMode = value;
                propertyWindow.updateXml("SelectionMode", value.ToString());
            }
        }

        [Browsable(false)]
        [Category("Events")]
        public string OnClick
        {
            get { return onClick; }
            set {
                // With EventUpdateFiles off, the value is stored without any check. This path
                // comes before the empty-name test, so even an invalid identifier is kept.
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
                // A rejected name, such as one containing a space, shows a message and returns
                // before the file update, leaving the previous handler name in place.
                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    onClick = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                // Both templates use the fully qualified CheckListBox type, with EVENTNAME and
                // CLASSNAME left as tokens in the passed text.
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::CheckListBox& checkListBox, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::CheckListBox& checkListBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnClick", value);
            }
        }
        
        [Browsable(false)]
        [Category("Events")]
        public string OnClickCheck
        {
            get { return onClickCheck; }
            set {
                if (!this.EventUpdateFiles)
                {
                    onClickCheck = value;
                    return;
                }
                if (this.name == string.Empty)
                {
                    MessageBox.Show("Name property must not be empty.");
                    return;
                }
                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    onClickCheck = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::CheckListBox& checkListBox, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::CheckListBox& checkListBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnClickCheck", value);
            }
        }
    }
}
