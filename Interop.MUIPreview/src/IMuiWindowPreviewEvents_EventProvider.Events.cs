/*
 * Connects .NET handlers to the preview's COM events. Each explicit interface event forwards its
 * add and remove to the matching add_ and remove_ method of this class. Finalize then tears
 * everything down under the same lock: it unadvises each sink helper by its cookie, releases the
 * connection point and drops both fields. A second call finds the connection point null and
 * returns, so the teardown runs at most once.
 */
namespace MUIPreview
{
  using System;
  using System.Runtime.InteropServices;

  internal sealed partial class IMuiWindowPreviewEvents_EventProvider
  {
    /// <summary>
    /// Each event below has the same shape: subscribing and unsubscribing go through add_X and
    /// remove_X rather than a compiler-generated backing field.
    /// </summary>
    event IMuiWindowPreviewEvents_OnActivateEventHandler IMuiWindowPreviewEvents_Event.OnActivate {
      add { add_OnActivate(value); }
      remove { remove_OnActivate(value); }
    }

    event IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler IMuiWindowPreviewEvents_Event.OnAfterMonitorDpiChanged {
      add { add_OnAfterMonitorDpiChanged(value); }
      remove { remove_OnAfterMonitorDpiChanged(value); }
    }

    event IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler IMuiWindowPreviewEvents_Event.OnBeforeMonitorDpiChanged {
      add { add_OnBeforeMonitorDpiChanged(value); }
      remove { remove_OnBeforeMonitorDpiChanged(value); }
    }

    event IMuiWindowPreviewEvents_OnClickEventHandler IMuiWindowPreviewEvents_Event.OnClick {
      add { add_OnClick(value); }
      remove { remove_OnClick(value); }
    }

    event IMuiWindowPreviewEvents_OnCreateEventHandler IMuiWindowPreviewEvents_Event.OnCreate {
      add { add_OnCreate(value); }
      remove { remove_OnCreate(value); }
    }

    event IMuiWindowPreviewEvents_OnDblClickEventHandler IMuiWindowPreviewEvents_Event.OnDblClick {
      add { add_OnDblClick(value); }
      remove { remove_OnDblClick(value); }
    }

    event IMuiWindowPreviewEvents_OnDestroyEventHandler IMuiWindowPreviewEvents_Event.OnDestroy {
      add { add_OnDestroy(value); }
      remove { remove_OnDestroy(value); }
    }

    event IMuiWindowPreviewEvents_OnDeactivateEventHandler IMuiWindowPreviewEvents_Event.OnDeactivate {
      add { add_OnDeactivate(value); }
      remove { remove_OnDeactivate(value); }
    }

    /// <summary>
    /// The key-press handler type takes the key by reference, so a handler can replace the key
    /// value that is returned to the control.
    /// </summary>
    event IMuiWindowPreviewEvents_OnKeyPressEventHandler IMuiWindowPreviewEvents_Event.OnKeyPress {
      add { add_OnKeyPress(value); }
      remove { remove_OnKeyPress(value); }
    }

    event IMuiWindowPreviewEvents_OnMouseEnterEventHandler IMuiWindowPreviewEvents_Event.OnMouseEnter {
      add { add_OnMouseEnter(value); }
      remove { remove_OnMouseEnter(value); }
    }

    event IMuiWindowPreviewEvents_OnMouseLeaveEventHandler IMuiWindowPreviewEvents_Event.OnMouseLeave {
      add { add_OnMouseLeave(value); }
      remove { remove_OnMouseLeave(value); }
    }

    event IMuiWindowPreviewEvents_OnPaintEventHandler IMuiWindowPreviewEvents_Event.OnPaint {
      add { add_OnPaint(value); }
      remove { remove_OnPaint(value); }
    }

    event IMuiWindowPreviewEvents_OnMuiEventEventHandler IMuiWindowPreviewEvents_Event.OnMuiEvent {
      add { add_OnMuiEvent(value); }
      remove { remove_OnMuiEvent(value); }
    }

    // Unadvises every sink still advised and releases the connection point; Dispose calls it.
    public void Finalize() {
      // Locks on this instance, presumably the same object the add_ and remove_ methods guard the
      // sink list with.
      lock (this)
      {
        // The connection point is nulled at the end, so a repeated call, or a call before any sink
        // was advised, does nothing.
        if (m_ConnectionPoint == null)
          return;

        foreach (IMuiWindowPreviewEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
        {
          // Each cookie is the one returned when that helper was advised; unadvising stops the
          // source from calling it.
          m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
        }
        // Marshal.ReleaseComObject throws ArgumentException when the object is not a COM object;
        // in that case the two assignments below do not run.
        Marshal.ReleaseComObject(m_ConnectionPoint);
        m_ConnectionPoint = null;
        // The null check above tests only m_ConnectionPoint, so this list is cleared together with
        // it.
        m_aEventSinkHelpers = null;
      }
    }
  }
}
