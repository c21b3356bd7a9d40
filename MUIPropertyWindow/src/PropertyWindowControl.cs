/*
 * Turns the XML of a control picked in the designer into a typed MUI control object and shows it
 * in a PropertyGrid. ShowProperties collects the name/value pairs, and CreateControl builds the
 * matching Mui* object, falling back to defaults for missing or unparsable values. Event handler
 * names already present in FileContent are copied onto the object while file updates are switched
 * off. The static CustomTab.selectedObject shares the current object with the "MUI Events" tab.
 * updateXml raises ValueChangedEvent, and AddEventToHeaderAndCppFile passes C++ snippets to the
 * callback; each does nothing when nobody listens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MuiControl;
using PropTab;
using Boolean = MuiControl.Boolean;

namespace MUIPropertyWindow
{
    /// <summary>
    /// Carries one edited MUI attribute: its name and its new value as text.
    /// </summary>
    public class MuiStringEventArgs : EventArgs
    {
        public MuiStringEventArgs(string attributeName, string attributeValue)
        {
            AttributeName = attributeName;
            AttributeValue = attributeValue;
        }

        public string AttributeName { get; }
        public string AttributeValue { get; }
    }

    /// The property window: a PropertyGrid with the "MUI Events" tab that shows the control picked in the designer.
    public class PropertyWindowControl : UserControl
    {
        public delegate void MuiStringEventHandler(object sender, MuiStringEventArgs args);

        /// Raised for every edit, with the MUI attribute name and its new value.
        public event MuiStringEventHandler ValueChangedEvent;

        /// Receives the C++ snippets for an event name typed in the "MUI Events" tab.
        public OnInsertEventSnippetToCppAndHeader onInsertEventSnippetToCppAndHeader;

        /// <summary>
        /// Text of the open document, searched for existing event handler names; null is treated as
        /// an empty string.
        /// </summary>
        public string FileContent { get; set; }

        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Fill };

        public PropertyWindowControl()
        {
            // Global scope keeps the events tab available whatever object the grid shows.
            propertyGrid.PropertyTabs.AddTabType(typeof(CustomTab), PropertyTabScope.Global);
            Controls.Add(propertyGrid);
        }

        public void updateXml(string attributeName, string attributeValue)
        {
            // With no subscribers the edit is dropped silently.
            ValueChangedEvent?.Invoke(this, new MuiStringEventArgs(attributeName, attributeValue));
        }

        public void AddEventToHeaderAndCppFile(string headerSnippet, string cppSnippet, string controlName, string eventName, string eventNameValue)
        {
            onInsertEventSnippetToCppAndHeader?.Invoke(headerSnippet, cppSnippet, controlName, eventName, eventNameValue);
        }

        public void ClearPropertyGrid()
        {
            // Empties the grid only; CustomTab.selectedObject still holds the previous control.
            propertyGrid.SelectedObject = null;
        }

        /// Shows the properties of the control described by xml: a root element named after the MUI control type
        /// (Button, Grid, ...) whose <Property> children each hold, in their first element, <PropertyName> and <PropertyValue>.
        public void ShowProperties(string xml, ParentLayoutControl parentLayoutControl)
        {
            // Malformed XML throws here, and nothing in this method catches it.
            var root = XElement.Parse(xml);
            var values = new Dictionary<string, string>();
            // Each <Property> needs a first child that holds both PropertyName and PropertyValue,
            // otherwise First or Value throws. A repeated name keeps its last value.
            foreach (var item in root.Elements("Property").Select(p => p.Elements().First()))
                values[item.Element("PropertyName").Value] = item.Element("PropertyValue").Value;

            // An unrecognised root name yields a plain MuiBaseControl with only the common
            // properties.
            var control = CreateControl(root.Name.LocalName, values);
            control.SetParentLayoutControl(parentLayoutControl);
            // The events tab gets the control through this static field, which is set before the
            // grid receives the control.
            CustomTab.selectedObject = control;

            // EventUpdateFiles is off while existing handler names are assigned and on again
            // afterwards, so these assignments are distinguishable from user edits.
            control.EventUpdateFiles = false;
            // Maps event property names to the handler names found in FileContent for this
            // control's Name.
            var handlers = CustomTab.GetEventHandlerNames(control.Name, FileContent ?? "");
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(control))
            {
                // Only properties in the Events category that have a non-empty handler found are
                // set; the others keep their defaults.
                if (property.Category == "Events" && handlers.TryGetValue(property.Name, out string handler) && handler != "")
                    property.SetValue(control, handler);
            }
            control.EventUpdateFiles = true;

            // The control is assigned last, once its values and event handlers are filled in.
            propertyGrid.SelectedObject = control;
        }

        private static MuiBaseControl CreateControl(string type, Dictionary<string, string> values)
        {
            // Missing attributes give "". Non-integers give 0, e.g. Width "12px" gives 0. Choice
            // parses enum names case-insensitively, so "center" matches Center, and otherwise
            // falls back to the given default. Flag defaults to False.
            string Text(string name) => values.TryGetValue(name, out string value) ? value : "";
            int Number(string name) => int.TryParse(Text(name), out int number) ? number : 0;
            T Choice<T>(string name, T otherwise) where T : struct => Enum.TryParse(Text(name), true, out T value) ? value : otherwise;
            Boolean Flag(string name) => Choice(name, Boolean.False);

            // The common properties are built once and passed to whichever derived control the
            // type selects.
            var b = new MuiBaseControl(Text("Name"), Number("Width"), Number("Height"), Number("Left"), Number("Top"),
                Choice("Align", Align.Fill), Choice("IsEnabled", Boolean.True), Choice("Visibility", Visibility.Visible),
                Number("MarginLeft"), Number("MarginTop"), Number("MarginRight"), Number("MarginBottom"), Flag("AlignWithMargins"), ToColor(Text("Color")));

            switch (type)
            {
                case "Button": return new MuiButton(b, Text("Label"), Text("OnClick"));
                case "CaptionPanel": return new MuiCaptionPanel(b, Text("Title"));
                case "CheckBox": return new MuiCheckBox(b, Flag("IsChecked"), Text("Label"));
                case "CheckListBox": return new MuiCheckListBox(b, Choice("SelectionMode", SelectionModeEnum.Single));
                case "ComboBox": return new MuiComboBox(b, Flag("IsEditable"));
                case "DateTimePicker":
                    // Day first, e.g. "5/3/2020" is 5 March. On failure the date stays
                    // default(DateTime).
                    DateTime.TryParseExact(Text("Date"), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date);
                    return new MuiDateTimePicker(b, date, Text("Time"));
                case "DrawGrid": return new MuiDrawGrid(b);
                case "Grid": return new MuiGrid(b, Number("Rows"), Number("Columns"), Number("PaddingLeft"), Number("PaddingTop"), Number("PaddingRight"), Number("PaddingBottom"));
                // The icon name is upper-cased before it is shown.
                case "IconButton": return new MuiIconButton(b, Text("IconName").ToUpperInvariant(), Text("OnClick"));
                case "Image": return new MuiImage(b, Text("Src"), Choice("Stretch", StretchEnum.Fill));
                case "Label": return new MuiLabel(b, Text("Text"), Choice("TextAlign", TextAlign.Left), Choice("TextVerticalAlign", VerticalTextAlign.Top));
                case "ListBox": return new MuiListBox(b, Choice("SelectionMode", SelectionModeEnum.Single));
                case "Memo": return new MuiMemo(b, Text("Text"), Flag("IsReadOnly"));
                case "RadioButton": return new MuiRadioButton(b, Text("Label"), Flag("IsChecked"));
                case "SearchEdit": return new MuiSearchEdit(b, Text("Text"));
                case "Splitter": return new MuiSplitter(b, Flag("HasCaption"));
                case "StackPanel":
                    return new MuiStackPanel(b, Choice("Orientation", OrientationEnum.Vertical), Choice("VerticalAlignment", VerticalAlignmentEnum.Stretch),
                        Choice("HorizontalAlignment", HorizontalAlignmentEnum.Stretch), Number("Spacing"));
                case "TabControl": return new MuiTabControl(b);
                case "TextBox":
                    return new MuiTextBox(b, Text("TextHint"), Flag("IsReadOnly"), Text("Text"), Flag("Numeric"), Number("MinValue"), Number("MaxValue"),
                        Text("PasswordChar"), Choice("ValidateType", TextBoxValidatorTypeEnum.None));
                case "TreeView": return new MuiTreeView(b);
                default: return b;
            }
        }

        /// A colour written as a name (through the colour table) or as BGR hex, as MuiBaseControl.Color writes it.
        private static System.Drawing.Color ToColor(string value)
        {
            // The value is lowered before the colour-name lookup, and a leading '#' is stripped
            // from the result.
            var hex = MUIPropertyWindow.Controls.Utils.GetHexValFromColorName(value.ToLowerInvariant()).TrimStart('#');
            // Anything other than exactly six hex digits gives Color.Empty.
            if (hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int bgr))
                return System.Drawing.Color.Empty;
            // The hex number is read as BGR: "0000FF" gives bgr 0xFF, so R=255, G=0, B=0 (red),
            // while "FF0000" gives blue. Alpha is 255.
            return System.Drawing.Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, bgr >> 16);
        }
    }
}
