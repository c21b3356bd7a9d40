/*
 * Keeps a Visual Studio XML layout document, a designer and property window, and the matching C++
 * header and source in step. Selecting a control records its XPath in ControlXPath, selects its
 * element name in the XML editor and fills the property window. Property edits come back through
 * UpdateXmlAttributes, which rewrites the attribute text in the editor buffer, refreshes the
 * designer and regenerates C++ after validation. Event edits insert snippets into the .h and .cpp
 * files and bind the handler. Text positions are found by renaming the target element to a marker
 * in a parsed copy and mapping the marker's offset back onto the raw text.
 */
namespace ChangeTracker
{
    using Microsoft.VisualStudio.Text.Editor;
    using Microsoft.VisualStudio.Text.Projection;
    using Microsoft.VisualStudio.Text;
    using System;
    using Microsoft.VisualStudio.TextManager.Interop;
    using System.IO;
    using System.Windows.Controls;
    using System.Xml;
    using Microsoft.VisualStudio.Editor;
    using MUIDesignerNamespace;
    using MUIPropertyWindow;
    using ToastNotifications;
    using ToastNotifications.Events;
    using ToastNotifications.Lifetime;
    using ToastNotifications.Position;
    using CustomNotificationsExample.CustomMessage;

    public static class Utils
    {
        /// <summary>
        /// Must be assigned before any method that calls it. Until then, calls on it throw, and the
        /// catch blocks in getTextView and GetITextView turn that into null views.
        /// </summary>
        internal static IVsEditorAdaptersFactoryService AdapterService = null;

        /// <summary>
        /// Created by CreateNotifier, which must run before BindEventToControl shows any toast.
        /// </summary>
        private static Notifier notifier;

        /// <summary>
        /// The last handled sender, attribute name and value. UpdateXmlAttributes ignores a call
        /// that repeats all three.
        /// </summary>
        private static object previousSender;
        private static string previousAttributeValue;
        private static string previousAttributeName;

        public static ITextView getTextView(IVsTextView textViewAdapter)
        {
            try
            {
                // Any failure, including an unset AdapterService, yields null instead of an
                // exception.
                return AdapterService.GetWpfTextView(textViewAdapter);
            }
            catch { return null; }
        }

        public static IVsTextView GetIVsTextView(string filePath)
        {
            // Throws when called off the UI thread, because DTE and shell services are UI-thread
            // COM objects.
            Microsoft.VisualStudio.Shell.ThreadHelper.ThrowIfNotOnUIThread(nameof(GetIVsTextView));

            // The DTE object also implements the OLE service provider interface, so it is wrapped
            // into a managed ServiceProvider for the shell utilities.
            var dte      = (EnvDTE80.DTE2)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(Microsoft.VisualStudio.Shell.Interop.SDTE));
            var serviceP = (Microsoft.VisualStudio.OLE.Interop.IServiceProvider)dte;
            var provider = new Microsoft.VisualStudio.Shell.ServiceProvider(serviceP);

            if (filePath == "")
                return null;

            Microsoft.VisualStudio.Shell.Interop.IVsUIHierarchy         uiHierarchy;
            uint                                                        itemId;
            Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame         windowFrame;
            // Only documents already open in an editor window are found. For a file that is not
            // open the result is null, so callers open files first when they need a view.
            if (Microsoft.VisualStudio.Shell.VsShellUtilities.IsDocumentOpen(
                 provider, filePath, Guid.Empty, out uiHierarchy, out itemId, out windowFrame))
            {
                return Microsoft.VisualStudio.Shell.VsShellUtilities.GetTextView(windowFrame);
            }

            return null;
        }

        /// <summary>
        /// Both outputs are null when the file is not open or when any step throws. textView stays
        /// null whenever textViewAdapter is null.
        /// </summary>
        public static void GetITextView(string filename, out ITextView textView, out IVsTextView textViewAdapter)
        {
            try
            {
                textViewAdapter = GetIVsTextView(filename);
                textView = null;
                if (textViewAdapter != null)
                    textView = AdapterService.GetWpfTextView(textViewAdapter);
            }
            catch
            {
                textViewAdapter = null;
                textView = null;
            }
        }

