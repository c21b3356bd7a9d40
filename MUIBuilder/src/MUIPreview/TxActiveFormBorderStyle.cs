/*
 * Border styles for AxBorderStyle, numbered 0 to 3 by declaration order; TypeIdentifier lets
 * copies in other assemblies count as this type.
 */
using System.Runtime.InteropServices;

namespace MUIPreview
{
    [Guid("CD49B811-FAB7-4B8D-983C-8C2E8FE9E9E6")]
    [TypeIdentifier("aca8a6cc-1580-4f05-b3f5-0ffbbb05ae9a", "MUIPreview.TxActiveFormBorderStyle")]
    public enum TxActiveFormBorderStyle
    {
        afbNone,
        afbSingle,
        afbSunken,
        afbRaised
    }
}
