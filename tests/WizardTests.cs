/*
 * Drives the plugin wizard's form and its IWizard entry points through Windows Forms controls,
 * checking how each page accepts or rejects answers, where example lists come from, and which
 * template replacements and copied files result. Each test gets a fresh temporary folder that
 * serves as the source directory and as the place where the Obnetro executable path points. The
 * two OBNETRO_EXE environment variables are cleared for each test and restored afterwards, because
 * the wizard reads them and also writes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AeroWizard;
using Microsoft.VisualStudio.TemplateWizard;
using MyProjectWizard;
using Xunit;

namespace Tests
{
    public class WizardTests : TempDirectoryTest
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the values from
        /// before they are cleared.
        /// </summary>
        readonly string[] oldPaths = { Environment.GetEnvironmentVariable("OBNETRO_EXE_X86"), Environment.GetEnvironmentVariable("OBNETRO_EXE_X64") };

        public WizardTests()
        {
            Environment.SetEnvironmentVariable("OBNETRO_EXE_X86", null);
            Environment.SetEnvironmentVariable("OBNETRO_EXE_X64", null);
        }

        /// <summary>
        /// Restores the environment variables before the base class deletes the folder, so later
        /// tests see the machine's own settings again.
        /// </summary>
        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("OBNETRO_EXE_X86", oldPaths[0]);
            Environment.SetEnvironmentVariable("OBNETRO_EXE_X64", oldPaths[1]);
            base.Dispose();
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name matches no control or more than
        /// one.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        static string Page(WizardForm form) => Find<WizardPageContainer>(form, "WizardPageContainer").SelectedPage.Name;
        /// <summary>
        /// The tests expect 1 when the current page rejects its answer and 0 when the click goes
        /// through.
        /// </summary>
        static int Next(WizardForm form) => MessageBoxes.Close(() => Find<Button>(form, "nextButton").PerformClick());

        /// <summary>
        /// Show rather than ShowDialog keeps the form non-modal, so the test can keep setting text
        /// and clicking buttons on it.
        /// </summary>
        WizardForm Open(PluginType type)
        {
            var form = new WizardForm { SourceDir = dir, PluginType = type };
            form.Show();
            return form;
        }

        /// <summary>
        /// A file is accepted as the Obnetro executable only by its name: Other.exe is refused and
        /// ObneTro.exe is accepted. Accepting it stores the file's directory in OBNETRO_EXE_X86 and
        /// flags a Visual Studio restart. An empty display name and a class name starting with a
        /// digit are refused too. The display name "my plugin" suggests the class name "Myplugin".
        /// </summary>
        [Fact]
        public void PagesGoOnOnlyWithValidAnswers()
        {
            using (var form = Open(PluginType.ObnetroXPlugin))
            {
                Assert.Equal("ExePage", Page(form));
                File.WriteAllText(Path.Combine(dir, "Other.exe"), "");
                Find<TextBox>(form, "tbX86").Text = Path.Combine(dir, "Other.exe");
                Assert.Equal(1, Next(form));
                Assert.Equal("ExePage", Page(form));

                File.WriteAllText(Path.Combine(dir, "ObneTro.exe"), "");
                Find<TextBox>(form, "tbX86").Text = Path.Combine(dir, "ObneTro.exe");
                Assert.Equal(0, Next(form));
                Assert.Equal("PluginInfoPage", Page(form));
                Assert.Equal(dir, Environment.GetEnvironmentVariable("OBNETRO_EXE_X86"));
                Assert.True(form.shouldRestartVS);

                Assert.Equal(1, Next(form));
                Assert.Equal("PluginInfoPage", Page(form));
                Find<TextBox>(form, "tbDisplayName").Text = "my plugin";
                Next(form);
                Assert.Equal("PluginGeneration", Page(form));
                Assert.Equal("Myplugin", Find<TextBox>(form, "tbBaseClassName").Text);
                Assert.Equal("Finish", Find<Button>(form, "nextButton").Text);

                Find<TextBox>(form, "tbBaseClassName").Text = "1Plugin";
                Assert.Equal(1, Next(form));
                Assert.Equal("PluginGeneration", Page(form));

                Find<Button>(form, "backButton").PerformClick();
                Assert.Equal("PluginInfoPage", Page(form));
                Next(form);
                Find<TextBox>(form, "tbBaseClassName").Text = "MyPlugin";
                Assert.Equal(0, Next(form));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(("my plugin", "MyPlugin", "DefaultExample"), (form.PluginInfo.DisplayName, form.PluginInfo.BaseClassName, form.ExampleFolder));
            }
        }

        /// <summary>
        /// Presetting OBNETRO_EXE_X86 lets the first Next pass the executable page without any
        /// input. After a display name is entered, the items in the example combo box are read as
        /// strings.
        /// </summary>
        string[] Examples(PluginType type)
        {
            Environment.SetEnvironmentVariable("OBNETRO_EXE_X86", dir);
            using (var form = Open(type))
            {
                Next(form);
                Find<TextBox>(form, "tbDisplayName").Text = "p";
                Next(form);
                return Find<ComboBox>(form, "selectedExampleComboBox").Items.Cast<object>().Select(item => item.ToString()).ToArray();
            }
        }

        /// <summary>
        /// Without examples.json there is one default entry. Valid JSON gives the list for the
        /// chosen plugin type.
        /// </summary>
        [Fact]
        public void ExamplesComeFromExamplesJsonItsLinesOrTheDefault()
        {
            Assert.Equal(new[] { "Default example" }, Examples(PluginType.ProcessingPlugin));

            var json = Path.Combine(dir, "examples.json");
            File.WriteAllText(json, "{ \"Examples\": { \"ObnetroXPlugin\": [ { \"ExampleName\": \"Hello\", \"ExampleFolder\": \"Hello\" } ],\n" +
                "\"ProcessingPlugin\": [ { \"ExampleName\": \"Filter\", \"ExampleFolder\": \"Filter\" }, { \"ExampleName\": \"Export\", \"ExampleFolder\": \"Export\" } ] } }");
            Assert.Equal(new[] { "Filter", "Export" }, Examples(PluginType.ProcessingPlugin));

            // a missing comma and closing braces: read line by line
            File.WriteAllLines(json, new[] { "{", "  \"Examples\": {", "    \"ObnetroXPlugin\": [", "      { \"ExampleName\": \"Hello\",",
                "        \"ExampleFolder\": \"Hello\" }", "    ],", "    \"ProcessingPlugin\": [", "      { \"ExampleName\": \"Filter\",",
                "        \"ExampleFolder\": \"Filter\" }", "      { \"ExampleName\": \"Export\",", "        \"ExampleFolder\": \"Export\" }", "    ]" });
            // The broken file still parses line by line. Its ObnetroXPlugin entry and both
            // ProcessingPlugin entries survive, even though a comma is missing between them.
            Assert.Equal(new[] { "Hello" }, Examples(PluginType.ObnetroXPlugin));
            Assert.Equal(new[] { "Filter", "Export" }, Examples(PluginType.ProcessingPlugin));
            // A type with no section in the file yields an empty result rather than an error.
            Assert.Empty(MyProjectWizard.Utils.ParseExamplesLineByLine(json, PluginType.MarkerPlugin.ToString()));
        }

        /// <summary>
        /// Passed to MessageBoxes.Close together with the call that opens the form modally. It does
        /// nothing while no WizardForm is open. Otherwise it fills the display name on the info
        /// page and presses Next, advancing one page per call.
        /// </summary>
        void Answer()
        {
            var form = Application.OpenForms.OfType<WizardForm>().SingleOrDefault();
            if (form == null)
                return;
            if (Page(form) == "PluginInfoPage")
                Find<TextBox>(form, "tbDisplayName").Text = "Image Tools";
            Find<Button>(form, "nextButton").PerformClick();
        }

        /// <summary>
        /// "Image Tools" becomes the class name "ImageTools". Version 1.0.0 gives a major of "01"
        /// and a minor of "00". The executable paths go into the project as $(OBNETRO_EXE_…)
        /// macros, not as the literal folder.
        /// </summary>
        [Fact]
        public void RunStartedFillsTheReplacementsAndTheSolutionFilesAreCopied()
        {
            Environment.SetEnvironmentVariable("OBNETRO_EXE_X86", dir);
            File.WriteAllText(Path.Combine(dir, ".editorconfig"), "root = true");
            File.WriteAllText(Path.Combine(dir, ".clang-format"), "IndentWidth: 4");
            var destination = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            var replacements = new Dictionary<string, string> { { "$destinationdirectory$", destination }, { "$plugintype$", "WidgetPlugin" } };
            IWizard wizard = new WizardImplementation();

            // The .vstemplate path lies in the temporary folder, which is where the .editorconfig
            // and .clang-format written above are picked up later.
            MessageBoxes.Close(() => wizard.RunStarted(null, replacements, WizardRunKind.AsNewProject, new object[] { Path.Combine(dir, "t.vstemplate") }), Answer);

            Assert.Equal(PluginType.WidgetPlugin, WizardImplementation.GetPluginType());
            Assert.Equal("Image Tools", replacements["$displayname$"]);
            Assert.Equal("ImageTools", replacements["$baseclassname$"]);
            Assert.Equal(("1.0.0", "01", "00"), (replacements["$version$"], replacements["$versionmajor$"], replacements["$versionminor$"]));
            Assert.Equal(Path.Combine("$(OBNETRO_EXE_X86)", "Obnetro.exe"), replacements["$obnetrox86exe$"]);
            Assert.Equal(Path.Combine("$(OBNETRO_EXE_X64)", "Addons64") + Path.DirectorySeparatorChar, replacements["$obnetrox64addons$"]);
            Assert.Equal("true", replacements["$enableplugin$"]);

            // Generating the project copies both formatting files into the destination unchanged.
            MessageBoxes.Close(() => wizard.ProjectFinishedGenerating(null));
            Assert.Equal("root = true", File.ReadAllText(Path.Combine(destination, ".editorconfig")));
            Assert.Equal("IndentWidth: 4", File.ReadAllText(Path.Combine(destination, ".clang-format")));
        }

        [Fact]
        public void CancellingTheFormCancelsTheWizard()
        {
            var replacements = new Dictionary<string, string> { { "$destinationdirectory$", dir } };
            // Clicking the form's own cancel button makes RunStarted throw
            // WizardCancelledException. No replacements are added before that happens.
            void Cancel() => Application.OpenForms.OfType<WizardForm>().SingleOrDefault()?.Controls.Find("cancelButton", true).OfType<Button>().Single().PerformClick();
            Assert.Throws<WizardCancelledException>(() => MessageBoxes.Close(
                () => new WizardImplementation().RunStarted(null, replacements, WizardRunKind.AsNewProject, new object[] { Path.Combine(dir, "t.vstemplate") }), Cancel));
            Assert.False(replacements.ContainsKey("$displayname$"));
        }

        [Fact]
        public void NamesPathsAndVersions()
        {
            // Spaces are dropped, the first letter is capitalised and the dot becomes an
            // underscore.
            Assert.Equal("Myplugin_v2", Utils.GetSafeFileName("my plugin.v2"));
            Assert.True(Utils.IsSafeName("My_Plugin2"));
            Assert.False(Utils.IsSafeName("2Plugin"));
            Assert.False(Utils.IsSafeName("my plugin"));
            Assert.False(Utils.IsSafeName(" "));

            // Assigning the executable's full path to Directory keeps only its parent folder. Exe
            // joins the folder and the file name again. The X64 add-on folder is Addons64, with a
            // trailing separator.
            var x64 = new ObnetroPath(EnvArch.X64, "Obnetro.exe") { Directory = Path.Combine(dir, "Obnetro.exe") };
            Assert.Equal((dir, Path.Combine(dir, "Obnetro.exe"), Path.Combine(dir, "Addons64") + Path.DirectorySeparatorChar), (x64.Directory, x64.Exe, x64.Addons));
            var x86 = new ObnetroPath(EnvArch.X86, "Obnetro.exe") { Directory = dir };
            Assert.Equal(Path.Combine(dir, "Addons") + Path.DirectorySeparatorChar, x86.Addons);

            var wizard = new WizardImplementation();
            // 8 is "10" in octal. 100 is 144 in octal, and only its last two digits, "44", are
            // expected. Single digits are padded to two places.
            Assert.Equal(new[] { "01", "10", "44" }, new[] { "1", "8", "100" }.Select(wizard.convertNumberToOctal));
        }
    }
}