        /// <summary>
        /// Returns the text of the open editor's visual snapshot, including unsaved edits, or null
        /// when the file has no open view.
        /// </summary>
        public static string GetFileContent(string filename)
        {
            ITextView textView;
            IVsTextView textViewAdapter;
            GetITextView(filename, out textView, out textViewAdapter);
            if (textView != null)
            {
                return textView.VisualSnapshot.GetText();
            }
            return null;
        }

        /// <summary>
        /// Set by OnSelectXmlControl and read by the other methods here, so a control must be
        /// selected before attributes, layout or scaled properties are looked up.
        /// </summary>
        public static string ControlXPath { get; private set; }

        /// <summary>
        /// Marker element name put in place of the target node. It must not otherwise occur in the
        /// document, because its position is found with IndexOf.
        /// </summary>
        const string LookupNode = "LOOKUPNODE";

        /// <summary>
        /// Returns the target element's character offset in the raw XML. It renames the XPath match
        /// to LookupNode in a parsed copy, then maps the marker's position in that copy back onto
        /// the original text.
        /// </summary>
        private static int GetIndexOfXPathComponent(string xmlContent, string xPath, out string nodeName)
        {
            var doc = FindXPathComponent(xmlContent, xPath, out nodeName);
            var node = doc.SelectSingleNode(xPath);
            if (node != null)
            {
                // RenameXMLNode drops the node's attributes, so the marker stands where the
                // element's opening tag starts.
                RenameXMLNode(doc, node, LookupNode);
            }

            return GetXPathComponentIndex(xmlContent, doc.InnerXml);
        }

        private static void GetLineAndColOfXPathControl(string xmlContent, string xPath, IVsTextView textViewAdapter, out int line, out int col, out string nodeName)
        {
            // The line and column are needed only by callers that use them. The selection mode is
            // also switched to stream for the coming SetSelection.
            var index = GetIndexOfXPathComponent(xmlContent, xPath, out nodeName);

            ConvertIndexToLineAndColumnInsideTextView(index, textViewAdapter, out line, out col);
            textViewAdapter.SetSelectionMode(TextSelMode.SM_STREAM);
        }

