/*
 * Holds the design-time properties of a control shown in the property grid and writes each edit
 * into the layout XML through a property window. MuiBaseControl owns a Size and a Margin object,
 * and each of them holds a reference back to it. Their setters read the control's parent layout to
 * decide whether an edit is allowed, then call updateXml on the control's property window with an
 * attribute name and the value as text. Construction assigns fields directly and writes no XML.
 * SetParentLayoutControl has to be called before Size, Margin.Top or Margin.Left are set, because
 * those setters read the parent layout and fail on a null one.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MUIPropertyWindow;

namespace MuiControl
{
    /// <summary>
    /// Each instance keeps its own copy of the four sides and the align flag, plus the owning
    /// control, which it uses to reach the parent layout and the property window.
    /// </summary>
    public class Margin
    {
        private int left;
        private int top;
        private int right;
        private int bottom;
        private Boolean alignWithMargins;
        /// <summary>
        /// Used on every set, so it must not be null.
        /// </summary>
        private MuiBaseControl baseControl;
        public Margin(int left, int top, int right, int bottom, Boolean alignWithMargins, MuiBaseControl baseControl)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.alignWithMargins = alignWithMargins;
            this.baseControl = baseControl;
        }

        public int Top
        {
            get { return top; }
            set
            {
                // Top and Left change only when the parent layout kind is None. Under any other
                // layout the new value is dropped with no message, the field keeps its old value
                // and no XML is written. Bottom, Right and AlignWithMargins have no such check and
                // are stored whatever the layout.
                if (baseControl.GetParentLayoutControl().parentLayoutControlEnum != ParentLayoutControl.ParentLayoutControlEnum.None)
                    return;
                top = value;
                baseControl.GetPropertyWindow().updateXml("MarginTop", value.ToString());
            }
        }

        public int Left
        {
            get { return left; }
            set
            {
                if (baseControl.GetParentLayoutControl().parentLayoutControlEnum != ParentLayoutControl.ParentLayoutControlEnum.None) 
                    return;
                left = value;
                baseControl.GetPropertyWindow().updateXml("MarginLeft", value.ToString());
            }
        }

        public int Bottom
        {
            get { return bottom; }
            set
            {
                bottom = value;
                baseControl.GetPropertyWindow().updateXml("MarginBottom", value.ToString());
            }
        }

        public int Right
        {
            get { return right; }
            set
            {
                right = value;
                baseControl.GetPropertyWindow().updateXml("MarginRight", value.ToString());
            }
        }

        public Boolean AlignWithMargins
        {
            get { return alignWithMargins; }
            set
            {
                alignWithMargins = value;
                baseControl.GetPropertyWindow().updateXml("AlignWithMargins", value.ToString());
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as Margin but with no layout check: every set stores the value and
    /// writes PaddingLeft, PaddingTop, PaddingRight or PaddingBottom.
    /// </summary>
    public class Padding
    {
        private int left;
        private int top;
        private int right;
        private int bottom;
        private MuiBaseControl baseControl;
        public Padding(int left, int top, int right, int bottom, MuiBaseControl baseControl)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.baseControl = baseControl;
        }

        public int Top
        {
            get { return top; }
            set {
                top = value;
                baseControl.GetPropertyWindow().updateXml("PaddingTop", value.ToString());
            }
        }

        public int Left
        {
            get { return left; }
            set {
                left = value;
                baseControl.GetPropertyWindow().updateXml("PaddingLeft", value.ToString());
            }
        }

        public int Bottom
        {
            get { return bottom; }
            set {bottom = value;
                baseControl.GetPropertyWindow().updateXml("PaddingBottom", value.ToString());
            }
        }

        public int Right
        {
            get { return right; }
            set {
                right = value;
                baseControl.GetPropertyWindow().updateXml("PaddingRight", value.ToString());
            }
        }
    }

    public class Size
    {
        private int width;
        private int height;
        private MuiBaseControl baseControl;
        public Size(int width, int height, MuiBaseControl baseControl)
        {
            this.width = width;
            this.height = height;
            this.baseControl = baseControl;
        }

        public int Width
        {
            get { return width; }
            set {
                var parentLayoutControlEnum = baseControl.GetParentLayoutControl().parentLayoutControlEnum;
                var orientation = baseControl.GetParentLayoutControl().stackPanelOrientation;
                // Width is accepted only under a parent layout other than None, and under a
                // StackPanel only when the orientation is not Vertical. For example, in a
                // horizontal StackPanel Width is stored and written, while in a vertical one the
                // edit is silently dropped. Both layout values are read before the checks, so the
                // parent layout must be set even when the edit ends up rejected.
                if (parentLayoutControlEnum == ParentLayoutControl.ParentLayoutControlEnum.None)
                    return;
                if (parentLayoutControlEnum == ParentLayoutControl.ParentLayoutControlEnum.StackPanel)
                {
                    if (orientation == ParentLayoutControl.StackPanelOrientation.Vertical)
                        return;
                }
                width = value;
                baseControl.GetPropertyWindow().updateXml("Width", value.ToString());
            }
        }

        public int Height
        {
            get { return height; }
            set {
                var parentLayoutControlEnum = baseControl.GetParentLayoutControl().parentLayoutControlEnum;
                var orientation = baseControl.GetParentLayoutControl().stackPanelOrientation;
                if (parentLayoutControlEnum == ParentLayoutControl.ParentLayoutControlEnum.None)
                    return;
                // Mirrors Width: under a StackPanel, Height is dropped when the orientation is
                // Horizontal and kept when it is Vertical. A vertical StackPanel therefore accepts
                // only Height and a horizontal one only Width.
                if (parentLayoutControlEnum == ParentLayoutControl.ParentLayoutControlEnum.StackPanel)
                {
                    if (orientation == ParentLayoutControl.StackPanelOrientation.Horizontal)
                        return;
                }
                height = value;
                baseControl.GetPropertyWindow().updateXml("Height", value.ToString());
            }
        }
    }


    public class MuiBaseControl
    {
        public MuiBaseControl GetMuiBaseControl() { return this; }
        protected string name;
        private Size size;
        /// <summary>
        /// When false, the event-name setters of derived controls only store the handler name. They
        /// then skip the empty-name check, the identifier validation and the header and source file
        /// update. It starts as true.
        /// </summary>
        public bool EventUpdateFiles = true;
        private Align align;
        private Boolean enabled;
        private Visibility visible;
        private Margin margin;
        protected System.Drawing.Color color;
        protected PropertyWindowControl propertyWindow;
        /// <summary>
        /// Filled only through SetParentLayoutControl. Neither constructor sets it, so it stays
        /// null until that call.
        /// </summary>
        internal ParentLayoutControl parentLayoutControl;
        /// <summary>
        /// Builds Size and Margin with this instance as owner and assigns every value straight to
        /// fields, so nothing is written to the XML during construction.
        /// </summary>
        public MuiBaseControl(string name, int width, int height, int left, int top, Align align, Boolean enabled, Visibility visible, int marginLeft,
            int marginTop, int marginRight, int marginBottom, Boolean alignWithMargins, System.Drawing.Color color)
        {
            this.name = name;
            size = new Size(width, height, this);
            this.align = align;
            margin = new Margin(marginLeft, marginTop, marginRight, marginBottom, alignWithMargins, this);
            this.enabled = enabled;
            this.visible = visible;
            this.color = color;
            // Every later setter writes through this property window. It is fetched once here, not
            // on each edit.
            propertyWindow = PropertyWindow.GetPropertyWindow();
        }

        /// <summary>
        /// Copies another control's values but gives the copy its own Size and Margin bound to the
        /// copy, so later edits consult the copy's parent layout. The parent layout is not copied
        /// and EventUpdateFiles keeps its default of true. The caller has to call
        /// SetParentLayoutControl on the new instance before any layout-checked setter is used.
        /// </summary>
        public MuiBaseControl(MuiBaseControl muiBaseControl)
        {
            name = muiBaseControl.name;
            size = new Size(muiBaseControl.Size.Width, muiBaseControl.Size.Height, this);
            align = muiBaseControl.align;
            margin = new Margin(muiBaseControl.margin.Left, muiBaseControl.margin.Top, muiBaseControl.margin.Right, muiBaseControl.margin.Bottom,
                muiBaseControl.Margin.AlignWithMargins, this);
            enabled = muiBaseControl.enabled;
            visible = muiBaseControl.visible;
            color = muiBaseControl.color;
            propertyWindow = PropertyWindow.GetPropertyWindow();
        }

        [Category("Design")]
        [Description("Determines the name of selected control.")]
        public string Name
        {
            get { return name; }
            set {
                name = value;
                propertyWindow.updateXml("Name", value);
            }
        }

        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property after Align
        /// changes. updateXml receives the enum member's name from ToString.
        /// </summary>
        [Category("Layout")]
        [Description("Position control on left, right, top, bottom or have it positioned all over remaining space.")]
        [RefreshProperties(RefreshProperties.All)]
        public Align Align
        {
            get { return align; }
            set { align = value;
                propertyWindow.updateXml("Align", value.ToString());
            }
        }
        
        /// <summary>
        /// The XML attribute is IsEnabled and the value is "True" or "False", as Boolean.ToString
        /// gives. Visible below writes to Visibility in the same way.
        /// </summary>
        [Category("Behavior")]
        [Description("Determines whether the selected control is enabled at runtime.")]
        public Boolean Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                propertyWindow.updateXml("IsEnabled", value.ToString());
            }
        }

        [Category("Behavior")]
        [DisplayName("Visible")]
        [Description("Determines whether the selected control is visible at runtime or not.")]
        public Visibility Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                propertyWindow.updateXml("Visibility", value.ToString());
            }
        }

        /// <summary>
        /// Get-only, so the Margin object itself is never replaced. ExpandableObjectConverter lets
        /// the grid expand it, so each part is edited through Margin's own setters and their
        /// checks; Size below works the same way.
        /// </summary>
        [Category("Layout")]
        [Description("Determines space around elements, outside of any defined borders.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Margin Margin
        {
            get { return margin; }
        }

        [Category("Layout")]
        [Description("Determines width and height of an element." )]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Size Size
        {
            get { return size; }
        }

        /// <summary>
        /// The button, combo box and date-time picker controls override this with Browsable(false)
        /// to hide it from the grid. Setting it here writes the text produced by ColorToString to
        /// the Color attribute.
        /// </summary>
        [Category("Appearance")]
        [Description("Determines color or the control")]
        [DefaultValue(typeof(System.Drawing.Color))]
        public virtual System.Drawing.Color Color
        {
            get { return color; }
            set {
                color = value;
                propertyWindow.updateXml("Color", ColorToString(value));
            }
        }
        private String ColorToString(System.Drawing.Color value)
        {
            // Emits blue, then green, then red, each as two uppercase hex digits, with no leading
            // # and no alpha. For R=255, G=16, B=32 the parts are "20", "10" and "FF", giving
            // "2010FF". PadLeft turns a single digit such as 5 into "05".
            return value.B.ToString("X").PadLeft(2, '0') + value.G.ToString("X").PadLeft(2, '0') + value.R.ToString("X").PadLeft(2, '0'); 
        }
        public System.Drawing.Color StringToColor(string input)
        { 
            return System.Drawing.Color.FromArgb(255, 0, 0);
        }
        internal PropertyWindowControl GetPropertyWindow()
        {
            return propertyWindow;
        }

        /// <summary>
        /// The parent layout is handed in from outside, and Margin and Size read it through
        /// GetParentLayoutControl on each edit.
        /// </summary>
        internal void SetParentLayoutControl(ParentLayoutControl firstParentLayoutControl)
        {
            this.parentLayoutControl = firstParentLayoutControl;
        }
        internal ParentLayoutControl GetParentLayoutControl()
        {
            return this.parentLayoutControl;
        }
        
    }
}
