/*
 * Tests XmlValidator, the Field model of generated members, and Utils.MoveMuiLibraryToAppData, all
 * working on files under dir. Validation and the upward search read real files, and Field is built
 * from parsed XElements. The library test places a library folder beside the assembly of Utils and
 * points the local application data folder into dir through XDG_DATA_HOME, restoring the variable
 * and removing the folder afterwards.
 */
using System;
using System.IO;
using System.Xml.Linq;
using MUIDesignerNamespace;
using Xunit;

namespace Tests
{
    public class DesignerTests : TempDirectoryTest
    {
        [Fact]
        public void ValidateAcceptsOnlyWellFormedMuiDocuments()
        {
            var validator = new XmlValidator();
            var file = Path.Combine(dir, "window.xml");
            File.WriteAllText(file, "<Window xmlns='https://mui.obnetro.com/schema/1.1'><Button Name='b'/></Window>");

            // Validate checks the content it is passed; null content makes it read the file
            // instead, so the same call on a missing file fails.
            Assert.True(validator.Validate(file, File.ReadAllText(file)));
            Assert.True(validator.Validate(file, null));
            // An unclosed Button element makes the document malformed; a root outside the MUI
            // namespace is rejected even though it is well formed.
            Assert.False(validator.Validate(file, "<Window xmlns='https://mui.obnetro.com/schema/1.1'><Button></Window>"));
            Assert.False(validator.Validate(file, "<Window xmlns='urn:other'/>"));
            Assert.False(validator.Validate(Path.Combine(dir, "missing.xml"), null));
        }

        [Fact]
        public void SearchUpFindsTheNearestMatchAboveOrThrows()
        {
            var deep = Directory.CreateDirectory(Path.Combine(dir, "ui", "settings")).FullName;
            File.WriteAllText(Path.Combine(dir, "plugin.vcxproj"), "");
            // The search starts two levels below dir and climbs until the pattern matches,
            // returning the full path of the match.
            Assert.Equal(Path.Combine(dir, "plugin.vcxproj"), XmlValidator.SearchUp(deep, "*.vcxproj", false));
            // When no directory up to the root holds a match, SearchUp throws
            // NullReferenceException instead of returning null.
            Assert.Throws<NullReferenceException>(() => XmlValidator.SearchUp(deep, "*.no-such-project", false));
        }

        [Fact]
        public void FieldsOfMuiControlsAndCustomElements()
        {
            var mui = Field.FromXML(XElement.Parse("<Button xmlns='https://mui.obnetro.com/schema/1.1' Name='okButton'/>"));
            // An element in the MUI namespace maps to the C++ type of the same name in the MUI
            // library's namespace, and keeps its XML namespace.
            Assert.Equal(("okButton", "Obnetro::MUI::Button", "https://mui.obnetro.com/schema/1.1"), (mui.Name, mui.Type, mui.Namespace));

            var custom = Field.FromXML(XElement.Parse("<color_picker xmlns='widgets' Name='picker'/>"));
            // An element in any other namespace is a custom widget: color_picker gives the type
            // ColorPicker and stays the FileName of its header.
            Assert.Equal(("picker", "ColorPicker", "widgets", "color_picker"), (custom.Name, custom.Type, custom.Namespace, custom.FileName));

            // ToClassName turns each underscore-separated part into Pascal case: base_my_window
            // gives Base + My + Window.
            Assert.Equal("BaseMyWindow", Field.ToClassName("base_my_window"));
        }

        [Fact]
        public void MuiLibraryIsCopiedToAppDataUnlessForbidden()
        {
            var shipped = Path.Combine(Path.GetDirectoryName(typeof(Utils).Assembly.Location), "library");
            Directory.CreateDirectory(Path.Combine(shipped, "include"));
            File.WriteAllText(Path.Combine(shipped, "include", "mui.h"), "// mui");
            var oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            try
            {
                // Where LocalApplicationData is read from XDG_DATA_HOME, as on Unix, the path in
                // copied lies inside dir.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
                var copied = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obnetro Extensions", "library", "include", "mui.h");

                // With DO_NOT_UPDATE_DS_LIBS set, the call copies nothing.
                Environment.SetEnvironmentVariable("DO_NOT_UPDATE_DS_LIBS", "1");
                Utils.MoveMuiLibraryToAppData();
                Assert.False(File.Exists(copied));

                // Setting the variable to null removes it, so the next call copies the library.
                Environment.SetEnvironmentVariable("DO_NOT_UPDATE_DS_LIBS", null);
                Utils.MoveMuiLibraryToAppData();
                Assert.Equal("// mui", File.ReadAllText(copied));
            }
            finally
            {
                // The library folder was created beside the test assembly, so it is deleted here
                // even when an assertion fails.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
                Directory.Delete(shipped, true);
            }
        }
    }
}
