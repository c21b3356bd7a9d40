/*
 * Property-grid editors that open a DateTimePicker in a drop-down. The base class edits DateTime
 * values in short-date format, and TimePickerEditor edits "HH:mm:ss" strings. Both go through
 * Pick, which returns null when no editor service exists, so the old value is kept.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MuiControl.Util
{
    /// Drop-down date picker for MuiDateTimePicker.Date.
    public class DateTimePickerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A value that is not a DateTime, such as null, starts the picker at today's date.
            var picked = Pick(provider, value is DateTime date ? date : DateTime.Today, DateTimePickerFormat.Short);
            return picked ?? value;
        }

        protected static DateTime? Pick(IServiceProvider provider, DateTime value, DateTimePickerFormat format)
        {
            var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without an IWindowsFormsEditorService nothing can be dropped down, and null tells
            // the caller to keep the current value.
            if (editorService == null)
                return null;

            // The up-down spinner is used only for the time format; the picker is disposed once
            // the drop-down closes.
            using (var picker = new DateTimePicker { Format = format, ShowUpDown = format == DateTimePickerFormat.Time, Value = value })
            {
                // Blocks until the drop-down closes; the picker's Value is then returned even if
                // the user did not change it.
                editorService.DropDownControl(picker);
                return picker.Value;
            }
        }
    }
}

namespace MuiControl
{
    /// Drop-down time picker for MuiDateTimePicker.Time, a string such as "14:30:00".
    public class TimePickerEditor : Util.DateTimePickerEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null or unparsable string starts the picker at today's midnight, i.e. 00:00:00.
            if (!DateTime.TryParse(value as string, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time))
                time = DateTime.Today;
            var picked = Pick(provider, time, DateTimePickerFormat.Time);
            // Keeps only the time, e.g. 2:30 PM becomes "14:30:00"; when Pick returns null the
            // original string stays.
            return picked?.ToString("HH:mm:ss", CultureInfo.InvariantCulture) ?? value;
        }
    }
}
