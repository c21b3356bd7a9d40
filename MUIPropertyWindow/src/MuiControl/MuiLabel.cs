/*
 * A label with text and horizontal and vertical alignment. Constructor values are stored silently.
 * Each setter stores its value first, then writes it through `propertyWindow.updateXml` under its
 * own key.
 */
using System;
using System.ComponentModel;

namespace MuiControl
{
    public class MuiLabel : MuiBaseControl
    {
        private String           text;
        private TextAlign        textAlign;
        private VerticalTextAlign verticalTextAlign;

        public MuiLabel(MuiBaseControl muiBaseControl, string text, TextAlign textAlign, VerticalTextAlign verticalTextAlign) : base(muiBaseControl)
        {
            this.text = text;
            this.textAlign = textAlign;
            this.verticalTextAlign = verticalTextAlign;
        }

        [Category("Appearance")]
        public string Text
        {
            get => text;
            set
            {
                text = value;
                // `ToString` returns the same string. A null value throws here after the field is
                // already set, so nothing is written.
                propertyWindow.updateXml("Text", value.ToString());
            }
        }

        [Category("Appearance"), DisplayName("Text align")]
        public TextAlign TextAlign
        {
            get => textAlign;
            set
            {
                textAlign = value;
                // Written as the enum name, for example "Right".
                propertyWindow.updateXml("TextAlign", value.ToString());
            }
        }

        [Category("Appearance"), DisplayName("Vertical text align")]
        public VerticalTextAlign VerticalTextAlign
        {
            get => verticalTextAlign;
            set
            {
                verticalTextAlign = value;
                // The key is "TextVerticalAlign", which differs in word order from the property
                // name.
                propertyWindow.updateXml("TextVerticalAlign", value.ToString());
            }
        }
    }
}
