/*
 * Enumerations for control property values. Setters write `value.ToString()` to the XML, so each
 * member name is the exact text written, and renaming a member changes the output.
 */
namespace MuiControl
{
    public enum VerticalTextAlign
    {
        Top,
        Center,
        Bottom
    };

    public enum TextAlign
    {
        Left,
        Center,
	    Right
    };

    public enum StretchEnum
    {
        Fill,
        None,
        Uniform,
        UniformToFill
    };

    /// <summary>
    /// `Add` is also the fallback `MuiIconButton` uses when an icon string is not recognized.
    /// </summary>
    public enum IconName
    {
        Add, Remove, Save
    }

    /// <summary>
    /// Inside this namespace, `Boolean` refers to this enum rather than `System.Boolean`, so
    /// `ToString` gives "True" or "False".
    /// </summary>
    public enum Boolean
    {
        True, False
    }

    public enum Align
    {
        Fill,
        Left,
        Top,
        Right,
        Bottom,
    }

    public enum SelectionModeEnum
    {
        Single, Extended, Multiple
    }

    public enum Visibility
    {
        /// <summary>
        /// Hide control.
        /// </summary>
        Hidden,

        /// <summary>
        /// Hide control and do not participate in layout space.
        /// </summary>
        Collapsed, 

        /// <summary>
        /// Show control.
        /// </summary>
        Visible
    }

    public enum VerticalAlignmentEnum
    {
        Top, Bottom, Center, Stretch
    }

    public enum HorizontalAlignmentEnum
    {
        Left, Right, Center, Stretch
    }

    public enum OrientationEnum
    {
        Vertical,
        Horizontal
    }
}
