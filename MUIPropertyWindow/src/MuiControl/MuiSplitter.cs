/*
 * A splitter with one `HasCaption` flag. It is stored at construction, and when edited it is
 * written to XML as "True" or "False".
 */
using System;
using System.ComponentModel;

namespace MuiControl
{
    public class MuiSplitter : MuiBaseControl
    {
        private Boolean hasCaption;

        public MuiSplitter(MuiBaseControl muiBaseControl, Boolean hasCaption) : base(muiBaseControl)
        {
            this.hasCaption = hasCaption;
        }

        [Category("Behavior")]
        public Boolean HasCaption
        {
            get => hasCaption;
            set
            {
                hasCaption = value;
                // `ToString` on the `MuiControl.Boolean` enum gives "True" or "False".
                propertyWindow.updateXml("HasCaption", value.ToString());
            }
        }
    }
}
