/*
 * Registers an asynchronously loaded extension package that supplies the PropertyWindow tool
 * window and a menu resource, and sets up PropertyWindowCommand when it loads.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualStudio.Shell;
using Task = System.Threading.Tasks.Task;

namespace MUIPropertyWindow
{
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [ProvideToolWindow(typeof(PropertyWindow))]
    [Guid(PropertyWindowPackage.PackageGuidString)]
    public sealed class PropertyWindowPackage : AsyncPackage
    {
        public const string PackageGuidString = "289c238d-6c61-4566-8842-d8faecc5ebe7";

        public PropertyWindowPackage()
        {
        }

        protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            // AllowsBackgroundLoading lets InitializeAsync start off the UI thread, so it switches
            // to the main thread before the command is initialized. The cancellation token ends
            // the switch if loading is cancelled.
            await this.JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);
            await PropertyWindowCommand.InitializeAsync(this);
        }
    }
}
