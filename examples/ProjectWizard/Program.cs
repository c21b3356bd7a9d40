// Plays Visual Studio's part for the new-plugin template wizard: extracts the sample template to a temporary
// folder, passes RunStarted the replacements and custom parameters Visual Studio passes, then calls
// ProjectFinishedGenerating(null) and RunFinished, and prints the replacements and the files in the destination.
// With --auto it also answers the wizard's pages and closes its message boxes, for a run without a user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio.TemplateWizard;
using MyProjectWizard;

static class Program
{
    /// <summary>
    /// The wizard's Windows Forms pages and message boxes run on this thread, and Windows Forms
    /// expects a single-threaded apartment thread for its dialogs.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        var shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template");
        // Each run copies the template into a new folder named by a fresh GUID. This leaves the
        // shipped copy untouched, and File.Copy never finds an existing target to refuse.
        var template = Path.Combine(Path.GetTempPath(), "ObnetroTemplate-" + Guid.NewGuid());
        foreach (var file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
        {
            // Adding 1 to the length skips the separator after "template", so
            // "<base>\template\Sub\a.cs" becomes "Sub\a.cs" under the new folder.
            var target = Path.Combine(template, file.Substring(shipped.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        var vstemplate = Path.Combine(template, "ObnetroPlugin.vstemplate");
        // The destination is created up front, so the listing at the end works even when the
        // wizard writes no files.
        var destination = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ImageTools-" + Guid.NewGuid())).FullName;

        var replacements = new Dictionary<string, string>
        {
            { "$projectname$", "ImageTools" },
            { "$safeprojectname$", "ImageTools" },
            { "$destinationdirectory$", destination },
            { "$solutiondirectory$", destination },
            { "$targetframeworkversion$", "4.8" },
        };
        // Matching on LocalName ignores the vstemplate's XML namespace. A custom parameter whose
        // Name equals a built-in key overwrites that entry.
        foreach (var parameter in XElement.Load(vstemplate).Descendants().Where(e => e.Name.LocalName == "CustomParameter"))
            replacements[(string)parameter.Attribute("Name")] = (string)parameter.Attribute("Value");

        // The Windows Forms timer ticks only while this thread pumps messages, so it must be
        // started before RunStarted shows the wizard.
        if (args.Contains("--auto"))
            AnswerPages();

        IWizard wizard = new WizardImplementation();
        try
        {
            // The same dictionary object is passed in, so entries the wizard adds or changes show
            // up in the printout below.
            wizard.RunStarted(null, replacements, WizardRunKind.AsNewProject, new object[] { vstemplate });
        }
        catch (WizardCancelledException)
        {
            // On cancel, ProjectFinishedGenerating and RunFinished are skipped, and both temporary
            // folders are left in place.
            Console.WriteLine("wizard cancelled");
            return;
        }
        wizard.ProjectFinishedGenerating(null);
        wizard.RunFinished();

        foreach (var replacement in replacements)
            Console.WriteLine($"{replacement.Key} = {replacement.Value}");
        foreach (var file in Directory.GetFiles(destination))
            Console.WriteLine("in destination: " + Path.GetFileName(file));
    }

    static void AnswerPages()
    {
        var timer = new Timer { Interval = 500 };
        timer.Tick += (sender, e) =>
        {
            // The open forms are copied to a list so that closing forms in the loop below does not
            // change the collection being read.
            var forms = Application.OpenForms.Cast<Form>().ToList();
            // Any open form other than the wizard counts as a message box.
            var boxes = forms.Where(f => !(f is WizardForm)).ToList();
            foreach (var box in boxes)
            {
                Console.WriteLine("message box closed: " + box.Text);
                box.Close();
            }
            var wizardForm = forms.OfType<WizardForm>().FirstOrDefault();
            // A tick that closed boxes goes no further, so the wizard page is handled on a later
            // tick. At most one Next click happens per 500 ms.
            if (boxes.Count > 0 || wizardForm == null)
                return;
            var displayName = wizardForm.Controls.Find("tbDisplayName", true)[0];
            // The display name is filled only when it is visible and empty, so a value already on
            // the page is kept.
            if (displayName.Visible && displayName.Text == "")
                displayName.Text = "Image Tools";
            Console.WriteLine("page: " + wizardForm.Controls.Find("headerLabel", true)[0].Text);
            ((Button)wizardForm.Controls.Find("nextButton", true)[0]).PerformClick();
        };
        // The timer is never stopped. Once the wizard closes, each tick finds no forms and
        // returns.
        timer.Start();
    }
}
