/*
 * Popup modes for the PopupMode property, passed to COM as 0, 1 and 2 by declaration order.
 */
using System.Runtime.InteropServices;

namespace MUIPreview
{
    [Guid("A7C01A24-5FA3-474A-82BA-00FE5B4B9C65")]
    [TypeIdentifier("aca8a6cc-1580-4f05-b3f5-0ffbbb05ae9a", "MUIPreview.TxPopupMode")]
    public enum TxPopupMode
    {
        pmNone,
        pmAuto,
        pmExplicit
    }
}
