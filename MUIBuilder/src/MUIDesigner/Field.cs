using System.Linq;
using System.Xml.Linq;

namespace MUIDesignerNamespace
{
    /// A named element of a MUI document, as a field of the generated C++ class.
    public class Field
    {
        public string Name { get; private set; }
        /// The C++ type: Obnetro::MUI::<Element> for a MUI control, the element's own class otherwise.
        public string Type { get; private set; }
        /// The element's XML namespace; for a custom element also the folder of its header.
        public string Namespace { get; private set; }
        /// The header's file name (without .h) of a custom element.
        public string FileName { get; private set; }

        /// <summary>
        /// Throws NullReferenceException when the element has no Name attribute, since Attribute
        /// returns null.
        /// </summary>
        public static Field FromXML(XElement element)
        {
            var localName = element.Name.LocalName;
            // Exact namespace match: an element in any other namespace, even a similar one, is
            // treated as a custom class.
            var isMuiControl = element.Name.NamespaceName == XmlValidator.SchemaNamespace;
            return new Field
            {
                Name = element.Attribute("Name").Value,
                Namespace = element.Name.NamespaceName,
                Type = isMuiControl ? "Obnetro::MUI::" + localName : ToClassName(localName),
                FileName = localName
            };
        }

        /// base_my_window -> BaseMyWindow
        public static string ToClassName(string name)
        {
            // Empty parts are dropped and only first letters change: "my__HTTP_view" gives
            // "MyHTTPView".
            return string.Concat(name.Split('_').Where(part => part.Length > 0).Select(part => char.ToUpperInvariant(part[0]) + part.Substring(1)));
        }
    }
}
