/*
 * Tests the editor-side change tracking and the XML-to-C++ header generation against editor
 * interfaces faked in memory. Fake<T> turns each call on an editor interface into a call of a
 * function of the method name and argument array, and TextView builds a text view and buffer over
 * a string with it. The tracking tests either drive TypeCharFilter commands or call private static
 * helpers of ChangeTracker.Utils through reflection, passing and reading out parameters in the
 * same argument array. The conversion tests write XML into dir and read the header the converter
 * leaves beside it. TypeCharFilter, MUIDesignerToolWindowControl and Utils keep static state,
 * which these tests set and read directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Threading.Tasks;
using ChangeTracker;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using MUIDesignerNamespace;
using Xunit;

namespace Tests
{
    /// An interface of Visual Studio's editor, answered by a function of the called method's name and arguments.
    class Fake<T> : RealProxy
    {
        /// <summary>
        /// Receives each intercepted call's method name and argument array; it sets out parameters
        /// by writing into the array at their position, and returns the call's result, or null for
        /// S_OK.
        /// </summary>
        private readonly Func<string, object[], object> answer;
        private Fake(Func<string, object[], object> answer) : base(typeof(T)) { this.answer = answer; }

        /// <summary>
        /// Creates a transparent proxy that implements T, so the fake can be passed wherever the
        /// code expects the editor's object.
        /// </summary>
        public static T Of(Func<string, object[], object> answer) => (T)new Fake<T>(answer).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var args = call.Args;
            // The same args array is sent back as the out arguments, so a value written by answer
            // reaches the caller's out parameter; a null answer becomes S_OK, the HRESULT for
            // success.
            return new ReturnMessage(answer(call.MethodName, args) ?? VSConstants.S_OK, args, args.Length, call.LogicalCallContext, call);
        }
    }

    public class ChangeTrackerTests : TempDirectoryTest
    {
        /// A text view showing text, one line per '\n'.
        static IVsTextView TextView(string text)
        {
            // Each '\n' ends a line, so the '\r' of a \r\n break stays at the end of its line.
            var lines = text.Split('\n');
            int Position(object line, object index) => lines.Take((int)line).Sum(l => l.Length + 1) + (int)index;
            var buffer = Fake<IVsTextLines>.Of((name, args) =>
            {
                if (name == "GetLineCount") args[0] = lines.Length;
                // The reported length leaves out a trailing '\r', so a line's length excludes its
                // line break.
                if (name == "GetLengthOfLine") args[1] = lines[(int)args[0]].TrimEnd('\r').Length;
                // Returns the text from the start position to the end position, both converted by
                // Position, so the span may cross line breaks.
                if (name == "GetLineText") args[4] = text.Substring(Position(args[0], args[1]), Position(args[2], args[3]) - Position(args[0], args[1]));
                return null;
            });
            return Fake<IVsTextView>.Of((name, args) =>
            {
                if (name == "GetBuffer") args[0] = buffer;
                // A filter added to the view is given a next command target that answers S_OK to
                // every call.
                if (name == "AddCommandFilter") args[1] = Fake<IOleCommandTarget>.Of((n, a) => null);
                return null;
            });
        }

        [Fact]
        public void BackspaceInAMuiXmlRestartsTheRefreshTimerAndMovingTheCaretDoesNot()
        {
            // A fresh name on each run makes xml differ from any content an earlier test left in
            // the static OldFileContent, so the first assertion cannot pass by accident.
            var xml = "<Window xmlns='https://mui.obnetro.com/schema/1.1'><Button Name='b" + Guid.NewGuid().ToString("N") + "'/></Window>";
            var filter = new TypeCharFilter(TextView(xml), null);
            var group = VSConstants.VSStd2K;
            // Moving the caret left must not start a refresh: after the wait, OldFileContent still
            // is not xml.
            filter.Exec(ref group, (uint)VSConstants.VSStd2KCmdID.LEFT, 0, IntPtr.Zero, IntPtr.Zero);
            Thread.Sleep(1000);
            Assert.NotEqual(xml, TypeCharFilter.OldFileContent);

            // A backspace starts the refresh timer; within the wait the view's text reaches both
            // OldFileContent and the designer's FileContent.
            filter.Exec(ref group, (uint)VSConstants.VSStd2KCmdID.BACKSPACE, 0, IntPtr.Zero, IntPtr.Zero);
            Thread.Sleep(1000);
            Assert.Equal(xml, TypeCharFilter.OldFileContent);
            Assert.Equal(xml, MUIDesignerToolWindowControl.FileContent);

            // a second view's filter takes over the timer: the first view's timer no longer refreshes
            filter.Exec(ref group, (uint)VSConstants.VSStd2KCmdID.BACKSPACE, 0, IntPtr.Zero, IntPtr.Zero);
            // Creating a filter for a second view is enough for that view to take the timer over.
            new TypeCharFilter(TextView(xml), null);
            TypeCharFilter.FileContent = xml + " ";
            Thread.Sleep(1000);
            Assert.Equal(xml, TypeCharFilter.OldFileContent);
        }

        [Fact]
        public void AnAttributeValueIsFoundPastEarlierMentionsOfItsName()
        {
            // MarginTop contains the attribute name Top and comes first, so a search that stopped
            // at the first mention would return the span of "4" instead of "10".
            var xml = "<Window xmlns=\"https://mui.obnetro.com/schema/1.1\"><Grid><Button Name=\"TopButton\" MarginTop=\"4\" Top=\"10\"/></Grid></Window>";
            const string xPath = "/Window/Grid/Button";
            MUIDesignerToolWindowControl.FileContent = xml;
            // ControlXPath is static, so the property is set with a null target; it names the
            // Button element whose attributes are searched.
            typeof(ChangeTracker.Utils).GetProperty("ControlXPath").SetValue(null, xPath);
            // as UpdateXmlAttributes finds the span of the value to replace
            var index = Invoke("GetIndexOfXPathComponent", new object[] { xml, xPath, null });
            // The last two elements are out parameters, the start offset and the length of the
            // value, read back from the array after the call.
            var args = new object[] { index, "Top", TextView(xml), null, null };
            // Running on a task bounded by Wait(5000) makes a search that never ends fail the test
            // instead of hanging it, since Wait returns false after five seconds.
            Assert.True(Task.Run(() => Invoke("FindIndexOfReplacement", args)).Wait(5000));
            Assert.Equal("10", xml.Substring((int)args[3], (int)args[4]));
        }

        [Fact]
        public void SelectingAControlSelectsItsNameWhateverTheLineBreaks()
        {
            // The same document is checked with both break styles, because the buffer reports line
            // lengths without '\r' while text offsets include it.
            foreach (var lineBreak in new[] { "\n", "\r\n" })
            {
                var xml = string.Join(lineBreak, "<Window xmlns=\"https://mui.obnetro.com/schema/1.1\">", "  <Grid>", "    <Button Name=\"ok\"/>", "  </Grid>", "</Window>");
                // The last three elements receive the out values: the line, the column and a name.
                var args = new object[] { xml, "/Window/Grid/Button", TextView(xml), null, null, null };
                Invoke("GetLineAndColOfXPathControl", args);
                Assert.Equal((2, "Button"), ((int)args[3], xml.Split('\n')[2].Substring((int)args[4], ((string)args[5]).Length)));
            }
        }

        /// <summary>
        /// MethodInfo.Invoke writes ref and out results back into args, which is how the tests read
        /// them.
        /// </summary>
        static object Invoke(string method, object[] args) =>
            typeof(ChangeTracker.Utils).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        string Convert(string name, string xml)
        {
            // The XML is written into dir so the converter places base_<name>.h beside it.
            var file = Path.Combine(dir, name + ".xml");
            File.WriteAllText(file, xml);
            new XmlToCppConverter().Convert(file);
            var header = Path.Combine(dir, "base_" + name + ".h");
            // Null means the converter wrote no header, as for XML it rejects.
            return File.Exists(header) ? File.ReadAllText(header) : null;
        }

        [Fact]
        public void ConvertWritesTheBaseClassBesideTheXml()
        {
            // A Window root holding a named MUI control, an unnamed one and a named custom element
            // from the widgets namespace.
            var header = Convert("main_window",
                "<Window xmlns='https://mui.obnetro.com/schema/1.1' xmlns:w='widgets'><Grid><Button Name='okButton'/><Label/>" +
                "<w:color_picker Name='picker'/></Grid></Window>");
            var nl = Environment.NewLine;
            // The custom element color_picker in namespace widgets becomes an include of
            // widgets/color_picker.h, after the library includes.
            Assert.Contains("#pragma once" + nl + "#include \"mui/mui.h\"" + nl + "#include \"mui/controls.h\"" + nl + "#include <mui/ds_window.h>" + nl +
                "#include \"widgets/color_picker.h\"", header);
            Assert.Contains("class BaseMainWindow : public Obnetro::MUI::DSWindow", header);
            // Fields follow document order, okButton before picker; the custom field is typed
            // ColorPicker, its element name in Pascal case.
            Assert.Contains("    Obnetro::MUI::Button okButton;" + nl + "    ColorPicker picker;", header);
            // The custom field is created with make_shared, and the MUI control is connected by
            // its Name in the constructor's last statement.
            Assert.Contains("        picker = std::make_shared<ColorPicker>(*this, ui, bridge);", header);
            Assert.Contains("        okButton = Obnetro::MUI::Button::Connect(ui, \"okButton\");" + nl + "    }", header);
            // A control without Name gets neither a field nor a connect line.
            Assert.DoesNotContain("Label", header);

            // A StackPanel root yields a component class derived from DSComponent, with public
            // fields and a constructor taking the window and the UI pointer.
            var component = Convert("side_panel", "<StackPanel xmlns='https://mui.obnetro.com/schema/1.1'><CheckBox Name='agree'/></StackPanel>");
            Assert.Contains("class BaseSidePanel : public Obnetro::MUI::DSComponent", component);
            Assert.Contains("public:" + nl + "    Obnetro::MUI::CheckBox agree;", component);
            Assert.Contains("Obnetro::MUI::DSWindow& window, Obnetro::MUI::WindowPtr& ui", component);
        }

        [Fact]
        public void ConvertLeavesAnUpToDateHeaderAndInvalidXmlAlone()
        {
            const string xml = "<Window xmlns='https://mui.obnetro.com/schema/1.1'><Button Name='b'/></Window>";
            Convert("window", xml);
            var header = Path.Combine(dir, "base_window.h");
            var past = new DateTime(2020, 1, 1);
            // Moving the write time back makes any rewrite visible: the second conversion of the
            // same XML leaves it as set, even though the header is now older than its XML.
            File.SetLastWriteTime(header, past);
            Convert("window", xml);
            Assert.Equal(past, File.GetLastWriteTime(header));

            // XML outside the MUI namespace gives no header.
            Assert.Null(Convert("other", "<Window xmlns='urn:other'><Button Name='b'/></Window>"));
        }

        [Fact]
        public void FindProjectFileLooksAboveTheXmlAndReportsWhenThereIsNone()
        {
            var ui = Directory.CreateDirectory(Path.Combine(dir, "ui")).FullName;
            var converter = new XmlToCppConverter();
            // With no .vcxproj in ui or any directory above it, FindProjectFile returns this
            // message and sets the out path to null.
            Assert.Equal("No project file (*.vcxproj) was found. Is the currently opened file even inside a project?",
                converter.FindProjectFile(Path.Combine(ui, "window.xml"), out string none));
            Assert.Null(none);

            // A project file one directory above the XML is found, and success is reported by a
            // null message.
            File.WriteAllText(Path.Combine(dir, "plugin.vcxproj"), "");
            Assert.Null(new XmlToCppConverter().FindProjectFile(Path.Combine(ui, "window.xml"), out string project));
            Assert.Equal(Path.Combine(dir, "plugin.vcxproj"), project);
        }
    }
}
