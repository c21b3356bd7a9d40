/*
 * Print scale options for PrintScale, sent as 0, 1 and 2 in declaration order, so reordering them
 * changes their meaning.
 */
using System.Runtime.InteropServices;

namespace MUIPreview
{
    [Guid("05BC2A78-C8D2-45B3-91F6-12925B167597")]
    [TypeIdentifier("aca8a6cc-1580-4f05-b3f5-0ffbbb05ae9a", "MUIPreview.TxPrintScale")]
    public enum TxPrintScale
    {
        poNone,
        poProportional,
        poPrintToFit
    }
}
