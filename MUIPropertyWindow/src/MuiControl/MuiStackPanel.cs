/*
 * A stack panel with orientation, vertical and horizontal alignment, and spacing, all stored
 * silently at construction. Each setter stores its value, then writes it through `updateXml` under
 * a key equal to the property name. The enums are written as member names and spacing as digits.
 * `Color` is hidden from the property grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;

using WUI = System.Windows;

namespace MuiControl
{
    public class MuiStackPanel : MuiBaseControl
    {
        private OrientationEnum orientation;
        private VerticalAlignmentEnum verticalAlignment;
        private HorizontalAlignmentEnum horizontalAlignment;
        private int spacing;

        public MuiStackPanel(MuiBaseControl muiBaseControl, OrientationEnum orientation,
            VerticalAlignmentEnum verticalAlignment, HorizontalAlignmentEnum horizontalAlignment, int spacing) : base(muiBaseControl)
        {
            this.orientation = orientation;
            this.verticalAlignment = verticalAlignment;
            this.horizontalAlignment = horizontalAlignment;
            this.spacing = spacing;
        }

        [Category("Behavior")]
        public OrientationEnum Orientation
        {
            get => orientation;
            set
            {
                orientation = value;
                // Written as "Vertical" or "Horizontal".
                propertyWindow.updateXml("Orientation", value.ToString());
            }
        }

        [Category("Behavior")]
        public VerticalAlignmentEnum VerticalAlignment
        {
            get => verticalAlignment;
            set
            {
                verticalAlignment = value;
                // For example, `VerticalAlignmentEnum.Stretch` is written as "Stretch".
                propertyWindow.updateXml("VerticalAlignment", value.ToString());
            }
        }

        [Category("Behavior")]
        public HorizontalAlignmentEnum HorizontalAlignment
        {
            get => horizontalAlignment;
            set
            {
                horizontalAlignment = value;
                // Written as the enum name, the same as the vertical alignment.
                propertyWindow.updateXml("HorizontalAlignment", value.ToString());
            }
        }

        [Category("Behavior")]
        public int Spacing
        {
            get => spacing;
            set
            {
                // There is no range check: a spacing of -4 is stored and written as "-4".
                spacing = value;
                propertyWindow.updateXml("Spacing", value.ToString());
            }
        }

        [Category("Appearance")]
        [Description("Determines color or the control"), DefaultValue(typeof(Color)), Browsable(false)]
        public override Color Color
        {
            get { return color; }
        }
    }
}
