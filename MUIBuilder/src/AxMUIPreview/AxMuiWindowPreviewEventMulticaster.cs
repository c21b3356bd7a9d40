/*
 * Receives events from the COM preview control through the IMuiWindowPreviewEvents sink and
 * forwards each one to the matching RaiseOnOn... method of the owning AxMuiWindowPreview, always
 * passing the parent as sender. Events without data get a new EventArgs. Events with data are
 * wrapped in the event classes whose handler delegates are declared below. OnKeyPress is the one
 * two-way call: after the handlers run, the key they may have changed is written back to the COM
 * caller.
 */
using System;
using System.Runtime.InteropServices;
using MUIPreview;

namespace AxMUIPreview
{
    public delegate void IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler(object sender, IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEvent e);

    public delegate void IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler(object sender, IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEvent e);

    public delegate void IMuiWindowPreviewEvents_OnKeyPressEventHandler(object sender, IMuiWindowPreviewEvents_OnKeyPressEvent e);

    public delegate void IMuiWindowPreviewEvents_OnMuiEventEventHandler(object sender, IMuiWindowPreviewEvents_OnMuiEventEvent e);

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this object
    /// only through the events interface it implements.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxMuiWindowPreviewEventMulticaster : IMuiWindowPreviewEvents
    {
        /// <summary>
        /// Set once by the constructor and dereferenced by every callback, so it must be non-null
        /// before the control can fire any event.
        /// </summary>
        private AxMuiWindowPreview parent;

        public AxMuiWindowPreviewEventMulticaster(AxMuiWindowPreview parent)
        {
            this.parent = parent;
        }

        public virtual void OnActivate()
        {
            parent.RaiseOnOnActivate(parent, new EventArgs());
        }

        public virtual void OnAfterMonitorDpiChanged(int oldDPI, int newDPI)
        {
            parent.RaiseOnOnAfterMonitorDpiChanged(parent, new IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEvent(oldDPI, newDPI));
        }

        public virtual void OnBeforeMonitorDpiChanged(int oldDPI, int newDPI)
        {
            parent.RaiseOnOnBeforeMonitorDpiChanged(parent, new IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEvent(oldDPI, newDPI));
        }

        public virtual void OnClick()
        {
            parent.RaiseOnOnClick(parent, new EventArgs());
        }

        public virtual void OnCreate()
        {
            parent.RaiseOnOnCreate(parent, new EventArgs());
        }

        public virtual void OnDblClick()
        {
            parent.RaiseOnOnDblClick(parent, new EventArgs());
        }

        public virtual void OnDestroy()
        {
            parent.RaiseOnOnDestroy(parent, new EventArgs());
        }

        public virtual void OnDeactivate()
        {
            parent.RaiseOnOnDeactivate(parent, new EventArgs());
        }

        public virtual void OnKeyPress(ref short key)
        {
            // The handlers see e.key and may change it. If a handler sets it to 0, the caller's
            // key becomes 0; if no handler changes it, the original value goes back unchanged.
            IMuiWindowPreviewEvents_OnKeyPressEvent e = new IMuiWindowPreviewEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            key = e.key;
        }

        public virtual void OnMouseEnter()
        {
            parent.RaiseOnOnMouseEnter(parent, new EventArgs());
        }

        public virtual void OnMouseLeave()
        {
            parent.RaiseOnOnMouseLeave(parent, new EventArgs());
        }

        public virtual void OnPaint()
        {
            parent.RaiseOnOnPaint(parent, new EventArgs());
        }

        public virtual void OnMuiEvent(MUIPreview.IMuiEventInfo info)
        {
            parent.RaiseOnOnMuiEvent(parent, new IMuiWindowPreviewEvents_OnMuiEventEvent(info));
        }
    }
}
