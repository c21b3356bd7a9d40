/*
 * A multi-line text control with text, a read-only flag and a change-handler name. `Text` and
 * `IsReadOnly` store their value and write it to XML; `IsReadOnly` is written as "True" or "False"
 * from the local `Boolean` enum. `OnChange` stores directly during XML loading. Otherwise it
 * checks the control name and the identifier, then inserts `Memo`-typed C++ snippets.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using Padding = MuiControl.Padding;

namespace MuiControl
{
    public class MuiMemo : MuiBaseControl
    {
        private string text;
        /// <summary>
        /// This is the `MuiControl.Boolean` enum, not `System.Boolean`.
        /// </summary>
        private Boolean isReadOnly;
        private string onChange;

        public MuiMemo(MuiBaseControl muiBaseControl, string text, Boolean isReadOnly) : base(muiBaseControl)
        {
            this.text = text;
            this.isReadOnly = isReadOnly;
        }

        [Category("Appearance")]
        public string Text
        {
            get => text;
            set
            {
                text = value;
                // The string is passed as is; there is no `ToString` call, so null reaches
                // `updateXml` unchanged.
                propertyWindow.updateXml("Text", value);
            }
        }

        [Category("Behavior")]
        public Boolean IsReadOnly
        {
            get => isReadOnly;
            set
            {
                isReadOnly = value;
                propertyWindow.updateXml("IsReadOnly", value.ToString());
            }
        }

        [Browsable(false), Category("Events")]
        public string OnChange
        {
            get => onChange;
            set
            {
                // Load path: the name is stored without checks or file edits.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onChange = value;
                }
                else // regular load
                {
                    // An empty control name shows a message and returns, keeping the previous
                    // handler.
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onChange = value;
                    }
                    else
                    {
                        // Here an invalid identifier throws to the caller instead of showing a
                        // message box. Nothing is stored and no snippet is sent.
                        throw new Exception("Specified value can not be function name");
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::Memo& memo, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::Memo& memo, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    // The field is set before this call; "OnChange" is the event key.
                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnChange", value);
                }
            }
        }
    }
}
