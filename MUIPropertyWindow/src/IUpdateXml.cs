/*
 * Declares one parameterless void update; implementers hold whatever state the update needs.
 */
namespace MUIPropertyWindow
{
    public interface IUpdateXml
    {
        void UpdateXml();
    }
}
