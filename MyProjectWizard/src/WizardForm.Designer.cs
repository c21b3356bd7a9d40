namespace MyProjectWizard
{
    partial class WizardForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerImage = new System.Windows.Forms.PictureBox();
            this.subHeaderLabel = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.topDivider = new System.Windows.Forms.Label();
            this.bottomDivider = new System.Windows.Forms.Label();
            this.commandPanel = new System.Windows.Forms.Panel();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.WizardPageContainer = new AeroWizard.WizardPageContainer();
            this.ExePage = new AeroWizard.WizardPage();
            this.cbEnablePlugin = new System.Windows.Forms.CheckBox();
            this.tbX86 = new System.Windows.Forms.TextBox();
            this.tbX64 = new System.Windows.Forms.TextBox();
            this.rbCppEnvVar = new System.Windows.Forms.RadioButton();
            this.lblX64 = new System.Windows.Forms.Label();
            this.lblX86 = new System.Windows.Forms.Label();
            this.btnBrowseX86 = new System.Windows.Forms.Button();
            this.btnBrowseX64 = new System.Windows.Forms.Button();
            this.rbDsCustomLocation = new System.Windows.Forms.RadioButton();
            this.PluginInfoPage = new AeroWizard.WizardPage();
            this.label5 = new System.Windows.Forms.Label();
            this.nudMinorVer = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudMajorVer = new System.Windows.Forms.NumericUpDown();
            this.nudReleaseVer = new System.Windows.Forms.NumericUpDown();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCopyright = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbVendor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.PluginGeneration = new AeroWizard.WizardPage();
            this.selectedExampleComboBox = new System.Windows.Forms.ComboBox();
            this.selectedExampleLabel = new System.Windows.Forms.Label();
            this.lblBaseClassName = new System.Windows.Forms.Label();
            this.tbBaseClassName = new System.Windows.Forms.TextBox();
            this.OpenExeFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerImage)).BeginInit();
            this.commandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WizardPageContainer)).BeginInit();
            this.WizardPageContainer.SuspendLayout();
            this.ExePage.SuspendLayout();
            this.PluginInfoPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinorVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMajorVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReleaseVer)).BeginInit();
            this.PluginGeneration.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.headerImage);
            this.headerPanel.Controls.Add(this.subHeaderLabel);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(571, 57);
            this.headerPanel.TabIndex = 2;
            // 
            // headerImage
            // 
            this.headerImage.Image = ((System.Drawing.Image)(resources.GetObject("headerImage.Image")));
            this.headerImage.Location = new System.Drawing.Point(511, 4);
            this.headerImage.Name = "headerImage";
            this.headerImage.Size = new System.Drawing.Size(49, 49);
            this.headerImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.headerImage.TabIndex = 1;
            this.headerImage.TabStop = false;
            // 
            // subHeaderLabel
            // 
            this.subHeaderLabel.AutoSize = true;
            this.subHeaderLabel.Location = new System.Drawing.Point(12, 31);
            this.subHeaderLabel.Name = "subHeaderLabel";
            this.subHeaderLabel.Size = new System.Drawing.Size(286, 13);
            this.subHeaderLabel.TabIndex = 0;
            this.subHeaderLabel.Text = "Enter location of Obnetro X executable (X3 SP4 or newer)";
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(12, 11);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(175, 13);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Obnetro executable location";
            // 
            // topDivider
            // 
            this.topDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDivider.Location = new System.Drawing.Point(0, 57);
            this.topDivider.Name = "topDivider";
            this.topDivider.Size = new System.Drawing.Size(571, 2);
            this.topDivider.TabIndex = 3;
            // 
            // bottomDivider
            // 
            this.bottomDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bottomDivider.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDivider.Enabled = false;
            this.bottomDivider.Location = new System.Drawing.Point(0, 330);
            this.bottomDivider.Name = "bottomDivider";
            this.bottomDivider.Size = new System.Drawing.Size(571, 2);
            this.bottomDivider.TabIndex = 4;
            // 
            // commandPanel
            // 
            this.commandPanel.Controls.Add(this.backButton);
            this.commandPanel.Controls.Add(this.nextButton);
            this.commandPanel.Controls.Add(this.cancelButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.commandPanel.Location = new System.Drawing.Point(0, 332);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(571, 40);
            this.commandPanel.TabIndex = 5;
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.backButton.Location = new System.Drawing.Point(262, 9);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(97, 23);
            this.backButton.TabIndex = 2;
            this.backButton.Tag = AeroWizard.WizardCommandButtonState.Disabled;
            this.backButton.Text = "< Back";
            this.backButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(361, 9);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(97, 23);
            this.nextButton.TabIndex = 3;
            this.nextButton.Tag = AeroWizard.WizardCommandButtonState.Enabled;
            this.nextButton.Text = "Next >";
            this.nextButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(464, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(97, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Tag = AeroWizard.WizardCommandButtonState.Disabled;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // WizardPageContainer
            // 
            this.WizardPageContainer.BackButton = this.backButton;
            this.WizardPageContainer.BackButtonText = "< Back";
            this.WizardPageContainer.CancelButton = this.cancelButton;
            this.WizardPageContainer.CancelButtonText = "Cancel";
            this.WizardPageContainer.Controls.Add(this.ExePage);
            this.WizardPageContainer.Controls.Add(this.PluginGeneration);
            this.WizardPageContainer.Controls.Add(this.PluginInfoPage);
            this.WizardPageContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardPageContainer.Location = new System.Drawing.Point(0, 59);
            this.WizardPageContainer.Name = "WizardPageContainer";
            this.WizardPageContainer.NextButton = this.nextButton;
            this.WizardPageContainer.Pages.Add(this.ExePage);
            this.WizardPageContainer.Pages.Add(this.PluginInfoPage);
            this.WizardPageContainer.Pages.Add(this.PluginGeneration);
            this.WizardPageContainer.Size = new System.Drawing.Size(571, 271);
            this.WizardPageContainer.TabIndex = 0;
            this.WizardPageContainer.Finished += new System.EventHandler(this.WizardPageContainer_Finished);
            this.WizardPageContainer.SelectedPageChanged += new System.EventHandler(this.WizardPageContainer_SelectedPageChanged);
            // 
            // ExePage
            // 
            this.ExePage.AllowBack = false;
            this.ExePage.Controls.Add(this.cbEnablePlugin);
            this.ExePage.Controls.Add(this.tbX86);
            this.ExePage.Controls.Add(this.tbX64);
            this.ExePage.Controls.Add(this.rbCppEnvVar);
            this.ExePage.Controls.Add(this.lblX64);
            this.ExePage.Controls.Add(this.lblX86);
            this.ExePage.Controls.Add(this.btnBrowseX86);
            this.ExePage.Controls.Add(this.btnBrowseX64);
            this.ExePage.Controls.Add(this.rbDsCustomLocation);
            this.ExePage.Name = "ExePage";
            this.ExePage.NextPage = this.PluginInfoPage;
            this.ExePage.Size = new System.Drawing.Size(571, 271);
            this.ExePage.TabIndex = 0;
            this.ExePage.Text = "Obnetro X executable location|Location is used for automatic setup of output directory and debugger settings";
            this.ExePage.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.ExePage_Commit);
            this.ExePage.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.ExePage_Initialize);
            // 
            // cbEnablePlugin
            // 
            this.cbEnablePlugin.AutoSize = true;
            this.cbEnablePlugin.Checked = true;
            this.cbEnablePlugin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnablePlugin.Location = new System.Drawing.Point(15, 250);
            this.cbEnablePlugin.Name = "cbEnablePlugin";
            this.cbEnablePlugin.Size = new System.Drawing.Size(255, 17);
            this.cbEnablePlugin.TabIndex = 55;
            this.cbEnablePlugin.Text = "Enable this plugin in current Obnetro project file";
            this.cbEnablePlugin.UseVisualStyleBackColor = true;
            // 
            // tbX86
            // 
            this.tbX86.Location = new System.Drawing.Point(42, 65);
            this.tbX86.Name = "tbX86";
            this.tbX86.Size = new System.Drawing.Size(436, 20);
            this.tbX86.TabIndex = 41;
            this.tbX86.TextChanged += new System.EventHandler(this.ObnetroX86TextBox_TextChanged);
            // 
            // tbX64
            // 
            this.tbX64.Location = new System.Drawing.Point(42, 92);
            this.tbX64.Name = "tbX64";
            this.tbX64.Size = new System.Drawing.Size(436, 20);
            this.tbX64.TabIndex = 44;
            this.tbX64.TextChanged += new System.EventHandler(this.ObnetroX64TextBox_TextChanged);
            // 
            // rbCppEnvVar
            // 
            this.rbCppEnvVar.AutoSize = true;
            this.rbCppEnvVar.Location = new System.Drawing.Point(15, 14);
            this.rbCppEnvVar.Name = "rbCppEnvVar";
            this.rbCppEnvVar.Size = new System.Drawing.Size(154, 17);
            this.rbCppEnvVar.TabIndex = 49;
            this.rbCppEnvVar.TabStop = true;
            this.rbCppEnvVar.Text = "From environment variables";
            this.rbCppEnvVar.UseVisualStyleBackColor = true;
            this.rbCppEnvVar.CheckedChanged += new System.EventHandler(this.ObnetroRadioButton_CheckedChanged);
            // 
            // lblX64
            // 
            this.lblX64.AutoSize = true;
            this.lblX64.Location = new System.Drawing.Point(12, 95);
            this.lblX64.Name = "lblX64";
            this.lblX64.Size = new System.Drawing.Size(24, 13);
            this.lblX64.TabIndex = 47;
            this.lblX64.Text = "x64";
            // 
            // lblX86
            // 
            this.lblX86.AutoSize = true;
            this.lblX86.Location = new System.Drawing.Point(12, 68);
            this.lblX86.Name = "lblX86";
            this.lblX86.Size = new System.Drawing.Size(24, 13);
            this.lblX86.TabIndex = 46;
            this.lblX86.Text = "x86";
            // 
            // btnBrowseX86
            // 
            this.btnBrowseX86.Location = new System.Drawing.Point(484, 64);
            this.btnBrowseX86.Name = "btnBrowseX86";
            this.btnBrowseX86.Size = new System.Drawing.Size(58, 23);
            this.btnBrowseX86.TabIndex = 42;
            this.btnBrowseX86.Text = "Browse";
            this.btnBrowseX86.UseVisualStyleBackColor = true;
            this.btnBrowseX86.Click += new System.EventHandler(this.X86BrowseButton_Click);
            // 
            // btnBrowseX64
            // 
            this.btnBrowseX64.Location = new System.Drawing.Point(484, 90);
            this.btnBrowseX64.Name = "btnBrowseX64";
            this.btnBrowseX64.Size = new System.Drawing.Size(58, 23);
            this.btnBrowseX64.TabIndex = 45;
            this.btnBrowseX64.Text = "Browse";
            this.btnBrowseX64.UseVisualStyleBackColor = true;
            this.btnBrowseX64.Click += new System.EventHandler(this.X64BrowseButton_Click);
            // 
            // rbDsCustomLocation
            // 
            this.rbDsCustomLocation.AutoSize = true;
            this.rbDsCustomLocation.Location = new System.Drawing.Point(15, 38);
            this.rbDsCustomLocation.Name = "rbDsCustomLocation";
            this.rbDsCustomLocation.Size = new System.Drawing.Size(100, 17);
            this.rbDsCustomLocation.TabIndex = 43;
            this.rbDsCustomLocation.TabStop = true;
            this.rbDsCustomLocation.Text = "Custom location";
            this.rbDsCustomLocation.UseVisualStyleBackColor = true;
            this.rbDsCustomLocation.CheckedChanged += new System.EventHandler(this.ObnetroRadioButton_CheckedChanged);
            // 
            // PluginInfoPage
            // 
            this.PluginInfoPage.Controls.Add(this.label5);
            this.PluginInfoPage.Controls.Add(this.nudMinorVer);
            this.PluginInfoPage.Controls.Add(this.label6);
            this.PluginInfoPage.Controls.Add(this.nudMajorVer);
            this.PluginInfoPage.Controls.Add(this.nudReleaseVer);
            this.PluginInfoPage.Controls.Add(this.lblVersion);
            this.PluginInfoPage.Controls.Add(this.label4);
            this.PluginInfoPage.Controls.Add(this.tbCopyright);
            this.PluginInfoPage.Controls.Add(this.label3);
            this.PluginInfoPage.Controls.Add(this.tbVendor);
            this.PluginInfoPage.Controls.Add(this.label2);
            this.PluginInfoPage.Controls.Add(this.tbDescription);
            this.PluginInfoPage.Controls.Add(this.label1);
            this.PluginInfoPage.Controls.Add(this.tbDisplayName);
            this.PluginInfoPage.Name = "PluginInfoPage";
            this.PluginInfoPage.NextPage = this.PluginGeneration;
            this.PluginInfoPage.Size = new System.Drawing.Size(571, 271);
            this.PluginInfoPage.TabIndex = 3;
            this.PluginInfoPage.Text = "Plugin information|Basic plugin options";
            this.PluginInfoPage.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.PluginInfo_Commit);
            this.PluginInfoPage.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.PluginInfo_Initialize);
            this.PluginInfoPage.Rollback += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.PluginInfo_Rollback);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(307, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Major version:";
            // 
            // nudMinorVer
            // 
            this.nudMinorVer.Location = new System.Drawing.Point(310, 73);
            this.nudMinorVer.Name = "nudMinorVer";
            this.nudMinorVer.Size = new System.Drawing.Size(249, 20);
            this.nudMinorVer.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(307, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Minor version:";
            // 
            // nudMajorVer
            // 
            this.nudMajorVer.Location = new System.Drawing.Point(310, 35);
            this.nudMajorVer.Name = "nudMajorVer";
            this.nudMajorVer.Size = new System.Drawing.Size(249, 20);
            this.nudMajorVer.TabIndex = 13;
            this.nudMajorVer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudReleaseVer
            // 
            this.nudReleaseVer.Location = new System.Drawing.Point(310, 113);
            this.nudReleaseVer.Name = "nudReleaseVer";
            this.nudReleaseVer.Size = new System.Drawing.Size(249, 20);
            this.nudReleaseVer.TabIndex = 11;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(307, 96);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(86, 13);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "Release version:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Copyright:";
            // 
            // tbCopyright
            // 
            this.tbCopyright.Font = new System.Drawing.Font("Arial", 9F);
            this.tbCopyright.Location = new System.Drawing.Point(12, 151);
            this.tbCopyright.Name = "tbCopyright";
            this.tbCopyright.Size = new System.Drawing.Size(262, 21);
            this.tbCopyright.TabIndex = 7;
            this.tbCopyright.Text = "N/A";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Vendor:";
            // 
            // tbVendor
            // 
            this.tbVendor.Location = new System.Drawing.Point(12, 112);
            this.tbVendor.Name = "tbVendor";
            this.tbVendor.Size = new System.Drawing.Size(262, 20);
            this.tbVendor.TabIndex = 5;
            this.tbVendor.Text = "N/A";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Description:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(12, 73);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(262, 20);
            this.tbDescription.TabIndex = 3;
            this.tbDescription.Text = "Description";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Plugin name:";
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Location = new System.Drawing.Point(12, 34);
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(262, 20);
            this.tbDisplayName.TabIndex = 1;
            // 
            // PluginGeneration
            // 
            this.PluginGeneration.Controls.Add(this.selectedExampleComboBox);
            this.PluginGeneration.Controls.Add(this.selectedExampleLabel);
            this.PluginGeneration.Controls.Add(this.lblBaseClassName);
            this.PluginGeneration.Controls.Add(this.tbBaseClassName);
            this.PluginGeneration.IsFinishPage = true;
            this.PluginGeneration.Name = "PluginGeneration";
            this.PluginGeneration.Size = new System.Drawing.Size(571, 271);
            this.PluginGeneration.TabIndex = 4;
            this.PluginGeneration.Text = "Plugin generation options|Additional plugin info and options";
            this.PluginGeneration.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.PluginGeneration_Commit);
            this.PluginGeneration.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.PluginGeneration_Initialize);
            this.PluginGeneration.Rollback += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.PluginGeneration_Rollback);
            // 
            // selectedExampleComboBox
            // 
            this.selectedExampleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedExampleComboBox.FormattingEnabled = true;
            this.selectedExampleComboBox.Location = new System.Drawing.Point(15, 77);
            this.selectedExampleComboBox.Name = "selectedExampleComboBox";
            this.selectedExampleComboBox.Size = new System.Drawing.Size(208, 21);
            this.selectedExampleComboBox.TabIndex = 75;
            // 
            // selectedExampleLabel
            // 
            this.selectedExampleLabel.AutoSize = true;
            this.selectedExampleLabel.Location = new System.Drawing.Point(12, 61);
            this.selectedExampleLabel.Name = "selectedExampleLabel";
            this.selectedExampleLabel.Size = new System.Drawing.Size(97, 13);
            this.selectedExampleLabel.TabIndex = 74;
            this.selectedExampleLabel.Text = "Selected example: ";
            // 
            // lblBaseClassName
            // 
            this.lblBaseClassName.AutoSize = true;
            this.lblBaseClassName.Location = new System.Drawing.Point(12, 12);
            this.lblBaseClassName.Name = "lblBaseClassName";
            this.lblBaseClassName.Size = new System.Drawing.Size(90, 13);
            this.lblBaseClassName.TabIndex = 73;
            this.lblBaseClassName.Text = "Base class name:";
            // 
            // tbBaseClassName
            // 
            this.tbBaseClassName.Location = new System.Drawing.Point(15, 28);
            this.tbBaseClassName.Name = "tbBaseClassName";
            this.tbBaseClassName.Size = new System.Drawing.Size(208, 20);
            this.tbBaseClassName.TabIndex = 72;
            // 
            // OpenExeFileDialog
            // 
            this.OpenExeFileDialog.DefaultExt = "exe";
            this.OpenExeFileDialog.Filter = "*.exe|*.exe";
            this.OpenExeFileDialog.Title = "Select Obnetro X executable";
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(571, 372);
            this.Controls.Add(this.WizardPageContainer);
            this.Controls.Add(this.bottomDivider);
            this.Controls.Add(this.commandPanel);
            this.Controls.Add(this.topDivider);
            this.Controls.Add(this.headerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obnetro MUI3 Plugin";
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerImage)).EndInit();
            this.commandPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WizardPageContainer)).EndInit();
            this.WizardPageContainer.ResumeLayout(false);
            this.ExePage.ResumeLayout(false);
            this.ExePage.PerformLayout();
            this.PluginInfoPage.ResumeLayout(false);
            this.PluginInfoPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinorVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMajorVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReleaseVer)).EndInit();
            this.PluginGeneration.ResumeLayout(false);
            this.PluginGeneration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AeroWizard.WizardPageContainer WizardPageContainer;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label topDivider;
        private System.Windows.Forms.Label bottomDivider;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button cancelButton;
        private AeroWizard.WizardPage ExePage;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Panel commandPanel;
        private System.Windows.Forms.Label subHeaderLabel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox headerImage;
        private System.Windows.Forms.TextBox tbX86;
        private System.Windows.Forms.TextBox tbX64;
        private System.Windows.Forms.Label lblX64;
        private System.Windows.Forms.Label lblX86;
        private System.Windows.Forms.Button btnBrowseX86;
        private System.Windows.Forms.Button btnBrowseX64;
        private System.Windows.Forms.RadioButton rbDsCustomLocation;
        private System.Windows.Forms.OpenFileDialog OpenExeFileDialog;
        private AeroWizard.WizardPage PluginInfoPage;
        private System.Windows.Forms.CheckBox cbEnablePlugin;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbCopyright;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbVendor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDisplayName;
        private AeroWizard.WizardPage PluginGeneration;
        private System.Windows.Forms.NumericUpDown nudMajorVer;
        private System.Windows.Forms.NumericUpDown nudReleaseVer;
        private System.Windows.Forms.Label lblBaseClassName;
        private System.Windows.Forms.TextBox tbBaseClassName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudMinorVer;
        private System.Windows.Forms.RadioButton rbCppEnvVar;
        private System.Windows.Forms.Label selectedExampleLabel;
        private System.Windows.Forms.ComboBox selectedExampleComboBox;
    }
}
