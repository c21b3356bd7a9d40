/*
 * An icon button whose icon and click-handler name come from strings at construction. The icon
 * text is mapped to `IconName`. Editing `IconName` writes the enum name through `updateXml`.
 * `OnClick` stores the name directly when `EventUpdateFiles` is false; otherwise it checks the
 * control name and the identifier, then inserts C++ handler snippets.
 */
using System.ComponentModel;
using System.Drawing;

namespace MuiControl
{
    public class MuiIconButton : MuiBaseControl
    {
        private IconName iconName;
        private string   onClick;

        public MuiIconButton(MuiBaseControl muiBaseControl, string iconName, string onClickEventName) : base(muiBaseControl)
        {
            // The fields are assigned directly rather than through the setters, so construction
            // writes nothing to XML or to the C++ files.
            this.iconName = StringToIconName(iconName);
            onClick = onClickEventName;
        }

        /// <summary>
        /// Matches exact upper-case text. "ADD", "REMOVE" and "SAVE" map to their members; anything
        /// else, including "Add" or null, falls back to `IconName.Add`.
        /// </summary>
        private IconName StringToIconName(string iconName)
        {
            switch (iconName)
            {
                case "ADD":
                {
                    return IconName.Add;
                }
                case "REMOVE":
                {
                    return IconName.Remove;
                }
                case "SAVE":
                {
                    return IconName.Save;
                }
                default:
                {
                    return IconName.Add;
                }
            }
        }


        [Category("Appearance"), DisplayName("IconName")]
        public IconName IconName
        {
            get { return iconName; }
            set
            {
                iconName = value;
                // Writes the enum's `ToString` name; for example, `IconName.Save` is written as
                // "Save".
                propertyWindow.updateXml("IconName", value.ToString());
            }
        }

        [Category("Appearance")]
        [Description("Determines color or the control"), DefaultValue(typeof(Color)), Browsable(false)]
        public override Color Color
        {
            get { return color; }
        }

        [Browsable(false), Category("Events")]
        public string OnClick
        {
            get => onClick;
            set
            {
                // While loading, the name is stored without checks or file edits.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onClick = value;
                }
                else // regular load
                {
                    // An empty control name aborts the change, leaving the old handler and the
                    // files as they were.
                    if (name == string.Empty)
                    {
                        System.Windows.MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    // An invalid identifier such as "2click" shows a message and keeps the
                    // previous name.
                    if (System.CodeDom.Compiler.CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onClick = value;
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    // The handler takes an `IconButton` reference and `EventArgs`. EVENTNAME and
                    // CLASSNAME stay as placeholders in the text.
                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::IconButton& btn, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet = "\n\nvoid CLASSNAME::EVENTNAME(IconButton& btn, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnClick", value);
                }
            }
        }
    }
}
