/// <summary>
/// Takes header and source snippets with control and event details, and returns file content as a
/// string.
/// </summary>
public interface IUpdateHeaderAndCpp
{
    void UpdateHeaderAndCpp(string headerText, string cppText, string controlName, string eventPropertyName, string eventPropertyValue);
    string GetFileContent();
}
