/*
 * Tests the MUI property window, which loads a control's properties from designer XML into the
 * MuiControl classes shown in a PropertyGrid and reports edits back as attribute changes. Each
 * test builds XML with Xml and shows it with Show under a parent layout built by Parent. It then
 * edits the returned control and checks the attribute changes collected from ValueChangedEvent and
 * the snippet requests collected from onInsertEventSnippetToCppAndHeader. Show reads the shown
 * control back from CustomTab.selectedObject, which ShowProperties sets. Further tests cover the
 * date and time drop-down editors and reading handler names from C++ event bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MuiControl;
using MUIPropertyWindow;
using PropTab;
using Xunit;

namespace Tests
{
    public class PropertyWindowTests
    {
        readonly PropertyWindowControl window;
        /// <summary>
        /// Each reported change as AttributeName=AttributeValue, in the order reported.
        /// </summary>
        readonly List<string> changes = new List<string>();
        /// <summary>
        /// Each snippet request as its five arguments joined with '|': header code, cpp code,
        /// control, event and handler.
        /// </summary>
        readonly List<string> snippets = new List<string>();

        public PropertyWindowTests()
        {
            // xUnit creates a new instance for each test, so this runs before every test and hooks
            // lists that start empty.
            new PropertyWindow();
            window = PropertyWindow.GetPropertyWindow();
            window.ValueChangedEvent += (sender, e) => changes.Add(e.AttributeName + "=" + e.AttributeValue);
            window.onInsertEventSnippetToCppAndHeader = (header, cpp, control, eventName, handler) =>
                snippets.Add(string.Join("|", header, cpp, control, eventName, handler));
        }

        static string Xml(string type, params string[] nameValues)
        {
            var properties = "";
            // Each name-value pair becomes one Property element: Xml("Label", "Name", "t") gives
            // <Label><Property><Item><PropertyName>Name</PropertyName><PropertyValue>t</PropertyValue></Item></Property></Label>.
            // An odd count of strings throws on the missing value.
            for (int i = 0; i < nameValues.Length; i += 2)
                properties += $"<Property><Item><PropertyName>{nameValues[i]}</PropertyName><PropertyValue>{nameValues[i + 1]}</PropertyValue></Item></Property>";
            return $"<{type}>{properties}</{type}>";
        }

        static ParentLayoutControl Parent(ParentLayoutControl.ParentLayoutControlEnum kind,
            ParentLayoutControl.StackPanelOrientation orientation = ParentLayoutControl.StackPanelOrientation.None) =>
            new ParentLayoutControl { parentLayoutControlEnum = kind, stackPanelOrientation = orientation };

        MuiBaseControl Show(string xml, ParentLayoutControl parent)
        {
            window.ShowProperties(xml, parent);
            // Changes reported while loading are dropped, so only the test's own edits are
            // checked.
            changes.Clear();
            return (MuiBaseControl)CustomTab.selectedObject;
        }

        [Fact]
        public void ShowPropertiesBuildsTheControlsClassWithTheXmlValues()
        {
            var label = (MuiLabel)Show(Xml("Label", "Name", "title", "Text", "Hello", "TextAlign", "Center", "Width", "120",
                "MarginTop", "3", "IsEnabled", "False", "Color", "red"), Parent(ParentLayoutControl.ParentLayoutControlEnum.Grid));
            // Numbers are parsed to ints, and IsEnabled to the Boolean enum of MuiControl rather
            // than bool.
            Assert.Equal(("title", "Hello", TextAlign.Center, 120, 3, MuiControl.Boolean.False), (label.Name, label.Text, label.TextAlign, label.Size.Width, label.Margin.Top, label.Enabled));
            Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0).ToArgb(), label.Color.ToArgb());
            // A hex colour is read with its bytes reversed: #102030 gives red 0x30, green 0x20 and
            // blue 0x10.
            Assert.Equal(System.Drawing.Color.FromArgb(0x30, 0x20, 0x10).ToArgb(), Show(Xml("Label", "Color", "#102030"), default).Color.ToArgb());
            // Named colours map as Color.FromName maps them.
            foreach (var name in new[] { "AliceBlue", "BlanchedAlmond", "Ivory", "PeachPuff", "Tomato" })
                Assert.Equal(System.Drawing.Color.FromName(name).ToArgb(), Show(Xml("Label", "Color", name), default).Color.ToArgb());

            var types = new[] { "Button", "CaptionPanel", "CheckBox", "CheckListBox", "ComboBox", "DateTimePicker", "DrawGrid", "Grid", "IconButton",
                "Image", "Label", "ListBox", "Memo", "RadioButton", "SearchEdit", "Splitter", "StackPanel", "TabControl", "TextBox", "TreeView" };
            foreach (var type in types)
                Assert.Equal("MuiControl.Mui" + type, Show(Xml(type, "Name", "c"), default).GetType().ToString());
            // A Window has no class of its own and gets the base MuiBaseControl.
            Assert.Equal(typeof(MuiBaseControl), Show(Xml("Window", "Name", "w"), default).GetType());
        }

        [Fact]
        public void EditsAreReportedAsMuiAttributes()
        {
            var checkBox = (MuiCheckBox)Show(Xml("CheckBox", "Name", "check", "IsChecked", "True"), default);
            checkBox.Checked = MuiControl.Boolean.False;
            checkBox.Color = System.Drawing.Color.FromArgb(0x11, 0x22, 0x33);
            checkBox.Text = "Agree";
            checkBox.Visible = Visibility.Collapsed;
            checkBox.Margin.Right = 7;
            // Edits are reported in order under MUI attribute names: Checked as IsChecked, Text as
            // Label, Visible as Visibility, a margin side as MarginRight. The colour 0x11, 0x22,
            // 0x33 is written blue first as 332211, the reverse of how #102030 is read.
            Assert.Equal(new[] { "IsChecked=False", "Color=332211", "Label=Agree", "Visibility=Collapsed", "MarginRight=7" }, changes);
        }

        [Fact]
        public void MarginAndSizeObeyTheParentLayout()
        {
            var inGrid = Show(Xml("Button", "Name", "b", "Width", "80", "Height", "20"), Parent(ParentLayoutControl.ParentLayoutControlEnum.Grid));
            inGrid.Margin.Left = 5;
            inGrid.Size.Width = 90;
            inGrid.Size.Height = 30;
            // Inside a Grid the margin edit is neither reported nor kept, Left staying 0, while
            // both size edits are reported.
            Assert.Equal(new[] { "Width=90", "Height=30" }, changes);
            Assert.Equal(0, inGrid.Margin.Left);

            var vertical = Show(Xml("TextBox", "Name", "t", "Width", "80", "Height", "20"),
                Parent(ParentLayoutControl.ParentLayoutControlEnum.StackPanel, ParentLayoutControl.StackPanelOrientation.Vertical));
            vertical.Size.Width = 100;
            vertical.Size.Height = 25;
            // A vertical StackPanel drops a width edit, keeping the loaded 80, and reports the
            // height; a horizontal one does the reverse.
            Assert.Equal(new[] { "Height=25" }, changes);
            Assert.Equal(80, vertical.Size.Width);

            var horizontal = Show(Xml("TextBox", "Name", "t"),
                Parent(ParentLayoutControl.ParentLayoutControlEnum.StackPanel, ParentLayoutControl.StackPanelOrientation.Horizontal));
            horizontal.Size.Height = 25;
            horizontal.Size.Width = 100;
            Assert.Equal(new[] { "Width=100" }, changes);

            var free = Show(Xml("Image", "Name", "i"), Parent(ParentLayoutControl.ParentLayoutControlEnum.None));
            free.Margin.Top = 4;
            free.Size.Width = 50;
            // With no layout parent the margin edit is reported and the size edit is not.
            Assert.Equal(new[] { "MarginTop=4" }, changes);
        }

        [Fact]
        public void EventNamesBoundInFileContentAreLoadedWithoutSnippetRequests()
        {
            // The binding for when is found among those of other controls; the OnChange name comes
            // from here, not from the XML's fromXml.
            window.FileContent = "\tother.OnChange += event(&ExportDialog::onOtherChange);\n\twhen.OnChange += event(&ExportDialog::onWhenChange);\n";
            var picker = (MuiDateTimePicker)Show(Xml("DateTimePicker", "Name", "when", "OnChange", "fromXml", "Date", "5/11/2026"), default);
            // The Date value is read day first.
            Assert.Equal(("onWhenChange", new DateTime(2026, 11, 5)), (picker.OnChange, picker.Date));
            // Names loaded from bindings request no snippets, and EventUpdateFiles is left true.
            Assert.Empty(snippets);
            Assert.True(picker.EventUpdateFiles);
        }

        [Fact]
        public void TypedEventNameRequestsSnippetsAndAnInvalidOneNone()
        {
            var picker = (MuiDateTimePicker)Show(Xml("DateTimePicker", "Name", "when"), default);
            // A valid new name requests one snippet pair, with EVENTNAME and CLASSNAME left as
            // placeholders and the control's parameter typed after its kind.
            picker.OnChange = "onWhenChange";
            Assert.Equal("\tvoid EVENTNAME(Obnetro::MUI::DateTimePicker& dateTimePicker, Obnetro::MUI::EventArgs& args);\n|" +
                "\n\nvoid CLASSNAME::EVENTNAME(Obnetro::MUI::DateTimePicker& dateTimePicker, Obnetro::MUI::EventArgs& args)\n{\n\n}|when|OnChange|onWhenChange",
                Assert.Single(snippets));

            // An invalid identifier shows one message box, which Close dismisses so the setter
            // returns; the old name stays and no snippet is requested.
            Assert.Equal(1, MessageBoxes.Close(() => picker.OnChange = "not a name"));
            Assert.Equal("onWhenChange", picker.OnChange);
            Assert.Single(snippets);

            var unnamed = (MuiDateTimePicker)Show(Xml("DateTimePicker"), default);
            // A control without Name cannot bind a handler: it shows a message box, keeps no value
            // and requests no snippet.
            Assert.Equal(1, MessageBoxes.Close(() => unnamed.OnChange = "onChange"));
            Assert.Null(unnamed.OnChange);
            Assert.Single(snippets);
        }

        /// The grid's drop-down, where the user picks 4 March 2026, 14:30.
        class DropDown : IServiceProvider, IWindowsFormsEditorService
        {
            public DateTimePicker Shown;
            /// <summary>
            /// Returns itself for any service type, so the editor gets this object as its editor
            /// service.
            /// </summary>
            public object GetService(Type serviceType) => this;
            /// <summary>
            /// Keeps the shown picker so the test can check that it is disposed after EditValue
            /// returns.
            /// </summary>
            public void DropDownControl(Control control) => (Shown = (DateTimePicker)control).Value = new DateTime(2026, 3, 4, 14, 30, 0);
            public void CloseDropDown() { }
            public DialogResult ShowDialog(Form dialog) => DialogResult.None;
        }

        [Fact]
        public void DateAndTimeArePickedInADropDownPickerThatIsThenReleased()
        {
            var dropDown = new DropDown();
            // EditValue returns the value the picker holds when DropDownControl returns, and
            // disposes the picker.
            Assert.Equal(new DateTime(2026, 3, 4, 14, 30, 0), new MuiControl.Util.DateTimePickerEditor().EditValue(null, dropDown, DateTime.Today));
            Assert.True(dropDown.Shown.IsDisposed);
            // The time editor takes and returns a string in 24-hour HH:mm:ss form.
            Assert.Equal("14:30:00", new TimePickerEditor().EditValue(null, dropDown, "09:00:00"));
            Assert.True(dropDown.Shown.IsDisposed);
        }

        [Fact]
        public void EventHandlerNamesAreReadFromCppBindings()
        {
            // Showing a ListBox first decides which events GetEventHandlerNames reports: every
            // event of the selected control, OnClick and OnSelectedIndexChanged, with an empty
            // name where none is bound.
            Show(Xml("ListBox", "Name", "list"), default);
            var cpp = "void MyPlugin::bindEvents()\n{\n\tlist.OnClick += event(&MyPlugin::onListClick);\n\tbutton1.OnClick += event(&MyPlugin::onButtonClick);\n}";
            var names = CustomTab.GetEventHandlerNames("list", cpp);
            Assert.Equal(new Dictionary<string, string> { { "OnClick", "onListClick" }, { "OnSelectedIndexChanged", "" } }, names);
            // An empty control name matches no binding, so every name is empty.
            Assert.All(CustomTab.GetEventHandlerNames("", cpp).Values, v => Assert.Equal("", v));

            // one event's name begins another's, one control's ends another's
            Show(Xml("CheckListBox", "Name", "tasks"), default);
            cpp = "\ttasks.OnClickCheck += event(&MyPlugin::onTasksClickCheck);\n\tsubtasks.OnClick += event(&MyPlugin::onSubtasksClick);\n\ttasks.OnClick += event(&MyPlugin::onTasksClick);";
            // Matching takes whole names: tasks.OnClickCheck does not give OnClick, and
            // subtasks.OnClick does not count for tasks.
            Assert.Equal(new Dictionary<string, string> { { "OnClick", "onTasksClick" }, { "OnClickCheck", "onTasksClickCheck" } }, CustomTab.GetEventHandlerNames("tasks", cpp));
        }

        [Fact]
        public void MuiEventsTabIsOfferedForMuiControls()
        {
            var button = Show(Xml("Button", "Name", "b"), default);
            // The window holds exactly one PropertyGrid, and that grid holds exactly one
            // CustomTab.
            var grid = window.Controls.OfType<PropertyGrid>().Single();
            var tab = grid.PropertyTabs.OfType<CustomTab>().Single();
            Assert.Same(button, grid.SelectedObject);
            Assert.True(tab.CanExtend(button));
            Assert.Equal(new[] { "OnClick" }, tab.GetProperties(null, button, null).Cast<PropertyDescriptor>().Select(p => p.Name));

            // ClearPropertyGrid leaves the grid with no selection.
            window.ClearPropertyGrid();
            Assert.Null(grid.SelectedObject);
        }
    }
}
