/*
 * Receives the calls of the IMuiWindowPreviewEvents interface and forwards each one to a matching
 * delegate held in a public field. Each event method checks its own delegate and, if it is set,
 * invokes it with the same arguments. If it is null, the call returns without doing anything. The
 * constructor starts every delegate as null and the cookie as 0, so code in the same assembly must
 * assign handlers before any event has an effect.
 */
namespace MUIPreview
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated, so COM clients reach
    /// the object only through the interfaces it implements; FHidden marks the type as hidden in
    /// type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMuiWindowPreviewEvents_SinkHelper : IMuiWindowPreviewEvents
    {
        /// <summary>
        /// Each field holds the handler for one event method below; assigning a delegate replaces
        /// the previous one, while a combined multicast delegate makes every handler in it run in
        /// order.
        /// </summary>
        public IMuiWindowPreviewEvents_OnActivateEventHandler m_OnActivateDelegate;
        public IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler m_OnAfterMonitorDpiChangedDelegate;
        public IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler m_OnBeforeMonitorDpiChangedDelegate;
        public IMuiWindowPreviewEvents_OnClickEventHandler m_OnClickDelegate;
        public IMuiWindowPreviewEvents_OnCreateEventHandler m_OnCreateDelegate;
        public IMuiWindowPreviewEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public IMuiWindowPreviewEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public IMuiWindowPreviewEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public IMuiWindowPreviewEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public IMuiWindowPreviewEvents_OnMouseEnterEventHandler m_OnMouseEnterDelegate;
        public IMuiWindowPreviewEvents_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;
        public IMuiWindowPreviewEvents_OnPaintEventHandler m_OnPaintDelegate;
        public IMuiWindowPreviewEvents_OnMuiEventEventHandler m_OnMuiEventDelegate;
        /// <summary>
        /// Starts at 0 in the constructor; no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every event method follows this pattern: with m_OnActivateDelegate null, OnActivate
        /// returns at once, and once a handler is assigned it runs on each call.
        /// </summary>
        public void OnActivate()
        {
            if (this.m_OnActivateDelegate != null)
            {
                this.m_OnActivateDelegate();
                return;
            }
        }

        /// <summary>
        /// Both DPI values are passed on unchanged and in the same order, so a call with 96 and 144
        /// reaches the handler as oldDpi 96, newDpi 144.
        /// </summary>
        public void OnAfterMonitorDpiChanged(int oldDpi, int newDpi)
        {
            if (this.m_OnAfterMonitorDpiChangedDelegate != null)
            {
                this.m_OnAfterMonitorDpiChangedDelegate(oldDpi, newDpi);
                return;
            }
        }

        public void OnBeforeMonitorDpiChanged(int oldDpi, int newDpi)
        {
            if (this.m_OnBeforeMonitorDpiChangedDelegate != null)
            {
                this.m_OnBeforeMonitorDpiChangedDelegate(oldDpi, newDpi);
                return;
            }
        }

        public void OnClick()
        {
            if (this.m_OnClickDelegate != null)
            {
                this.m_OnClickDelegate();
                return;
            }
        }

        public void OnCreate()
        {
            if (this.m_OnCreateDelegate != null)
            {
                this.m_OnCreateDelegate();
                return;
            }
        }

        public void OnDblClick()
        {
            if (this.m_OnDblClickDelegate != null)
            {
                this.m_OnDblClickDelegate();
                return;
            }
        }

        public void OnDestroy()
        {
            if (this.m_OnDestroyDelegate != null)
            {
                this.m_OnDestroyDelegate();
                return;
            }
        }

        public void OnDeactivate()
        {
            if (this.m_OnDeactivateDelegate != null)
            {
                this.m_OnDeactivateDelegate();
                return;
            }
        }

        /// <summary>
        /// keyAscii is passed by reference, so a handler that sets it to a new value, such as 0,
        /// changes the value the caller sees after this method returns.
        /// </summary>
        public void OnKeyPress(ref short keyAscii)
        {
            if (this.m_OnKeyPressDelegate != null)
            {
                this.m_OnKeyPressDelegate(ref keyAscii);
                return;
            }
        }

        public void OnMouseEnter()
        {
            if (this.m_OnMouseEnterDelegate != null)
            {
                this.m_OnMouseEnterDelegate();
                return;
            }
        }

        public void OnMouseLeave()
        {
            if (this.m_OnMouseLeaveDelegate != null)
            {
                this.m_OnMouseLeaveDelegate();
                return;
            }
        }

        public void OnPaint()
        {
            if (this.m_OnPaintDelegate != null)
            {
                this.m_OnPaintDelegate();
                return;
            }
        }

        /// <summary>
        /// eventInfo is handed to the handler as received, including when it is null.
        /// </summary>
        public void OnMuiEvent(IMuiEventInfo eventInfo)
        {
            if (this.m_OnMuiEventDelegate != null)
            {
                this.m_OnMuiEventDelegate(eventInfo);
                return;
            }
        }

        /// <summary>
        /// Being internal, the helper can only be created by code in this assembly, and every event
        /// stays a no-op until its delegate field is assigned.
        /// </summary>
        internal IMuiWindowPreviewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnActivateDelegate = null;
            this.m_OnAfterMonitorDpiChangedDelegate = null;
            this.m_OnBeforeMonitorDpiChangedDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnCreateDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnDestroyDelegate = null;
            this.m_OnDeactivateDelegate = null;
            this.m_OnKeyPressDelegate = null;
            this.m_OnMouseEnterDelegate = null;
            this.m_OnMouseLeaveDelegate = null;
            this.m_OnPaintDelegate = null;
            this.m_OnMuiEventDelegate = null;
        }
    }
}
