/*
 * Extends the base control with an editable flag and two combo box handler names, and hides the
 * inherited color from the grid. Each handler setter validates the name and then hands header and
 * source templates, the control name and the event name to AddEventToHeaderAndCppFile.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    public class MuiComboBox : MuiBaseControl
    {
        private Boolean isEditable;
        private string comboBoxSelectionChanged;
        /// <summary>
        /// Backs OnChange, while comboBoxSelectionChanged backs OnSelectedIndexChanged. Both start
        /// as null.
        /// </summary>
        private string comboBoxOnChange;

        public MuiComboBox(MuiBaseControl muiBaseControl, Boolean isEditable) : base(muiBaseControl)
        {
            this.isEditable = isEditable;
        }

        [Category("Appearance")]
        public Boolean Editable
        {
            get { return isEditable; }
            // Writes IsEditable as "True" or "False".
            set
            {
                isEditable = value;
                propertyWindow.updateXml("IsEditable", value.ToString());
            }
        }

        /// <summary>
        /// Browsable(false) keeps Color out of the property grid for combo boxes. The override
        /// supplies only a getter that returns the stored color.
        /// </summary>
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
        public string OnSelectedIndexChanged
        {
            get { return comboBoxSelectionChanged; }
            set {
                // The empty control name is checked before the identifier, so with no name even a
                // valid handler name is refused and nothing is written.
                if (!this.EventUpdateFiles)
                {
                    comboBoxSelectionChanged = value;
                    return;
                }
                
                if (this.name == string.Empty)
                {
                    MessageBox.Show("Name property must not be empty.");
                    return;
                }
                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    comboBoxSelectionChanged = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                // The declaration is fully qualified, while the definition names ComboBox
                // unqualified. OnChange below uses the same two templates and differs only in the
                // stored field and the event name passed.
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::ComboBox& comboBox, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(ComboBox& comboBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnSelectedIndexChanged", value);
            }
        }
        
        [Browsable(false)]
        [Category("Events")]
        public string OnChange
        {
            get { return comboBoxOnChange; }
            set
            {
                // Follows the same order of checks as OnSelectedIndexChanged. With
                // EventUpdateFiles off, the name is stored as given.
                if (!this.EventUpdateFiles)
                {
                    comboBoxOnChange = value;
                    return;
                }
                if (this.name == string.Empty)
                {
                    MessageBox.Show("Name property must not be empty.");
                    return;
                }
                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    comboBoxOnChange = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::ComboBox& comboBox, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(ComboBox& comboBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnChange", value);
            }
        }
    }
}
