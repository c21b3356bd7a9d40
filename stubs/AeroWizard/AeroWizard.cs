// STAND-IN for the AeroWizard library (not served here): the members that MyProjectWizard's WizardForm uses, doing
// the page flow for real. The container shows one page at a time; its Next button commits the page (a cancelled
// Commit keeps it), then goes to the page's NextPage or the next one in Pages, or raises Finished on a finish page;
// Back rolls the page back and returns to the page before, unless the page disallows it; Cancel closes the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AeroWizard
{
    public enum WizardCommandButtonState
    {
        Enabled,
        Disabled,
        Hidden
    }

    public class WizardPageInitEventArgs : EventArgs
    {
        public WizardPageInitEventArgs(WizardPage previousPage)
        {
            PreviousPage = previousPage;
        }

        public WizardPage PreviousPage { get; }
    }

    public class WizardPageConfirmEventArgs : CancelEventArgs
    {
    }

    public class WizardPage : Panel
    {
        public WizardPage()
        {
            Dock = DockStyle.Fill;
            Visible = false;
        }

        public bool AllowBack { get; set; } = true;
        public bool IsFinishPage { get; set; }
        public WizardPage NextPage { get; set; }

        public event EventHandler<WizardPageInitEventArgs> Initialize;
        public event EventHandler<WizardPageConfirmEventArgs> Commit;
        public event EventHandler<WizardPageConfirmEventArgs> Rollback;

        internal void OnInitialize(WizardPage previousPage)
        {
            Initialize?.Invoke(this, new WizardPageInitEventArgs(previousPage));
        }

        internal bool OnCommit()
        {
            var e = new WizardPageConfirmEventArgs();
            Commit?.Invoke(this, e);
            return !e.Cancel;
        }

        internal bool OnRollback()
        {
            var e = new WizardPageConfirmEventArgs();
            Rollback?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public class WizardPageContainer : ContainerControl, ISupportInitialize
    {
        private readonly Stack<WizardPage> visited = new Stack<WizardPage>();
        private ButtonBase backButton;
        private ButtonBase nextButton;
        private ButtonBase cancelButton;

        public List<WizardPage> Pages { get; } = new List<WizardPage>();
        public WizardPage SelectedPage { get; private set; }

        public string BackButtonText { get; set; } = "< Back";
        public string NextButtonText { get; set; } = "Next >";
        public string FinishButtonText { get; set; } = "Finish";
        public string CancelButtonText { get; set; } = "Cancel";

        public event EventHandler Finished;
        public event EventHandler SelectedPageChanged;

        public ButtonBase BackButton
        {
            get { return backButton; }
            set { backButton = value; backButton.Click += (sender, e) => PreviousPage(); }
        }

        public ButtonBase NextButton
        {
            get { return nextButton; }
            set { nextButton = value; nextButton.Click += (sender, e) => NextPage(); }
        }

        public ButtonBase CancelButton
        {
            get { return cancelButton; }
            set { cancelButton = value; cancelButton.Click += (sender, e) => FindForm()?.Close(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (SelectedPage == null && Pages.Count > 0)
                Show(Pages[0], null);
        }

        public void NextPage()
        {
            var page = SelectedPage;
            if (!page.OnCommit())
                return;
            if (page.IsFinishPage)
            {
                Finished?.Invoke(this, EventArgs.Empty);
                return;
            }
            visited.Push(page);
            Show(page.NextPage ?? Pages[Pages.IndexOf(page) + 1], page);
        }

        public void PreviousPage()
        {
            var page = SelectedPage;
            if (!page.AllowBack || visited.Count == 0 || !page.OnRollback())
                return;
            Show(visited.Pop(), page);
        }

        private void Show(WizardPage page, WizardPage previousPage)
        {
            foreach (var each in Pages)
                each.Visible = each == page;
            SelectedPage = page;
            page.OnInitialize(previousPage);

            if (backButton != null)
            {
                backButton.Text = BackButtonText;
                backButton.Enabled = page.AllowBack && visited.Count > 0;
            }
            if (nextButton != null)
                nextButton.Text = page.IsFinishPage ? FinishButtonText : NextButtonText;
            if (cancelButton != null)
                cancelButton.Text = CancelButtonText;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
