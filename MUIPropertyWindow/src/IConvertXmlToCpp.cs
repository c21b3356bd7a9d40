/*
 * Declares one parameterless void operation; every input and output stays with the implementer.
 */
namespace MUIPropertyWindow
{
    public interface IConvertXmlToCpp
    {
        void ConvertXmlToCpp();
    }
}
