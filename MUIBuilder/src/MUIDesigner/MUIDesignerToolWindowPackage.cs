using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Task = System.Threading.Tasks.Task;

namespace MUIDesignerNamespace
{
    /// Registers the designer tool window and shows it once a solution is open.
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [ProvideToolWindow(typeof(MUIDesignerToolWindow))]
    [ProvideAutoLoad(VSConstants.UICONTEXT.SolutionExists_string, PackageAutoLoadFlags.BackgroundLoad)]
    [Guid(MUIDesignerToolWindowPackage.PackageGuidString)]
    public sealed class MUIDesignerToolWindowPackage : AsyncPackage
    {
        /// <summary>
        /// Must equal the Guid attribute above, which reads this constant.
        /// </summary>
        public const string PackageGuidString = "7b1e9c3a-2d4f-4a6b-9e8c-5f0d3a2b1c47";

        /// Whether the designer refreshes after edits of the MUI XML.
        public static bool IsAutoRefreshEnabled { get; set; } = true;

        /// <summary>
        /// Runs on a background thread, because the package loads in the background as soon as a
        /// solution exists.
        /// </summary>
        protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            // Tool windows must be created on the UI thread.
            await this.JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);
            // Instance 0 with create set to true, so the single designer window is created if it
            // does not exist yet.
            await this.ShowToolWindowAsync(typeof(MUIDesignerToolWindow), 0, true, cancellationToken);
        }
    }
}
