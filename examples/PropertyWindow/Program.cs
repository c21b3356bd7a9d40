// Plays Visual Studio's and the designer's part for the property window: creates the PropertyWindow tool window,
// shows its control in a form, hands it the picked control's properties XML (a file) and the parent layout
// (Grid, CaptionPanel, StackPanel:Vertical, StackPanel:Horizontal or None), optionally the open document's text
// (a file, as FileContent), and prints what the window reports.
using System;
using System.IO;
using System.Windows.Forms;
using MUIPropertyWindow;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var layout = (args.Length > 1 ? args[1] : "None").Split(':');
        var parent = new ParentLayoutControl
        {
            parentLayoutControlEnum = (ParentLayoutControl.ParentLayoutControlEnum)Enum.Parse(typeof(ParentLayoutControl.ParentLayoutControlEnum), layout[0]),
            stackPanelOrientation = layout.Length > 1
                ? (ParentLayoutControl.StackPanelOrientation)Enum.Parse(typeof(ParentLayoutControl.StackPanelOrientation), layout[1])
                : ParentLayoutControl.StackPanelOrientation.None
        };

        var toolWindow = new PropertyWindow();
        var control = PropertyWindow.GetPropertyWindow();
        control.ValueChangedEvent += (sender, e) => Console.WriteLine($"ValueChangedEvent: {e.AttributeName}=\"{e.AttributeValue}\"");
        control.onInsertEventSnippetToCppAndHeader = (header, cpp, controlName, eventName, handler) =>
            Console.WriteLine($"snippet request: {controlName}.{eventName} -> {handler}\n  header: {header.Trim()}\n  cpp: {cpp.Trim()}");

        var form = new Form { Text = toolWindow.Caption, Width = 420, Height = 560 };
        control.Dock = DockStyle.Fill;
        form.Controls.Add(control);
        if (args.Length > 2)
            control.FileContent = File.ReadAllText(args[2]);
        control.ShowProperties(File.ReadAllText(args[0]), parent);
        Application.Run(form);
    }
}
