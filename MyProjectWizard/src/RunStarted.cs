/*
 * Collects the plugin settings before the template is expanded. It records the solution and the
 * destination and template folders, then reads the plugin type and updates the environment paths.
 * Next it shows the wizard form and copies its answers into the replacement tokens, then applies
 * the chosen example code. Cancelling the form throws WizardCancelledException, which stops the
 * template run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;

namespace MyProjectWizard
{
	public partial class WizardImplementation
	{
		/// Visual Studio calls this first: customParams[0] is the .vstemplate path, the template may name the plugin
		/// type in the custom parameter $plugintype$ (ObnetroXPlugin when it does not).
		public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
		{
			// Null when the automation object is not a DTE.
			_solution = (automationObject as DTE)?.Solution;
			// The indexer throws KeyNotFoundException if the token is absent.
			_destDir = replacementsDictionary["$destinationdirectory$"];
			_sourceDir = Path.GetDirectoryName((string)customParams[0]);
			replacementsDictionary.TryGetValue("$plugintype$", out string type);
			// The parse is case-sensitive; a missing or unknown name leaves pluginType at the
			// enum's default value.
			Enum.TryParse(type, out pluginType);

			// The result tells the form whether Visual Studio needs a restart for the new paths.
			bool pathsChanged = Utils.SetEnvironmentalPath();

			_wizardForm = new WizardForm { SourceDir = _sourceDir, PluginType = pluginType, shouldRestartVS = pathsChanged };
			if (_wizardForm.ShowDialog() != DialogResult.OK)
				throw new WizardCancelledException();

			var info = _wizardForm.PluginInfo;
			// Kept in a field as well as in the token, for use by later wizard steps.
			baseClassName = info.BaseClassName;
			replacementsDictionary["$displayname$"] = info.DisplayName;
			replacementsDictionary["$description$"] = info.Description;
			replacementsDictionary["$vendor$"] = info.Vendor;
			replacementsDictionary["$copyright$"] = info.Copyright;
			// Joins the three version parts with dots, e.g. 2, 5 and 1 give "2.5.1"; the three
			// tokens below pass each part through convertNumberToOctal.
			replacementsDictionary["$version$"] = $"{info.Version.Major}.{info.Version.Minor}.{info.Version.Release}";
			replacementsDictionary["$versionrelease$"] = convertNumberToOctal(info.Version.Release.ToString());
			replacementsDictionary["$versionmajor$"] = convertNumberToOctal(info.Version.Major.ToString());
			replacementsDictionary["$versionminor$"] = convertNumberToOctal(info.Version.Minor.ToString());
			replacementsDictionary["$baseclassname$"] = baseClassName;
			// Each path token is built by StringOrValue from the form's explicit path and a
			// fallback under the install folder written with ToVisualStudioVariable; the x64
			// add-ons fallback folder is Addons64.
			replacementsDictionary["$obnetrox86exe$"] = StringOrValue(_wizardForm.X86DirPath.Exe, Utils.ToVisualStudioVariable(_wizardForm.getDS86Path) + @"\Obnetro.exe");
			replacementsDictionary["$obnetrox64exe$"] = StringOrValue(_wizardForm.X64DirPath.Exe, Utils.ToVisualStudioVariable(_wizardForm.getDS64Path) + @"\Obnetro.exe");
			replacementsDictionary["$obnetrox86addons$"] = StringOrValue(_wizardForm.X86DirPath.Addons, Utils.ToVisualStudioVariable(_wizardForm.getDS86Path) + @"\Addons\");
			replacementsDictionary["$obnetrox64addons$"] = StringOrValue(_wizardForm.X64DirPath.Addons, Utils.ToVisualStudioVariable(_wizardForm.getDS64Path) + @"\Addons64\");
			// The value is written as the lower-case text "true" or "false".
			replacementsDictionary["$enableplugin$"] = _wizardForm.EnablePlugin ? "true" : "false";

			// Runs only after every token is set and the form was confirmed.
			ApplySelectedExampleCode();
		}
	}
}
