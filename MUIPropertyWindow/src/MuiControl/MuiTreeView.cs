/*
 * A tree view with one change-handler name and a hidden `Color`. While `EventUpdateFiles` is
 * false, the setter just stores the name. Otherwise it requires a non-empty control name and a
 * valid C# identifier, stores the name, and sends a `TreeView`-typed header declaration and empty
 * definition to `propertyWindow.AddEventToHeaderAndCppFile`.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows;

namespace MuiControl
{
    public class MuiTreeView : MuiBaseControl
    {
        private string onChange;

        public MuiTreeView(MuiBaseControl muiBaseControl) : base(muiBaseControl)
        {}

        [Category("Appearance")]
        [Description("Determines color or the control"), DefaultValue(typeof(Color)), Browsable(false)]
        public override Color Color { get { return color; } }

        [Browsable(false), Category("Events")]
        public string OnChange
        {
            get => onChange;
            set
            {
                // Load path: no checks and no file edits.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onChange = value;
                }
                else // regular load
                {
                    // An empty control name shows a message and leaves the old handler.
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    // For example, "tree_Changed" passes, while "tree#1" shows a message and keeps
                    // the old value.
                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onChange = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::TreeView& treeView, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::TreeView& treeView, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    // The field is updated before the snippets are sent; "OnChange" is the event
                    // key.
                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnChange", value);
                }
            }
        }
    }

}
