/*
 * A text box with a hint, text, a read-only flag, numeric mode with min and max, a password
 * character, a validator type and a text-changed handler. Every field is set silently at
 * construction. Setters store the value and write it through `updateXml`. `MinValue` and
 * `MaxValue` do so only while `IsNumeric` is `True`. `OnTextChanged` follows the two-mode event
 * flow controlled by `EventUpdateFiles`, sending `TextBox`-typed C++ snippets.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;

namespace MuiControl
{
    /// <summary>
    /// Validator kinds that the constructor accepts into `validateType`; no property shown here
    /// exposes it.
    /// </summary>
    public enum TextBoxValidatorTypeEnum
    {
        None,
        Integer,
        Double,
        IP
    }

    public class MuiTextBox : MuiBaseControl
    {
        private string                text;
        private Boolean               readOnly;
        private string                textHint;
        private Boolean               isNumeric;
        private int                   minValue;
        private int                   maxValue;
        /// <summary>
        /// `passwordChar` and `validateType` are set only by the constructor and have no setter
        /// that writes them to XML.
        /// </summary>
        private string                passwordChar;
        private TextBoxValidatorTypeEnum validateType;
        private string                onTextChanged;

        public MuiTextBox(MuiBaseControl muiBaseControl, string textHint, Boolean readOnly, string text,
            Boolean isNumeric, int minValue, int maxValue, string passwordChar,
            TextBoxValidatorTypeEnum validateType) : base(muiBaseControl)
        {
            this.textHint = textHint;
            this.readOnly = readOnly;
            this.text = text;
            this.isNumeric = isNumeric;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.passwordChar = passwordChar;
            this.validateType = validateType;
        }

        [Category("Appearance")]
        public string TextHint
        {
            get => textHint;
            set
            {
                textHint = value;
                propertyWindow.updateXml("TextHint", value);
            }
        }

        [Category("Behavior")]
        public Boolean IsReadOnly
        {
            get => readOnly;
            set
            {
                readOnly = value;
                // Written as "True" or "False" from the local `Boolean` enum.
                propertyWindow.updateXml("IsReadOnly", value.ToString());
            }
        }

        [Category("Appearance")]
        public string Text
        {
            get => text;
            set
            {
                text = value;
                propertyWindow.updateXml("Text", value);
            }
        }

        [Category("Behavior")]
        public Boolean IsNumeric
        {
            get => isNumeric;
            set
            {
                isNumeric = value;
                // The XML key is "Numeric", not the property name. Turning it off leaves
                // `minValue` and `maxValue` as they were.
                propertyWindow.updateXml("Numeric", value.ToString());
            }
        }

        [Category("Behavior")]
        public int MinValue
        {
            get => minValue;
            set
            {
                // For example, with `IsNumeric` set to `False`, setting `MinValue` to 5 returns at
                // once: the field keeps its old value and no XML is written. `IsNumeric` must be
                // `True` first.
                if (isNumeric != Boolean.True) return;

                minValue = value;
                propertyWindow.updateXml("MinValue", value.ToString());
            }
        }

        [Category("Behavior")]
        public int MaxValue
        {
            get => maxValue;
            set
            {
                // Same gate as `MinValue`. There is no check that the max is at least the min, so
                // a max of 3 with a min of 10 is accepted.
                if (isNumeric != Boolean.True) return;

                maxValue = value;
                propertyWindow.updateXml("MaxValue", value.ToString());
            }
        }

        [Browsable(false), Category("Events")]
        public string OnTextChanged
        {
            get => onTextChanged;
            set
            {
                // Load path: the name is stored without checks or file edits.
                if (EventUpdateFiles == false)  // load from xml file
                {
                    onTextChanged = value;
                }
                else // regular load
                {
                    // Without a control name the change is dropped.
                    if (name == string.Empty)
                    {
                        MessageBox.Show("Name property must not be empty.");
                        return;
                    }

                    // For example, "text_Changed" passes, while "text changed" shows a message and
                    // keeps the old value.
                    if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    {
                        onTextChanged = value;
                    }
                    else
                    {
                        MessageBox.Show("Specified value can not be function name");
                        return;
                    }

                    string headerSnippet = "	void EVENTNAME(Obnetro::MUI::TextBox& textBox, Obnetro::MUI::EventArgs& args);\n";
                    string cppSnippet = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::TextBox& textBox, Obnetro::MUI::EventArgs& args)\n{\n\n}";

                    // "OnTextChanged" is the event key for the name just stored.
                    propertyWindow.AddEventToHeaderAndCppFile(headerSnippet, cppSnippet, name, "OnTextChanged", value);
                }
            }
        }
    }
}