        private static void ConvertIndexToLineAndColumnInsideTextView(int index, IVsTextView textViewAdapter, out int line, out int col)
        {
            line = 0; col = 0;
            textViewAdapter.GetBuffer(out IVsTextLines lines);

            lines.GetLineCount(out int lineCount);
            for (int i = 0; i < lineCount; i++)
            {
                lines.GetLengthOfLine(i, out int lengthOfCurrentLine);
                // The last line has no following line to read a break from, so only its text
                // length is counted.
                if (i + 1 < lineCount)
                {   // the line break as the text has it: CRLF or LF
                    lines.GetLineText(i, lengthOfCurrentLine, i + 1, 0, out string lineBreak);
                    lengthOfCurrentLine += lineBreak.Length;
                }

                index -= lengthOfCurrentLine;
                if (index < 0)
                {
                    line = i;
                    col = lengthOfCurrentLine + index + 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Only its length is used. It is added to the marker's offset because FindXPathComponent
        /// removed namespace attributes from the parsed copy.
        /// </summary>
        const string xmlSchemaNamespace = "xmlns='https://mui.obnetro.com/schema/1.1'";

        /// <summary>
        /// Both texts are compared with all whitespace removed, so formatting differences between
        /// the serialized document and the raw text do not shift the marker. The loop then replays
        /// the raw text to count how much whitespace precedes that stripped offset.
        /// </summary>
        private static int GetXPathComponentIndex(string xmlContent, string innerXml)
        {
            // Remove white space from lines and tabs
            var regexStrippedFromWhiteSpaceXmlContent = System.Text.RegularExpressions.Regex.Replace(xmlContent, @"\s+", "");
            var strippedFromWhiteSpaceDocInnerXml = System.Text.RegularExpressions.Regex.Replace(innerXml, @"\s+", "");

            var indexStrippedFromWhiteSpace = strippedFromWhiteSpaceDocInnerXml.IndexOf(LookupNode) + xmlSchemaNamespace.Length;

            // Itterate trough the stripped from white space file content to the index and add the difference to the returning index
            int indexOfWhitespaces = 0;
            // Each mismatch means the raw text has whitespace at this point. The offset grows by
            // one and the same i is retried. Example: raw "<a> <b" against stripped "<a><b" at i=3
            // skips one space and matches on the retry.
            for (int i = 0; i < indexStrippedFromWhiteSpace; i++)
            {
                if (regexStrippedFromWhiteSpaceXmlContent[i] != xmlContent[i + indexOfWhitespaces])
                {
                    indexOfWhitespaces = indexOfWhitespaces + 1;
                    i = i - 1;
                }
            }

            // The stripped offset plus the skipped whitespace, minus one, is the raw offset handed
            // to the line and column conversion and to attribute edits.
            return indexStrippedFromWhiteSpace + indexOfWhitespaces - 1;
        }

        /// <summary>
        /// Removes xmlns and xsi attributes so that unprefixed XPath expressions match elements
        /// that would otherwise sit in a default namespace. The XPath must match a node, because
        /// its Name is read without a null check.
        /// </summary>
        private static System.Xml.XmlDocument FindXPathComponent(string xmlContent, string xPath, out string nodeName)
        {
            string namespacePattern = @"xmlns(:\w+)?=""([^""]+)""|xsi(:\w+)?=""([^""]+)""";
            xmlContent = System.Text.RegularExpressions.Regex.Replace(xmlContent, namespacePattern, "");

            // Set up the XML document.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Whitespace is kept so that InnerXml stays close to the raw text when offsets are
            // compared.
            doc.PreserveWhitespace = true;
            doc.LoadXml(xmlContent);

            // Find the node in doc for xpath
            System.Xml.XmlNode foundNode = doc.SelectSingleNode(xPath);

            nodeName = foundNode.Name;
            return doc;
        }

        /// <summary>
        /// Replaces oldRoot with an element named newname holding deep clones of its children.
        /// Attributes are not carried over, and oldRoot must have a parent that accepts the new
        /// element.
        /// </summary>
        public static void RenameXMLNode(System.Xml.XmlDocument doc, System.Xml.XmlNode oldRoot, string newname)
        {
            System.Xml.XmlNode newroot = doc.CreateElement(newname);
            foreach (System.Xml.XmlNode child in oldRoot.ChildNodes)
            {
                newroot.AppendChild(child.CloneNode(true));
            }
            System.Xml.XmlNode parent = oldRoot.ParentNode;
            parent.InsertBefore(newroot, oldRoot);
            parent.RemoveChild(oldRoot);
        }

        /// Creates notifier from the ToastNotification lib, for showing poup messages to the developer.
        internal static void CreateNotifier()
        {
            notifier = new Notifier(cfg =>
            {
                // Each toast expires after three seconds, and at most three are shown at once.
                cfg.LifetimeSupervisor = new TimeAndCountBasedLifetimeSupervisor(TimeSpan.FromSeconds(3), MaximumNotificationCount.FromCount(3));
                cfg.PositionProvider = new PrimaryScreenPositionProvider(Corner.BottomRight, 10, 10);
                // Keyboard input is accepted only from the custom message display part.
                cfg.KeyboardEventHandler = new AllowedSourcesInputEventHandler(new[] { typeof(CustomNotificationsExample.CustomMessage.CustomDisplayPart) });
            });
        }

        /// Retrieves first parent UI control for control at the end of the path
        ///
        /// <returns>
        /// return the parentLayoutControl -> evoked upon selection of Layout editing in property window.
        ///                                -> can be default or stackPanelOrientation is selected along with default value
        /// </returns>
        private static ParentLayoutControl GetFirstParentLayoutControl()
        {
            // Re-parses the designer's stored content with the selected XPath. The first layout
            // ancestor found decides the result.
            XmlDocument doc = FindXPathComponent(MUIDesignerToolWindowControl.FileContent, Utils.ControlXPath, out string nodeName);
            System.Xml.XmlNode foundNode = doc.SelectSingleNode(Utils.ControlXPath);

            ParentLayoutControl parentLayoutControl = new ParentLayoutControl();
            parentLayoutControl.parentLayoutControlEnum = ParentLayoutControl.ParentLayoutControlEnum.None;

            string parentNodeName = foundNode.ParentNode.Name;
            // Climbs ancestors until one named Window or Dialog is the parent. If none of
            // StackPanel, Grid or CaptionPanel is met first, the result stays None.
            while (parentNodeName != "Window" && parentNodeName != "Dialog")
            {
                if (parentNodeName == "StackPanel")
                {
                    parentLayoutControl.parentLayoutControlEnum = ParentLayoutControl.ParentLayoutControlEnum.StackPanel;
                    // Without an Orientation attribute, stackPanelOrientation keeps its default
                    // value. Any value other than "Horizontal" counts as vertical.
                    var attribute = foundNode.ParentNode.Attributes["Orientation"];
                    if (attribute != null)
                        if (attribute.Value == "Horizontal")
                            parentLayoutControl.stackPanelOrientation = ParentLayoutControl.StackPanelOrientation.Horizontal;
                        else
                            parentLayoutControl.stackPanelOrientation = ParentLayoutControl.StackPanelOrientation.Vertical;

                    return parentLayoutControl;
                }
                else if (parentNodeName == "Grid")
                {
                    parentLayoutControl.parentLayoutControlEnum = ParentLayoutControl.ParentLayoutControlEnum.Grid;
                    parentLayoutControl.stackPanelOrientation = ParentLayoutControl.StackPanelOrientation.None;
                    return parentLayoutControl;
                }
                else if (parentNodeName == "CaptionPanel")
                {
                    parentLayoutControl.parentLayoutControlEnum = ParentLayoutControl.ParentLayoutControlEnum.CaptionPanel;
                    parentLayoutControl.stackPanelOrientation = ParentLayoutControl.StackPanelOrientation.None;
                    return parentLayoutControl;
                }

                foundNode = foundNode.ParentNode;
                // The loop reads the grandparent's name next, so each pass moves the candidate one
                // level up.
                parentNodeName = foundNode.ParentNode.Name;
            }

            return parentLayoutControl;
        }

        /// <summary>
        /// For each scaled layout attribute, the property XML gets the element's raw value when the
        /// element sets it. Otherwise it gets the property window's value divided by scalingFactor.
        /// XMLText is replaced on each pass, so later attributes see earlier edits.
        /// </summary>
        private static void UpdateControlScaledProperties(string xPath, double scalingFactor, ref string XMLText)
        {
            // These properties are scaled
            string[] attributes = { "Height", "Width", "Top", "Left", "MarginLeft", "MarginTop", "MarginRight", "MarginBottom" };
            XmlDocument doc = FindXPathComponent(MUIDesignerToolWindowControl.FileContent, Utils.ControlXPath, out string nodeName);
            System.Xml.XmlNode foundNode = doc.SelectSingleNode(Utils.ControlXPath);


            foreach (string attribute in attributes)
            {
                if ((foundNode as System.Xml.XmlElement).HasAttribute(attribute))
                {
                    XMLText = SetUnscaledValue(attribute, foundNode.Attributes[attribute].Value, XMLText);
                }
                else
                {
                    XMLText = FindAndSetUnscaledValue(attribute, XMLText, scalingFactor);
                }
            }
        }

        /// <summary>
        /// Reads the last matching PropertyValue and divides it by scalingFactor, rounding through
        /// Convert.ToInt32. Example: "150" with factor 2 stores "75". The value must parse as an
        /// integer.
        /// </summary>
        private static string FindAndSetUnscaledValue(string attributeName, string XMLText, double scalingFactor)
        {
            string attributeValue = "";

            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(XMLText);
            foreach (System.Xml.Linq.XElement data in root.Elements("Property"))
            {
                System.Xml.Linq.XElement item = data.FirstNode as System.Xml.Linq.XElement;

                var elementPropName = item.Element("PropertyName");
                if (elementPropName != null && elementPropName.Value == attributeName)
                {
                    attributeValue = item.Element("PropertyValue").Value;
                }
            }

            int unscaledValue = Convert.ToInt32(int.Parse(attributeValue) / scalingFactor);

            return SetUnscaledValue(attributeName, unscaledValue.ToString(), XMLText);
        }

        /// <summary>
        /// The property XML holds Property elements whose first child element carries PropertyName
        /// and PropertyValue. Only the first element whose name matches is changed, and the whole
        /// root is reserialized. An empty string means no match, which OnSelectXmlControl treats as
        /// a signal to stop.
        /// </summary>
        private static string SetUnscaledValue(string attributeName, string attributeValue, string XMLText)
        {
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(XMLText);
            foreach (System.Xml.Linq.XElement value in root.Elements("Property"))
            {
                System.Xml.Linq.XElement item = value.FirstNode as System.Xml.Linq.XElement;

                var elementPropName = item.Element("PropertyName");
                if (elementPropName != null && elementPropName.Value == attributeName)
                {
                    item.Element("PropertyValue").Value = attributeValue;
                    return root.ToString();
                }
            }
            return "";
        }

        /// Open cpp and header file associated with xml document, create snippets and bind them
        internal static void OnSelectXmlControl(string xml, string controlXPath, double scalingFactor)
        {
            // The name check requires only that the name ends in "xml", with matching case.
            if (!IsXmlFile(MUIDesignerToolWindowControl.CurrentFile))
                return;

            // Get the textView from the currently opened xml document
            GetITextView(MUIDesignerToolWindowControl.CurrentFile, out ITextView textView, out IVsTextView textViewAdapter);

            // get the document content
            string xmlContent = GetFileContent(MUIDesignerToolWindowControl.CurrentFile);

            ControlXPath = controlXPath;

            // The control's offset is found in the live editor text, so the selection matches what
            // the user sees, including unsaved edits.
            GetLineAndColOfXPathControl(xmlContent, controlXPath, textViewAdapter, out int line, out int col, out string nodeName);

            // Selects the element name just after the opening angle bracket, col + nodeName.Length
            // characters wide.
            textViewAdapter.SetSelection(line, col, line, col + nodeName.Length );

            PropertyWindowControl propertyWindow = PropertyWindow.GetPropertyWindow();

            if (propertyWindow != null)
            {
                // Wires the property window back to this class, so event and attribute edits flow
                // into InsertEventSnippetToCppAndHeader and UpdateXmlAttributes.
                propertyWindow.onInsertEventSnippetToCppAndHeader = InsertEventSnippetToCppAndHeader;
                propertyWindow.FileContent = MUIDesignerToolWindowControl.FileContent;
                propertyWindow.ValueChangedEvent += new PropertyWindowControl.MuiStringEventHandler(UpdateXmlAttributes);

                // Reads ControlXPath, so it must follow the assignment above.
                ParentLayoutControl parentLayoutControl = GetFirstParentLayoutControl();

                UpdateControlScaledProperties(controlXPath, scalingFactor, ref xml);
                if (xml == string.Empty)
                    return;

                propertyWindow.ShowProperties(xml, parentLayoutControl);
            }
        }

        /// <summary>
        /// The header and source are opened first because InsertSnippetIntoFile and GetFileContent
        /// work only on open documents. The binding is added after both snippets are in place.
        /// </summary>
        private static void InsertEventSnippetToCppAndHeader(string headerSnippet, string cppSnippet, string controlName, string eventName, string eventValue)
        {
            GetPathsToHeaderAndCppFiles(MUIDesignerToolWindowControl.CurrentFile, out string headerFilePath, out string cppFilePath);
            OpenCppAndHeaderFiles(headerFilePath, cppFilePath);

            cppSnippet = ReplaceSnippets(cppSnippet, headerFilePath, eventValue);
            headerSnippet = ReplaceSnippets(headerSnippet, headerFilePath, eventValue);

            InsertSnippetIntoFile(cppFilePath, cppSnippet, FileType.Cpp);
            InsertSnippetIntoFile(headerFilePath, headerSnippet, FileType.Header);

            BindEventToControl(cppFilePath, GetFileContent(headerFilePath), controlName, eventName, eventValue);
        }

        /// <summary>
        /// Inserts the binding line right after the first opening brace following bindEvents(),
        /// else initiate(), else the class's "::ClassName" definition, searched in that order.
        /// Example: control "btn", event "Click", value "OnClick", class "Form" gives "btn.Click +=
        /// event(&amp;Form::OnClick);".
        /// </summary>
        private static void BindEventToControl(string cppFilePath, string headerFileContent, string controlName, string eventPropertyName, string eventPropertyValue)
        {
            GetITextView(cppFilePath, out ITextView textView, out IVsTextView textViewAdapter);
            string cppContent = textView.VisualSnapshot.GetText();

            string className = GetClassName(headerFileContent);
            string functionName = "";

            int indexOfBindEvents = -1;
            if (cppContent.Contains("bindEvents()"))
            {
                indexOfBindEvents = cppContent.IndexOf("bindEvents()");
                functionName = "bindEvents()";
            }
            else if (cppContent.Contains("initiate()"))
            {
                indexOfBindEvents = cppContent.IndexOf("initiate()");
                functionName = "initiate()";
            }
            else if (cppContent.Contains("::" + className))
            {
                indexOfBindEvents = cppContent.IndexOf("::" + className);
                functionName = className;
            }

            if (indexOfBindEvents != -1)
            {
                // The offset of the first '{' after the match, plus one, so the text lands just
                // inside the function body.
                int indexOfBracket = cppContent.Substring(indexOfBindEvents).IndexOf('{') + indexOfBindEvents + 1;
                string snippet = controlName + "." + eventPropertyName + " += event(&" + className + "::" + eventPropertyValue + ");";

                textView.TextBuffer.Insert(indexOfBracket, "\n\t" + snippet);

                notifier.ShowCustomMessage("Event binding successful", "Event was binded inside " + className + "::" + functionName + " function.", null);
            }
            else
            {
                // No anchor was found, so nothing is inserted and the user is told to bind the
                // event by hand.
                notifier.ShowCustomMessage("Event binding failed", "Event needs to be binded manually.", null);
            }
        }

        private static void InsertSnippetIntoFile(string filePath, string snippet, FileType fileType)
        {
            var headerFileTextView = GetIVsTextView(filePath);
            // A file that is not open is skipped without a message.
            if (headerFileTextView != null)
            {
                IWpfTextView wpfTextView = AdapterService.GetWpfTextView(headerFileTextView);

                var index = GetInsertionIndex(filePath, fileType);

                wpfTextView.TextBuffer.Insert(index, snippet);
            }
        }

        /// <summary>
        /// A header snippet goes just before the last "};", inside the class declaration. A source
        /// snippet goes after the last '}' in the file.
        /// </summary>
        private static int GetInsertionIndex(string filePath, FileType fileType)
        {
            string fileContent = GetFileContent(filePath);
            if (fileType == FileType.Header)
                return fileContent.LastIndexOf("};");
            else
                return fileContent.LastIndexOf("}") + 1;
        }

        /// <summary>
        /// Replaces the CLASSNAME and EVENTNAME placeholders, with the class name read from the
        /// header's current text.
        /// </summary>
        private static string ReplaceSnippets(string snippet, string headerFilePath, string eventPropertyValue)
        {
            string headerFileContent = GetFileContent(headerFilePath);
            string className = GetClassName(headerFileContent);
            snippet = snippet.Replace("CLASSNAME", className);

            return snippet.Replace("EVENTNAME", eventPropertyValue);
        }

        /// <summary>
        /// Takes the word ending one character before the first ':' in the header. Example: "class
        /// Form : public Base" has ':' at 11, so index is 10, the last space before it is at 5, and
        /// the result is "Form". It expects exactly one character between the name and the colon.
        /// </summary>
        private static string GetClassName(string headerFileContent)
        {
            int index = headerFileContent.IndexOf(':') - 1;
            int spaceIndex = headerFileContent.Substring(0, index).LastIndexOf(' ');

            return headerFileContent.Substring(spaceIndex + 1, index - spaceIndex - 1);
        }

        /// <summary>
        /// Looks for the header and source beside the XML file with the same base name. Example:
        /// dir/Main.xml gives dir/Main.h and dir/Main.cpp.
        /// </summary>
        private static void GetPathsToHeaderAndCppFiles(string filePath, out string headerFilePath, out string cppFilePath)
        {
            var filename = Path.GetFileNameWithoutExtension(filePath);
            var projectPath = Directory.GetParent(filePath).FullName;

            headerFilePath = Path.Combine(projectPath, filename + ".h");
            cppFilePath = Path.Combine(projectPath, filename + ".cpp");
        }

        internal static System.IServiceProvider GetServiceProvider()
        {
            // Throws off the UI thread. The DTE object is wrapped as a managed service provider
            // for the shell utility calls.
            Microsoft.VisualStudio.Shell.ThreadHelper.ThrowIfNotOnUIThread("GetServiceProvider");
            EnvDTE.DTE dte = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
            var provider = new Microsoft.VisualStudio.Shell.ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)dte);


            return provider;
        }

        private static void OpenCppAndHeaderFiles(string headerFilePath, string cppFilePath)
        {
            try
            {
                var provider = GetServiceProvider();
                if (provider != null)
                {
                    // The XML document is opened alongside the C++ files so its view stays
                    // available.
                    Microsoft.VisualStudio.Shell.VsShellUtilities.OpenDocument(provider, MUIDesignerToolWindowControl.CurrentFile);
                    Microsoft.VisualStudio.Shell.VsShellUtilities.OpenDocument(provider, headerFilePath);
                    Microsoft.VisualStudio.Shell.VsShellUtilities.OpenDocument(provider, cppFilePath);
                }
            }
            catch
            {
                // Any failure to open is reported with both expected paths, and execution
                // continues. Later steps then find no view for files that are not open.
                System.Windows.Forms.MessageBox.Show("Could not locate following files:\n\t" + headerFilePath + "\n\t" + cppFilePath);
            }

        }

        /// Updates the property for control inside the XML document. If the property does not exist, a new one is added.
        /// Check if replacement of already existing attribute -> replace its value
        /// Check if we had an already existing value for this attribute -> replace it with a new string
        /// Check if we had no value pair before, but we did have attribute, but without value -> insert value behind the attribute
        private static void UpdateXmlAttributes(object sender, MuiStringEventArgs args)
        {
            // somehow updates propertyWindow for some UI components twice in a row -> this prevents it from beign executed twice
            if (args.AttributeValue == previousAttributeValue && args.AttributeName == previousAttributeName && sender == previousSender)
                return;

            // attributes to replace
            string replaceAttribute = args.AttributeName;
            // Reads the selected element both as a node, to test whether the attribute exists, and
            // as a raw offset, to edit the buffer text in place.
            string replaceString = args.AttributeValue;

            GetITextView(MUIDesignerToolWindowControl.CurrentFile, out ITextView textView, out IVsTextView textViewAdapter);

            XmlDocument doc = FindXPathComponent(MUIDesignerToolWindowControl.FileContent, Utils.ControlXPath, out string nodeName);
            System.Xml.XmlNode foundNode = doc.SelectSingleNode(Utils.ControlXPath);

            int indexOfReplacement = GetIndexOfXPathComponent(MUIDesignerToolWindowControl.FileContent, Utils.ControlXPath, out nodeName);

            // A missing attribute is inserted after the element name. An existing one has only the
            // text between its quotes replaced.
            if (!(foundNode as System.Xml.XmlElement).HasAttribute(args.AttributeName))
            {
                //attribute was not found, and needs to be created
                string snippetString = replaceAttribute + "=\"" + replaceString + "\"";
                InsertAttribute(textView, textViewAdapter, indexOfReplacement, snippetString);
            }
            else
            {
                FindIndexOfReplacement(indexOfReplacement, replaceAttribute, textViewAdapter, out int startIndexOfDeletion, out int lengthOfDeletion);
                textView.TextBuffer.Replace(new Microsoft.VisualStudio.Text.Span(startIndexOfDeletion, lengthOfDeletion), replaceString);
            }

            

            // Drops the element name selection made by OnSelectXmlControl, so the edit does not
            // leave stale highlighted text.
            textView.Selection.Clear();

#region  prevent layout being drawn twice
            // somehow updates propertyWindow for some UI components twice in a row -> this prevents it from beign executed twice
            previousAttributeValue = args.AttributeValue;
            // Recorded only after a successful edit, so a repeat of the same change from the same
            // sender is ignored.
            previousAttributeName = args.AttributeName;
            previousSender = sender;
#endregion


            // The designer state is reloaded from the document the listener reports as open,
            // including the edit just made.
            string currentFile = VsTextViewListener.OpenedDocument;

            MUIDesignerToolWindowControl.CurrentFile = currentFile;
            MUIDesignerToolWindowControl.FileContent = GetFileContent(currentFile);

            //refresh the designer
            MUIDesignerToolWindowControl.RefreshDesigner();


            #region refresh cpp and hpp files

            XmlToCppConverter xmlToCppConverter = new XmlToCppConverter();

            XmlValidator validator = new XmlValidator();
            // C++ is regenerated only when the edited XML passes validation. The designer has
            // already been refreshed either way.
            if (!validator.Validate(currentFile, MUIDesignerToolWindowControl.FileContent))
            {
                return;
            }

            xmlToCppConverter.Convert(currentFile, null, null, MUIDesignerToolWindowControl.FileContent);      
            
            #endregion
        }
        /// <summary>
        /// Treats index as the position of the element's opening '&lt;', so the new attribute
        /// follows the name with a leading space. The call to GetLineAndColOfXPathControl supplies
        /// nodeName and sets the selection mode.
        /// </summary>
        private static void InsertAttribute(ITextView textView, IVsTextView textViewAdapter, int index, string snippet)
        {
            GetLineAndColOfXPathControl(MUIDesignerToolWindowControl.FileContent,
                                        Utils.ControlXPath, textViewAdapter,
                                        out int line1, out int col1, out string nodeName);

            // Example: with index 10 and element "Button", the text " Width=\"100\"" goes in at
            // 17.
            textView.TextBuffer.Insert(index + 1 + nodeName.Length, " " + snippet);
        }

        /// Finds index of portion of text that should be removed.
        ///
        /// <return>
        /// startIndex        - where the replacement begins relative to the begining of the file
        /// lengthOfDeletion  - number of char to delete, after this length the inserting of new string can begin
        /// </return>
        private static void FindIndexOfReplacement(int indexOfReplacement, string attributeName, IVsTextView textViewAdapter, out int startIndexOfDeletion, out int lengthOfDeletion)
        {
            // Only line and nodeName are used from this call. It also switches the selection mode.
            GetLineAndColOfXPathControl(MUIDesignerToolWindowControl.FileContent,
                                        Utils.ControlXPath, textViewAdapter,
                                        out int line, out int col, out string nodeName);


            string partialXmlContent = MUIDesignerToolWindowControl.FileContent.Substring(indexOfReplacement);
            int numOfBypassedChars = 0;

            // Searches from the element's offset for attributeName followed, after optional
            // whitespace, by '=' and preceded by whitespace. This rejects matches inside longer
            // names such as "MarginLeft" when looking for "Left". A rejected hit moves the search
            // past it and adds the skipped length to numOfBypassedChars.
            while (true)
            {
                int indexOfMatch = partialXmlContent.IndexOf(attributeName) + attributeName.Length;
                // iterate trough the white spaces
                for (; Char.IsWhiteSpace(partialXmlContent[indexOfMatch]); indexOfMatch++) { }

                if (partialXmlContent[indexOfMatch] == '=' && Char.IsWhiteSpace(partialXmlContent[indexOfMatch - attributeName.Length - 1]))
                {   // match found!
                    startIndexOfDeletion = indexOfReplacement;
                    // The start adds up the element offset, the bypassed text, the offset of '=',
                    // the line break correction and fixed single-character steps.
                    startIndexOfDeletion += GetDifferenceBetweenXmlDocAndXmlContent(line);
                    startIndexOfDeletion += indexOfMatch;
                    startIndexOfDeletion += numOfBypassedChars;
                    startIndexOfDeletion += MissingNewlinesInsideNode(partialXmlContent, indexOfMatch);
                    startIndexOfDeletion += 1; // opening "

                    // Counts characters from just after the opening quote up to the closing quote,
                    // so only the old value is replaced.
                    lengthOfDeletion = partialXmlContent.Substring(indexOfMatch + 2).IndexOf('"');
                    break;
                }

                partialXmlContent = partialXmlContent.Substring(indexOfMatch);
                numOfBypassedChars = numOfBypassedChars + indexOfMatch;
            }
        }

        /// Since XmlNode doesn't have indexes with correct linebreaks present, we iterate trough it and check for them.
        ///
        /// <return>
        /// Return the difference between the 2 </return>
        private static int MissingNewlinesInsideNode(string partialXmlContent, int indexOfPossibleAttributeName)
        {
            // Counts '\n' characters in the scanned prefix and widens the range by one for each.
            // Example: "a\nb=" with index 3 finds one break, scans to 4, and returns 1.
            int numOfLineBreaks = 0;
            for (int i = 0; i < indexOfPossibleAttributeName; i++)
            {
                if (partialXmlContent[i] == '\n')
                {
                    numOfLineBreaks++;
                    indexOfPossibleAttributeName++;
                }
            }

            return numOfLineBreaks;
        }

        private static int GetDifferenceBetweenXmlDocAndXmlContent(int line)
        {
            return 1;
        }

        enum FileType
        {
            Header,
            Cpp,
        }

        /// <summary>
        /// Case-sensitive suffix check with no dot required, so "a.XML" is rejected.
        /// </summary>
        internal static bool IsXmlFile(string filename)
        {
            return filename.EndsWith("xml");
        }

    }

}
