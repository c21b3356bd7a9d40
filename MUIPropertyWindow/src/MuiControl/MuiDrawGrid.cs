/*
 * A grid control that carries three event-handler names: cell props, live value and combo items.
 * Each setter has two modes, chosen by the inherited `EventUpdateFiles` flag. When the flag is
 * false, the name is stored as is. Otherwise the setter needs a non-empty control name and a valid
 * C# identifier, stores the name, and passes a header declaration and an empty method body to
 * `propertyWindow.AddEventToHeaderAndCppFile`. The snippets go out with their EVENTNAME and
 * CLASSNAME placeholders still in the text, together with the control name, the event key and the
 * handler name.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    /// <summary>
    /// All added state is the three handler names. Each stays null until set, because the
    /// constructor only passes the source control to the base.
    /// </summary>
    public class MuiDrawGrid : MuiBaseControl
    {
        private string onCellGetProps;
        private string onCellGetLiveValue;
        private string onCellGetComboItems;

        public MuiDrawGrid(MuiBaseControl muiBaseControl) : base(muiBaseControl)
        { }

        [Browsable(false), Category("Events")]
        public string OnCellGetProps
        {
            get => onCellGetProps;
            set
            {
                // Skips both checks and touches no files, so an empty or non-identifier name is
                // stored here too.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onCellGetProps = value;
                }
                else // regular load
                {
                    // Returns before anything is stored, so the previous handler name stays and no
                    // snippet is sent.
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    // Creates a new C# provider on each set. For example, "OnCell_1" passes, while
                    // "1cell" or "my handler" shows a message and leaves the old name.
                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onCellGetProps = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    // The leading tab indents the declaration inside a class body. The definition
                    // repeats the same `DSDrawGrid` signature, qualified with CLASSNAME.
                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::DSDrawGrid& dsDrawGrid, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet    = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::DSDrawGrid& dsDrawGrid, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    // The field is already assigned at this point. The property name goes as the
                    // event key, so each of the three events can be told apart downstream.
                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnCellGetProps", value);
                }
            }
        }

        [Browsable(false), Category("Events")]
        public string OnCellGetLiveValue
        {
            get => onCellGetLiveValue;
            set
            {
                // Same two-mode flow as `OnCellGetProps`; only the stored field and the event key
                // differ.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onCellGetLiveValue = value;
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
                        onCellGetLiveValue = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::DSDrawGrid& dsDrawGrid, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet    = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::DSDrawGrid& dsDrawGrid, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnCellGetLiveValue", value);
                }
            }
        }

        [Browsable(false), Category("Events")]
        public string OnCellGetComboItems
        {
            get => onCellGetComboItems;
            set
            {
                // Same flow again, with "OnCellGetComboItems" as the event key.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onCellGetComboItems = value;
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
                        onCellGetComboItems = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::DSDrawGrid& dsDrawGrid, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet    = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::DSDrawGrid& dsDrawGrid, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnCellGetComboItems", value);
                }
            }
        }
    }
}
