/*
 * An image control whose source and stretch mode are stored at construction with no side effects.
 * Later edits store the value and push it to XML, `Source` under the key "Src" and `Stretch` as
 * its enum name, for example "UniformToFill".
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace MuiControl
{
    public class MuiImage : MuiBaseControl
    {
        private string source;
        private StretchEnum stretch;

        public MuiImage(MuiBaseControl muiBaseControl, String source, StretchEnum stretch) : base(muiBaseControl)
        {
            this.source = source;
            this.stretch = stretch;
        }

        [Category("Appearance")]
        public string Source
        {
            get { return source; }
            set
            {
                source = value;
                // The XML key is "Src", not the property name.
                propertyWindow.updateXml("Src", value);
            }
        }

        [Category("Behavior")]
        public StretchEnum Stretch
        {
            get { return stretch; }
            set
            {
                stretch = value;
                // The enum name is written; for example, `StretchEnum.None` becomes "None".
                propertyWindow.updateXml("Stretch", value.ToString());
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
