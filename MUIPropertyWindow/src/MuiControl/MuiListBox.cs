/*
 * A list box with a selection mode and two handler names, one for click and one for a
 * selected-index change. `SelectionMode` edits are written to XML as the enum name. Both handler
 * setters share one flow. With `EventUpdateFiles` false they just store the name. Otherwise they
 * reject an empty control name or a non-identifier with a message box, store the name, and send
 * `ListBox`-typed C++ snippets to `propertyWindow.AddEventToHeaderAndCppFile`.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    public class MuiListBox : MuiBaseControl
    {
        private SelectionModeEnum selectionMode;
        private string            onClick;
        /// <summary>
        /// Backs `OnSelectedIndexChanged`. Both handler fields start null, because the constructor
        /// sets only the selection mode.
        /// </summary>
        private string            selectedIndexChanged;

        public MuiListBox(MuiBaseControl muiBaseControl, SelectionModeEnum selectionMode) : base(muiBaseControl)
        {
            this.selectionMode = selectionMode;
        }

        [Category("Specific attributes"), DisplayName("Selection mode")]
        public SelectionModeEnum SelectionMode
        {
            get => selectionMode;
            set
            {
                selectionMode = value;
                // Written as the enum name, for example "Extended".
                propertyWindow.updateXml("SelectionMode", value.ToString());
            }
        }

        [Browsable(false), Category("Events")]
        public string OnClick
        {
            get => onClick;
            set
            {
                // Load path: stored with no checks and no file edits.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onClick = value;
                }
                else // regular load
                {
                    // Without a control name the change is dropped and the old handler stays.
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    // For example, "list_Click" passes, while "list-click" shows a message and
                    // keeps the old value.
                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onClick = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    // Both events use the same `ListBox&` signature, so only the event key passed
                    // below tells them apart.
                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::ListBox& listBox, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::ListBox& listBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnClick", value);
                }
            }
        }
        [Browsable(false), Category("Events")]
        public string OnSelectedIndexChanged
        {
            get => selectedIndexChanged;
            set
            {
                // Same two-mode flow as `OnClick`.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    selectedIndexChanged = value;
                }
                else // regular load
                {
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        selectedIndexChanged = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::ListBox& listBox, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet    = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::ListBox& listBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    // The field drops the "On" prefix, but the event key matches the property
                    // name.
                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnSelectedIndexChanged", value);
                }
            }
        }
    }
}
