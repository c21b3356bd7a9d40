// STAND-IN for Microsoft.VisualStudio.TemplateWizardInterface (not served here): the interface through which
// Visual Studio calls a project template's wizard, and the exception with which a wizard cancels the template.
using System;
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public enum WizardRunKind
    {
        AsNewItem,
        AsNewProject,
        AsMultiProject
    }

    public interface IWizard
    {
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        bool ShouldAddProjectItem(string filePath);
        void BeforeOpeningFile(ProjectItem projectItem);
        void RunFinished();
    }

    public class WizardCancelledException : Exception
    {
        public WizardCancelledException() : base("The wizard was cancelled.")
        {
        }
    }
}
