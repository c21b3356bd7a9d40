using System;
using System.IO;
using ChangeTracker;
using Xunit;

namespace Tests
{
    public class ChangeTrackerTests : TempDirectoryTest
    {
        string Convert(string name, string xml)
        {
            var file = Path.Combine(dir, name + ".xml");
            File.WriteAllText(file, xml);
            new XmlToCppConverter().Convert(file);
            var header = Path.Combine(dir, "base_" + name + ".h");
            return File.Exists(header) ? File.ReadAllText(header) : null;
        }

        [Fact]
        public void ConvertWritesTheBaseClassBesideTheXml()
        {
            var header = Convert("main_window",
                "<Window xmlns='https://mui.obnetro.com/schema/1.1' xmlns:w='widgets'><Grid><Button Name='okButton'/><Label/>" +
                "<w:color_picker Name='picker'/></Grid></Window>");
            var nl = Environment.NewLine;
            Assert.Contains("#pragma once" + nl + "#include \"mui/mui.h\"" + nl + "#include \"mui/controls.h\"" + nl + "#include <mui/ds_window.h>" + nl +
                "#include \"widgets/color_picker.h\"", header);
            Assert.Contains("class BaseMainWindow : public Obnetro::MUI::DSWindow", header);
            Assert.Contains("    Obnetro::MUI::Button okButton;" + nl + "    ColorPicker picker;", header);
            Assert.Contains("        picker = std::make_shared<ColorPicker>(*this, ui, bridge);", header);
            Assert.Contains("        okButton = Obnetro::MUI::Button::Connect(ui, \"okButton\");" + nl + "    }", header);
            Assert.DoesNotContain("Label", header);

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
            File.SetLastWriteTime(header, past);
            Convert("window", xml);
            Assert.Equal(past, File.GetLastWriteTime(header));

            Assert.Null(Convert("other", "<Window xmlns='urn:other'><Button Name='b'/></Window>"));
        }

        [Fact]
        public void FindProjectFileLooksAboveTheXmlAndReportsWhenThereIsNone()
        {
            var ui = Directory.CreateDirectory(Path.Combine(dir, "ui")).FullName;
            var converter = new XmlToCppConverter();
            Assert.Equal("No project file (*.vcxproj) was found. Is the currently opened file even inside a project?",
                converter.FindProjectFile(Path.Combine(ui, "window.xml"), out string none));
            Assert.Null(none);

            File.WriteAllText(Path.Combine(dir, "plugin.vcxproj"), "");
            Assert.Null(new XmlToCppConverter().FindProjectFile(Path.Combine(ui, "window.xml"), out string project));
            Assert.Equal(Path.Combine(dir, "plugin.vcxproj"), project);
        }
    }
}
