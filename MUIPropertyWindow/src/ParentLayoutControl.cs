/*
 * Pairs a parent layout kind with a stack-panel orientation; the `None` members mark a missing
 * value.
 */
namespace MUIPropertyWindow
{
    public struct ParentLayoutControl
    {
        public enum ParentLayoutControlEnum
        {
            Grid,
            StackPanel,
            CaptionPanel,
            None
        }

        public enum StackPanelOrientation
        {
            Vertical,
            Horizontal,
            None
        } 
        /// <summary>
        /// These fields are public and mutable. A default instance holds `Grid` and `Vertical`, the
        /// zero members, not `None`.
        /// </summary>
        public ParentLayoutControlEnum parentLayoutControlEnum;
        public StackPanelOrientation stackPanelOrientation;
    }
}
