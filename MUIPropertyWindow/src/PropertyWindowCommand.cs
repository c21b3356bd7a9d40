/*
 * Adds one menu command that shows the MUI property window. InitializeAsync switches to the main
 * thread, fetches the menu command service and creates the command. The command's handler then
 * asks the package to show the PropertyWindow pane asynchronously, creating the pane on first use.
 */
using System;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell;
using Task = System.Threading.Tasks.Task;

namespace MUIPropertyWindow
{
    /// The menu command (View > Other Windows) that shows the property window.
    internal sealed class PropertyWindowCommand
    {
        public const int CommandId = 0x0100;
        public static readonly Guid CommandSet = new Guid("a3c6d2f1-7b4e-4c1d-8e2a-96f0b5d4c7e8");

        private readonly AsyncPackage package;

        private PropertyWindowCommand(AsyncPackage package, OleMenuCommandService commandService)
        {
            this.package = package;
            // The command service keeps the MenuCommand, and through its handler this instance;
            // the object created in InitializeAsync is not stored anywhere else.
            commandService.AddCommand(new MenuCommand(this.Execute, new CommandID(CommandSet, CommandId)));
        }

        public static async Task InitializeAsync(AsyncPackage package)
        {
            // Switches to the main thread before the command service is used; the switch is
            // cancelled if the package is disposed.
            await ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync(package.DisposalToken);
            var commandService = await package.GetServiceAsync(typeof(IMenuCommandService)) as OleMenuCommandService;
            new PropertyWindowCommand(package, commandService);
        }

        private void Execute(object sender, EventArgs e)
        {
            // The handler returns at once; showing the window runs as a joinable task, and its
            // result is discarded.
            _ = this.package.JoinableTaskFactory.RunAsync(async delegate
            {
                // Instance id 0 with create set to true shows the single pane, creating it the
                // first time.
                ToolWindowPane window = await this.package.ShowToolWindowAsync(typeof(PropertyWindow), 0, true, this.package.DisposalToken);
                if (window == null || window.Frame == null)
                    throw new NotSupportedException("Cannot create the MUI property window");
            });
        }
    }
}
