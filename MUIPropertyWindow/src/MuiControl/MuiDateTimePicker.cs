/*
 * Adds a date, a time string and a change-handler name to the base control. The date and time use
 * custom property grid editors and are written to the XML. An accepted handler name is sent with
 * header and source templates to AddEventToHeaderAndCppFile.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.CodeDom.Compiler;

namespace MuiControl
{
    public class MuiDateTimePicker : MuiBaseControl
    {
        private DateTime date;
        private string time;
        private string onChange;
        public MuiDateTimePicker(MuiBaseControl muiBaseControl, DateTime date, String time) : base(muiBaseControl)
        {
            this.date = date;
            this.time = time;
        }

        [Editor(typeof(Util.DateTimePickerEditor), typeof(UITypeEditor))]
        [Category("Behavior")]
        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                // Written as day/month/year with no zero padding and no time part, so a
                // single-digit month such as 3 appears as "3", not "03".
                string dateString = date.Day.ToString() + "/" + date.Month.ToString() + "/" + date.Year.ToString();
                propertyWindow.updateXml("Date", dateString);
            }
        }

        [Editor(typeof(TimePickerEditor), typeof(UITypeEditor))]
        [Category("Behavior")]
        public string Time 
        {
            get { return time; }
            set 
            { 
                // The time is kept and written exactly as given, and nothing here checks its
                // format.
                time = value;
                propertyWindow.updateXml("Time", time);
            }
        }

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
        public string OnChange
        {
            get { return onChange; }
            set
            {
                // Follows the same order as the other handler setters. The value is stored
                // unchecked when EventUpdateFiles is off. Otherwise an empty control name or a
                // non-identifier is refused with a message, and only then does the file update run
                // with the event name OnChange.
                if (!this.EventUpdateFiles)
                {
                    this.onChange = value;
                    return;
                }
                if (this.name == string.Empty)
                {
                    MessageBox.Show("Name property must not be empty.");
                    return;
                }
                if (CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                    this.onChange = value;
                else
                {
                    MessageBox.Show("Specified value can not be function name");
                    return;
                }
                const string headerAdditionalText = "\tvoid EVENTNAME(Obnetro::MUI::DateTimePicker& dateTimePicker, Obnetro::MUI::EventArgs& args);\n";
                const string cppAdditionalText = "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::DateTimePicker& dateTimePicker, Obnetro::MUI::EventArgs& args)\n{\n\n}";
                propertyWindow.AddEventToHeaderAndCppFile(headerAdditionalText, cppAdditionalText, this.name, "OnChange", value);
            }
        }
    }
}
