/*
 * A delegate type whose parameters follow the event-insertion call order: two snippets, control
 * name, event key and handler name.
 */
namespace MUIPropertyWindow
{
    public delegate void OnInsertEventSnippetToCppAndHeader(string headerSnippet, string cppSnippet, string controlName, string eventName, string eventNameValue);
}
