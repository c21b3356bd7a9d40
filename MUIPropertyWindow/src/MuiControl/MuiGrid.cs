/*
 * A grid layout holding row and column counts set at construction, plus a `Padding` object built
 * from four side values and a link back to this grid. The counts have private setters, so the
 * property grid can show them but not change them. None of these members writes to XML, and
 * `Color` is hidden from the grid.
 */
using System.ComponentModel;
using System.Drawing;

namespace MuiControl
{
    public class MuiGrid : MuiBaseControl
    {
        private int     numberOfRows;
        private int     numberOfCols;
        private Padding padding;

        public MuiGrid(MuiBaseControl muiBaseControl, int numberOfRows, int numberOfCols, int paddingLeft, int paddingTop, int paddingRight, int paddingBottom)
            : base(muiBaseControl)
        {
            NumberOfRows = numberOfRows;
            NumberOfCols = numberOfCols;
            // `this` is passed so the `Padding` object knows its owning grid; the padding is built
            // after the counts.
            padding = new Padding(paddingLeft, paddingTop, paddingRight, paddingBottom, this);
        }

        [Category("Appearance"), DisplayName("Row count")]
        public int NumberOfRows
        {
            get => numberOfRows;
            private set => numberOfRows = value;
        }

        [Category("Appearance")]
        public int NumberOfCols
        {
            get => numberOfCols;
            private set => numberOfCols = value;
        }

        [Category("Appearance")]
        [Description("Determines color or the control"), DefaultValue(typeof(Color)), Browsable(false)]
        public override Color Color
        {
            get { return color; }
        }

        /// <summary>
        /// `ExpandableObjectConverter` lets the grid expand `Padding` into sub-properties. With no
        /// setter, changes go through the object itself.
        /// </summary>
        [Category("Layout"), Description("Determines space inside elements, outside of any defined borders."), TypeConverter(typeof(ExpandableObjectConverter))]
        public Padding Padding
        {
            get { return padding; }
        }
    }
}
