/*
 * Hooks Visual Studio editor views and document events to keep a designer tool window in step with
 * the edited markup. When a view opens, the listener attaches a TypeCharFilter to it and
 * subscribes to running-document-table events. Window show, hide and save events copy the document
 * path and file text into static designer state, and saving an XML file that validates also runs
 * C++ generation. The filter sees every editor command, snapshots the buffer text, and uses a
 * shared 600 ms timer so the designer refreshes only after typing pauses. OldFileContent, shared
 * by both classes, skips refreshes when the text has not changed.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Utilities;
using System;
using System.Linq;
using MUIDesignerNamespace;
using System.Text;
using MUIPropertyWindow;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;

namespace ChangeTracker
{
    [Export(typeof(IVsTextViewCreationListener))]
    [TextViewRole(PredefinedTextViewRoles.Editable)]
    [ContentType("text")]
    public sealed class VsTextViewListener : IVsTextViewCreationListener, IVsRunningDocTableEvents
    {
        /// <summary>
        /// Created and advised only while still null, so later view creations add no further
        /// subscriptions from this instance.
        /// </summary>
        private RunningDocumentTable openDocuments;
        /// <summary>
        /// Path of the document last seen by PrepareFilepath; TypeCharFilter reads it statically
        /// when it refreshes the designer.
        /// </summary>
        public static string OpenedDocument { get; private set; }

        private XmlToCppConverter xmlToCppConverter;
        private XmlValidator xmlValidator;
    

        [Import]
        internal IVsEditorAdaptersFactoryService AdapterService = null;

        public void VsTextViewCreated(IVsTextView textViewAdapter)
        {
            ITextView textView = AdapterService.GetWpfTextView(textViewAdapter);
            // Published to Utils before the null check, so it is set even when the view has no WPF
            // counterpart.
            Utils.AdapterService = AdapterService;

            if (textView == null)
                return;

            // The singleton property keeps one filter per view, so a view reported twice is not
            // wrapped in a second command filter.
            textView.Properties.GetOrCreateSingletonProperty(() => new TypeCharFilter(textViewAdapter, textView));

            if (openDocuments == null)
            {
                openDocuments = new RunningDocumentTable();
                openDocuments.Advise(this);
            }

            // Rebuilt on every view creation; the designer control gets its own separate validator
            // instance.
            xmlToCppConverter = new XmlToCppConverter();
            xmlValidator = new XmlValidator();
            MUIDesignerToolWindowControl.xmlValidator = new XmlValidator();
            MUIDesignerToolWindowControl.OnSelectXmlControl = Utils.OnSelectXmlControl;

            Utils.CreateNotifier();
        }

        public int OnAfterFirstDocumentLock(uint docCookie, uint dwRDTLockType, uint dwReadLocksRemaining, uint dwEditLocksRemaining)
        {
            return VSConstants.S_OK;
        }

        public void PrepareFilepath(uint docCookie)
        {
            // The running-document-table moniker is the document path; the designer's current file
            // is set to it, and its text is read from it.
            OpenedDocument = openDocuments.GetDocumentInfo(docCookie).Moniker;

            MUIDesignerToolWindowControl.CurrentFile = OpenedDocument;
            string fileContent = Utils.GetFileContent(OpenedDocument);
            MUIDesignerToolWindowControl.FileContent = fileContent;

            MUIDesignerNamespace.Utils.MoveMuiLibraryToAppData();

            // Refreshes only when auto-refresh is on and the text differs from what the designer
            // last showed, then records that text so the typing timer will not refresh it again.
            if (MUIDesignerToolWindowPackage.IsAutoRefreshEnabled && TypeCharFilter.OldFileContent != fileContent)
            {
                MUIDesignerToolWindowControl.RefreshDesigner();
                TypeCharFilter.OldFileContent = fileContent;
            }
        }

        public int OnBeforeLastDocumentUnlock(uint docCookie, uint dwRDTLockType, uint dwReadLocksRemaining, uint dwEditLocksRemaining)
        {
            return VSConstants.S_OK;
        }

        public int OnAfterSave(uint docCookie)
        {
            // PrepareFilepath must run first, because GenerateCppControls reads OpenedDocument and
            // the designer's CurrentFile and FileContent, which it sets.
            PrepareFilepath(docCookie);
            GenerateCppControls();
            return VSConstants.S_OK;
        }

        private void GenerateCppControls()
        {
            if (Utils.IsXmlFile(OpenedDocument))
            {
                // Invalid XML ends generation without output; the file is read again for the
                // conversion itself.
                if (!xmlValidator.Validate(MUIDesignerToolWindowControl.CurrentFile, MUIDesignerToolWindowControl.FileContent))
                {
                    return;
                }
                xmlToCppConverter.Convert(OpenedDocument, null, null, Utils.GetFileContent(OpenedDocument));

            }
        }

        public int OnAfterAttributeChange(uint docCookie, uint grfAttribs)
        {
            return VSConstants.S_OK;
        }

        public int OnBeforeDocumentWindowShow(uint docCookie, int fFirstShow, IVsWindowFrame pFrame)
        {
            PrepareFilepath(docCookie);
            return VSConstants.S_OK;
        }

        public int OnAfterDocumentWindowHide(uint docCookie, IVsWindowFrame pFrame)
        {
            PrepareFilepath(docCookie);
            return VSConstants.S_OK;
        }
    }

    public sealed class TypeCharFilter : IOleCommandTarget
    {
        private IOleCommandTarget nextCommandHandler;
        private IVsTextView adapter;

        private static ITextView staticTextView;
        public static string FileContent;
        public static string OldFileContent;
        private static System.Timers.Timer timer;

        internal TypeCharFilter(IVsTextView adapter, ITextView textView)
        {
            this.adapter = adapter;
            // Adding itself to the view's command chain returns the next handler, which receives
            // every command afterwards.
            adapter.AddCommandFilter(this, out nextCommandHandler);

            // The timer and view are static, so only the latest view's timer stays active.
            timer?.Dispose(); // the previous view's timer
            timer = new System.Timers.Timer(600); // 600 milliseconds
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timerElapsed);
            staticTextView = textView;
        }

        /// <summary>
        /// Runs on a thread-pool thread because no synchronizing object is set. The timer stops
        /// only after a refresh attempt; while the text is unchanged or auto-refresh is off, it
        /// keeps firing every 600 ms.
        /// </summary>
        private void timerElapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            MUIDesignerToolWindowControl.OnSelectXmlControl = Utils.OnSelectXmlControl;

            if (MUIDesignerToolWindowPackage.IsAutoRefreshEnabled && FileContent != OldFileContent)
            {
                try
                {
                    // Recorded before the refresh, so if the refresh throws, the same text is not
                    // attempted again.
                    OldFileContent = FileContent;

                    MUIDesignerToolWindowControl.CurrentFile = VsTextViewListener.OpenedDocument;
                    MUIDesignerToolWindowControl.FileContent = FileContent;
                    MUIDesignerToolWindowControl.RefreshDesigner();
                    timer.Stop();
                }

                catch (Exception exc)
                {
                    System.Diagnostics.Debug.WriteLine(exc);
                }
            }
        }

        /// <summary>
        /// Needs a filter to have been constructed first, because the shared timer is created
        /// there.
        /// </summary>
        public static void startTimer(string xml)
        {
            FileContent = xml;
            timer.Start();
        }

        public int Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
        {
            // Forwarding first means the buffer read below already includes the effect of this
            // command.
            int hresult = nextCommandHandler.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
            IVsTextLines buffer;
            adapter.GetBuffer(out buffer);
            int lines = 0;
            buffer.GetLineCount(out lines);
            int lengthOfLastLine = 0;
            buffer.GetLengthOfLine(lines - 1, out lengthOfLastLine);
            buffer.GetLineText(0, 0, lines - 1, lengthOfLastLine, out FileContent);

            string xmlVersion = "1.1";
            string xmlNamespace = "https://mui.obnetro.com/schema/" + xmlVersion;

            // Only text containing this schema namespace string restarts the timer or clears the
            // property grid.
            if (FileContent.Contains(xmlNamespace))
            {
                bool isChar;

                if (TryGetTypedChar(pguidCmdGroup, nCmdID, pvaIn, out isChar))
                {
                    // Stop then Start restarts the countdown, so the refresh happens 600 ms after
                    // the last keystroke or backspace.
                    timer.Stop();
                    timer.Start();
                }

                // Only executed when any change is performed. (after user enter sth, or used backspace for example)
                if (isChar)
                {
                    PropertyWindowControl propertyGridControl = PropertyWindow.GetPropertyWindow();
                    if (propertyGridControl !=  null && FileContent != OldFileContent)
                    {
                        propertyGridControl.ClearPropertyGrid();
                    }
                }
            }

            return hresult;
        }

        private bool TryGetTypedChar(Guid cmdGroup, uint nCmdID, IntPtr pvaIn, out bool isChar)
        {
            // isChar depends on the command ID alone, while the return value also requires the
            // VSStd2K command group.
            if (nCmdID == (uint)VSConstants.VSStd2KCmdID.TYPECHAR || nCmdID == (uint)VSConstants.VSStd2KCmdID.BACKSPACE)
                isChar = true;
            else
                isChar = false;

            return cmdGroup == VSConstants.VSStd2K && (nCmdID == (uint)VSConstants.VSStd2KCmdID.TYPECHAR || nCmdID == (uint)VSConstants.VSStd2KCmdID.BACKSPACE);
        }

        public int QueryStatus(ref Guid pguidCmdGroup, uint cCmds, OLECMD[] prgCmds, IntPtr pCmdText)
        {
            return nextCommandHandler.QueryStatus(ref pguidCmdGroup, cCmds, prgCmds, pCmdText);
        }
    }
}
