/*
 * Runs a three-page wizard dialog that collects the Obnetro executable locations, the plugin
 * metadata and the generation options, and exposes the results through public properties that the
 * caller reads after the dialog returns OK. Each page's Initialize handler copies stored values
 * into its controls. Its Commit handler validates them, cancelling navigation on bad input, and
 * stores them. Rollback handlers store values when the user goes back, so edits survive the next
 * visit. The _frozen flag mutes the change handlers while code rewrites controls. SourceDir and
 * PluginType must be set before the last page opens, because it loads examples.json from SourceDir
 * filtered by PluginType.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using AeroWizard;
using System.IO;
using Newtonsoft.Json.Linq;

namespace MyProjectWizard
{
    public partial class WizardForm : Form
    {
        /// <summary>
        /// Names of the environment variables that hold each executable's folder; a custom-location
        /// commit writes the parent folder of the chosen exe into them.
        /// </summary>
        private const string ObnetroDirX64Env = "OBNETRO_EXE_X64";
        private const string ObnetroDirX86Env = "OBNETRO_EXE_X86";
        internal const string ObnetroExtensions = "Obnetro Extensions";

        // Environment variable containing path to MUI3
        internal const string MUI3PathEnv = "MUI3_LIB_ROOT";
        internal const string MUI3PathEnvOld = "MUI3_LIB_PATH";
        // Common library for all libraries
        internal const string CommonLibPathEnv = "COMMON_LIB_ROOT"; 
        // Dcom library for creation plugins
        internal const string DcomlibPathEnv = "DCOM_LIB_ROOT";
        // Environment variable that prohibits auto updating
        internal const string DoNotUpdateLibEnv = "DO_NOT_UPDATE_DS_LIBS";

        // Obnetro uses its own variable.
        private const string VsMUiPathEnv = "$(MUI3_LIB_ROOT)";

        // Indicates if the VS needs to be restarted to apply changes
        public bool shouldRestartVS = false;

        /// <summary>
        /// Paths typed or browsed in custom mode, kept here so that switching the radio buttons
        /// away and back restores them in the text boxes.
        /// </summary>
        private string _customX86Path = null;
        private string _customX64Path = null;
        /// <summary>
        /// While true, the radio and text change handlers return at once, so writes made by code
        /// don't overwrite the custom paths.
        /// </summary>
        private bool _frozen = false;
        /// <summary>
        /// Makes environment detection and the default radio choice run only on the first visit to
        /// the page; later visits keep the user's choice.
        /// </summary>
        private bool _exePageInitialized = false;

        //Paths to environment variable and if there is MUI3 Library
        public string SourceDir { get; internal set; }
        public string MUiPath { get; private set; }
        public bool GenerateExample { get; private set; }
        private bool IsMUiPathFromEnvironmentVariables { get; set; }
        /// <summary>
        /// Set here only to the Visual Studio variable forms of the environment variable names,
        /// when the environment option is in use.
        /// </summary>
        public ObnetroPath X86DirPath { get; }
        public ObnetroPath X64DirPath { get; }
        /// <summary>
        /// Starts true to match the checkbox; copied into the checkbox on each page init and read
        /// back only on a successful commit.
        /// </summary>
        public bool EnablePlugin { get; private set; } = true;

        // Returns path to Environment variable as string
        public string getMUIPath => MUI3PathEnv;
        public string getDS64Path => ObnetroDirX64Env;
        public string getDS86Path => ObnetroDirX86Env;
        /// <summary>
        /// Shared by the last two pages, whose controls are filled from it on init and written back
        /// to it on commit or back.
        /// </summary>
        public PluginInfo PluginInfo { get; }

        public PluginType PluginType { get; internal set; }
        /// <summary>
        /// Folder of the example chosen on the last page, set only when that page commits
        /// successfully.
        /// </summary>
        public string ExampleFolder { get; private set; }

        /// <summary>
        /// The PluginInfo defaults replace the designer's text box values, since
        /// PluginInfo_Initialize copies them into the controls on the first visit.
        /// </summary>
        public WizardForm()
        {
            this.InitializeComponent();
            this.X86DirPath = new ObnetroPath(EnvArch.X86, "Obnetro.exe");
            this.X64DirPath = new ObnetroPath(EnvArch.X64, "Obnetro.exe");
            this.PluginInfo = new PluginInfo
            {
                Description = "Description", // Set some defaults
                Vendor = "N/A",
                Copyright = "Copyright © MyCompany LLC"
            };
            shouldRestartVS = false;
        }


        private void WizardPageContainer_Finished(object sender, EventArgs e)
        {
            // Raised when Finish is confirmed on the last page; setting DialogResult closes the
            // modal form with OK for the caller.
            this.DialogResult = DialogResult.OK; // After this, the main wizard will perform directory operations
        }

        /// <summary>
        /// A page's Text holds "Title|Subtitle". For example, "Plugin information|Basic plugin
        /// options" gives the header "Plugin information" and the subtitle "Basic plugin options".
        /// Text with no '|' or with more than one leaves the subtitle unchanged.
        /// </summary>
        private void WizardPageContainer_SelectedPageChanged(object sender, EventArgs e)
        {
            // Separate Title and Subtitle
            string[] titles = new string[] { "" };
            if (this.WizardPageContainer.SelectedPage.Text != null)
            {
                titles = this.WizardPageContainer.SelectedPage.Text.Split('|');
            }

            this.headerLabel.Text = titles[0]; // Copy Titles to header labels

            // If there is no subtitle, the subtitle label is left unchanged
            if (titles.Length == 2)
            {
                this.subHeaderLabel.Text = titles[1].Trim();
            }
        }


        #region IDE/MUI3 Library pages - FORM LOGIC

        // Check the existence of the environment variable and act accordingly
        private void ExePage_Initialize(object sender, WizardPageInitEventArgs e)
        {
            // Frozen because setting Checked raises CheckedChanged, which would otherwise call
            // ShowObnetroPath partway through setup.
            this._frozen = true;
            // Initialize page only at the beginning
            if (!_exePageInitialized)
            {
                // Both radios are cleared before one is chosen below.
                rbCppEnvVar.Checked = false;
                rbDsCustomLocation.Checked = false;

                // Get paths to Obnetro executables
                string x86Path = Environment.GetEnvironmentVariable(WizardForm.ObnetroDirX86Env);
                string x64Path = Environment.GetEnvironmentVariable(WizardForm.ObnetroDirX64Env);

                // Check if paths exists
                bool x86 = !string.IsNullOrEmpty(x86Path);
                bool x64 = !string.IsNullOrEmpty(x64Path);

                // If neither variable is set, custom location is forced and the environment option
                // is disabled; if at least one is set, the environment option is selected.
                if (!x86 && !x64)
                {
                    // If environment variables does not exist or is containing no value
                    // then user will have to enter valid path, standard C++ variable is disabled

                    rbDsCustomLocation.Checked = true;
                    rbCppEnvVar.Enabled = false;
                }
                else
                {
                    // Use Visual Studio variables
                    X86DirPath.Directory = Utils.ToVisualStudioVariable(ObnetroDirX86Env);
                    X64DirPath.Directory = Utils.ToVisualStudioVariable(ObnetroDirX64Env);
                    // Select variable instead of custom path
                    rbCppEnvVar.Checked = true;
                }

                _exePageInitialized = true;
            }

            // Restored from the stored value because the user may come back to this page after
            // changing it.
            cbEnablePlugin.Checked = EnablePlugin;

            // Unfrozen before ShowObnetroPath, which freezes again while it rewrites the text
            // boxes.
            _frozen = false;
            // Refresh environment paths
            ShowObnetroPath();
        }

        // Validate the executable paths and store them.
        private void ExePage_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            // At least one path is required; in environment mode the boxes show the variable
            // values, so this fails only when both are empty.
            if (string.IsNullOrEmpty(tbX86.Text) && string.IsNullOrEmpty(tbX64.Text))
            {
                MessageBox.Show(this, "Paths to Obnetro executables must be set to valid directory.",
                    "Obnetro.exe not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            // In custom mode each non-empty path must exist and have the expected file name,
            // compared without case. For C:\Apps\ObneTro.exe the variable becomes C:\Apps. An
            // empty box is skipped, so one architecture is enough, and each valid path is written
            // on its own.
            if (rbDsCustomLocation.Checked)
            {
                _customX86Path = tbX86.Text;
                _customX64Path = tbX64.Text;
                bool success = true;

                if (!string.IsNullOrEmpty(_customX86Path))
                {
                    if (String.Compare(Path.GetFileName(_customX86Path), "ObneTro.exe", StringComparison.OrdinalIgnoreCase) == 0 &&
                        File.Exists(_customX86Path))
                    {
                        Utils.SetUserAndProcessEnvVariable(ObnetroDirX86Env,
                            Directory.GetParent(_customX86Path).FullName);
                    }
                    else
                    {
                        success = false;
                    }
                }

                if (!string.IsNullOrEmpty(_customX64Path))
                {
                    if (String.Compare(Path.GetFileName(_customX64Path), "ObneTro.exe", StringComparison.OrdinalIgnoreCase) == 0
                        && File.Exists(_customX64Path))
                    {
                        Utils.SetUserAndProcessEnvVariable(ObnetroDirX64Env,
                            Directory.GetParent(_customX64Path).FullName);
                    }
                    else
                    {
                        success = false;
                    }
                }

                if (!success)
                {
                    MessageBox.Show(this, "ObneTro.exe was not found in specified paths.",
                        "ObneTro.exe not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.Cancel = true;
                    return;
                }

                // Only this branch sets the flag that tells the caller Visual Studio must be
                // restarted.
                shouldRestartVS = true;
            }
            else
            {
                // Put Visual Studio variables into path
                X86DirPath.Directory = Utils.ToVisualStudioVariable(ObnetroDirX86Env);
                X64DirPath.Directory = Utils.ToVisualStudioVariable(ObnetroDirX64Env);
            }

            // Stored only after validation passes, so a cancelled commit keeps the previous value.
            EnablePlugin = cbEnablePlugin.Checked;
        }

        /// <summary>
        /// Fills both boxes from the environment variables or from the saved custom paths, and
        /// enables the boxes, labels and browse buttons only in custom mode. It freezes first so
        /// that these writes are not copied into the custom fields.
        /// </summary>
        private void ShowObnetroPath()
        {
            this._frozen = true;
            // Update labels for locating Obnetro executables
            if (rbCppEnvVar.Checked)
            {
                tbX86.Text = Environment.GetEnvironmentVariable(ObnetroDirX86Env);
                tbX64.Text = Environment.GetEnvironmentVariable(ObnetroDirX64Env);
            }
            else
            {
                tbX86.Text = _customX86Path;
                tbX64.Text = _customX64Path;
            }
            tbX86.Enabled = rbDsCustomLocation.Checked;
            lblX86.Enabled = rbDsCustomLocation.Checked;
            btnBrowseX86.Enabled = rbDsCustomLocation.Checked;
            tbX64.Enabled = rbDsCustomLocation.Checked;
            lblX64.Enabled = rbDsCustomLocation.Checked;
            btnBrowseX64.Enabled = rbDsCustomLocation.Checked;
            this._frozen = false;
        }

        /// <summary>
        /// Shared by both radios, so a change to either one refreshes the boxes.
        /// </summary>
        private void ObnetroRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Drops events triggered due initialization
            if (this._frozen)
            {
                return;
            }

            ShowObnetroPath();
        }

        private void ObnetroX86TextBox_TextChanged(object sender, EventArgs e)
        {
            // Drops events triggered due initialization
            if (this._frozen)
            {
                return;
            }

            // Typing is recorded only in custom mode; in environment mode the boxes are disabled
            // and show the variable values.
            if (rbDsCustomLocation.Checked)
            {
                _customX86Path = tbX86.Text;
            }
        }

        private void ObnetroX64TextBox_TextChanged(object sender, EventArgs e)
        {
            // Drops events triggered due initialization
            if (this._frozen)
            {
                return;
            }

            if (rbDsCustomLocation.Checked)
            {
                _customX64Path = tbX64.Text;
            }
        }

        /// <summary>
        /// Reads from the 32-bit view of HKLM. Any exception gives null, including a missing key,
        /// where OpenSubKey returns null and the GetValue call then throws.
        /// </summary>
        private string GetObnetroAppDir(bool x64)
        {
            try
            {
                RegistryKey obnetroKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                        RegistryView.Registry32).OpenSubKey("Software\\Obnetro\\ObnetroX3", false);

                if (x64)
                {
                    return (string)obnetroKey.GetValue("AppDirectory64");
                }

                return (string)obnetroKey.GetValue("AppDirectory");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Removes trailing backslashes and appends the exe name, so "C:\Apps\" becomes
        /// "C:\Apps\ObnetroX.exe". Returns null when the registry lookup fails.
        /// </summary>
        private string GetX86Exe()
        {
            string val = GetObnetroAppDir(false);

            if (val == null)
            {
                return null;
            }

            val = val.TrimEnd('\\') + "\\ObnetroX.exe";
            return val;
        }

        private string GetX64Exe()
        {
            string val = GetObnetroAppDir(true);

            if (val == null)
            {
                return null;
            }

            val = val.TrimEnd('\\') + "\\ObnetroX.exe";
            return val;
        }

        /// <summary>
        /// The dialog opens at the current custom path; on OK the text box is set, and its
        /// TextChanged handler copies the value into _customX86Path.
        /// </summary>
        private void X86BrowseButton_Click(object sender, EventArgs e)
        {
            this.OpenExeFileDialog.FileName = _customX86Path;
            if (this.OpenExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbX86.Text = this.OpenExeFileDialog.FileName;
            }
        }

        private void X64BrowseButton_Click(object sender, EventArgs e)
        {
            this.OpenExeFileDialog.FileName = _customX64Path;
            if (this.OpenExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbX64.Text = this.OpenExeFileDialog.FileName;
            }
        }

        #endregion


        #region Plugin Information Page - FORM LOGIC

        // Store curent values into PluginInfo class
        private void PluginInfo_StoreParams()
        {
            // The version values are cast from the NumericUpDown decimals to int.
            this.PluginInfo.DisplayName = tbDisplayName.Text;
            this.PluginInfo.Description = tbDescription.Text;
            this.PluginInfo.Vendor = tbVendor.Text;
            this.PluginInfo.Copyright = tbCopyright.Text;
            this.PluginInfo.Version.Release = (int)this.nudReleaseVer.Value;
            this.PluginInfo.Version.Major = (int)this.nudMajorVer.Value;
            this.PluginInfo.Version.Minor = (int)this.nudMinorVer.Value;

        }

        private void PluginInfo_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            // Only the display name is validated; the other fields may be empty.
            if (string.IsNullOrEmpty(tbDisplayName.Text)) // Do not allow empty Project name
            {
                MessageBox.Show(this, "Display name must not be empty",
                    "Invalid display name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            PluginInfo_StoreParams();
        }

        /// <summary>
        /// Assigning NumericUpDown.Value throws if the stored version is outside the control's
        /// Minimum and Maximum, which are left at their defaults here.
        /// </summary>
        private void PluginInfo_Initialize(object sender, WizardPageInitEventArgs e)
        {
            tbDisplayName.Text = this.PluginInfo.DisplayName;
            tbDescription.Text = this.PluginInfo.Description;
            tbVendor.Text = this.PluginInfo.Vendor;
            tbCopyright.Text = this.PluginInfo.Copyright;
            this.nudReleaseVer.Value = this.PluginInfo.Version.Release;
            this.nudMajorVer.Value = this.PluginInfo.Version.Major;
            this.nudMinorVer.Value = this.PluginInfo.Version.Minor;
        }

        private void PluginInfo_Rollback(object sender, WizardPageConfirmEventArgs e)
        {
            // Stores without validation when going back, so unfinished edits reappear on the next
            // visit.
            PluginInfo_StoreParams();
        }

        #endregion


        #region Plugin Generation Page - FORM LOGIC

        private void PluginGeneration_StoreParams()
        {
            this.PluginInfo.BaseClassName = tbBaseClassName.Text;
        }

        private void PluginGeneration_Commit(object sender, WizardPageConfirmEventArgs e)
        {
            // A name that Utils.IsSafeName rejects keeps the user on the page and stores nothing.
            if (!Utils.IsSafeName(tbBaseClassName.Text)) // Do not allow invalid base class name
            {
                MessageBox.Show(this, "Base class name is invalid", "Invalid base class name",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            PluginGeneration_StoreParams();
            // Reads the folder of the example selected in the list that Initialize filled.
            ExampleFolder = ((PluginExample)this.selectedExampleComboBox.SelectedItem).ExampleFolder;
        }

        private void PluginGeneration_Initialize(object sender, WizardPageInitEventArgs e)
        {
            // A stored base class name is reused; otherwise one is derived from the display name
            // through Utils.GetSafeFileName.
            tbBaseClassName.Text = string.IsNullOrEmpty(this.PluginInfo.BaseClassName)
                ? Utils.GetSafeFileName(this.PluginInfo.DisplayName)
                : this.PluginInfo.BaseClassName;

            // Cleared so that repeated visits don't add the examples twice.
            this.selectedExampleComboBox.Items.Clear();
            
            // SourceDir must already be set, since Path.Combine throws on null.
            string examplesPath = Path.Combine(SourceDir, "examples.json");

            if (File.Exists(examplesPath))
            {
                try
                {
                    // Any exception from reading or indexing the JSON falls back to the line
                    // parser, and any items the JSON reader added before failing stay in the list.
                    // If the line parser finds nothing, a single default example is added.
                    FillExamplesComboBox(examplesPath);
                }
                catch
                {
                    var lineByLineExamples = Utils.ParseExamplesLineByLine(examplesPath, PluginType.ToString());
                    if (lineByLineExamples == null || lineByLineExamples.Count == 0)
                    {
                        this.selectedExampleComboBox.Items.Add(new PluginExample("Default example", "DefaultExample"));
                    }
                    else
                    {
                        for (int i = 0; i < lineByLineExamples.Count(); i++)
                        {
                            string exampleName = lineByLineExamples[i].ExampleName;
                            string exampleFolder = lineByLineExamples[i].ExampleFolder;

                            this.selectedExampleComboBox.Items.Add(new PluginExample(exampleName, exampleFolder));
                        }
                    }
                }
            }
            else
            {
                this.selectedExampleComboBox.Items.Add(new PluginExample("Default example", "DefaultExample"));
            }

            // Selects the first entry in the list.
            this.selectedExampleComboBox.SelectedIndex = 0;
        }

        private void FillExamplesComboBox(string examplesPath)
        {
            // Expects {"Examples": {"<PluginType>": [{"ExampleName": ..., "ExampleFolder": ...},
            // ...]}}; a missing key yields null, and indexing it throws, which the caller handles
            // with its fallback.
            var jsonObject = JObject.Parse(File.ReadAllText(examplesPath));
            var examples = jsonObject["Examples"][PluginType.ToString()];
            var numberOfExamples = examples.Count();
            for(int i = 0; i < numberOfExamples; i++)
            {
                string exampleName = (string)examples[i]["ExampleName"];
                string exampleFolder = (string)examples[i]["ExampleFolder"];

                this.selectedExampleComboBox.Items.Add(new PluginExample(exampleName, exampleFolder));
            }
        }

        private void PluginGeneration_Rollback(object sender, WizardPageConfirmEventArgs e)
        {
            // As on the info page, storing on back keeps the typed base class name for the next
            // visit.
            PluginGeneration_StoreParams();
        }

        #endregion
    }
}
