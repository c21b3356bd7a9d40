/*
 * Connects .NET event subscriptions to COM connection-point notifications from an object that
 * implements IConnectionPointContainer. The connection point for the events interface is looked up
 * lazily on the first add_ call. Every subscription gets its own
 * IMuiWindowPreviewEvents_SinkHelper, which is advised separately and kept with its cookie in
 * m_aEventSinkHelpers. A remove_ method finds the first helper holding an equal delegate for its
 * event and unadvises it; when that helper was the last one, it releases the connection point and
 * clears both fields so a later add starts over. Every add and remove method locks on the provider
 * instance, so the shared fields change under one lock.
 */
namespace MUIPreview
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using System.Collections;
  
  internal sealed partial class IMuiWindowPreviewEvents_EventProvider : IMuiWindowPreviewEvents_Event, IDisposable	{
    /// <summary>
    /// Set once by the constructor from the event source; used only to look up the connection point
    /// and never cleared by this class.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One sink helper per active subscription across all events. It is null before the first add
    /// and again after the last remove, always together with m_ConnectionPoint.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means there is no live connection; the add_ methods test this field to decide whether
    /// Init must run first.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Fetches the connection point for the events interface named by the GUID and starts an empty
    /// helper list. Callers hold the lock and call it only while m_ConnectionPoint is null, so no
    /// live helpers are replaced.
    /// </summary>
    private void Init()
    {
      Guid eventsInterfaceId = new Guid("FC45C073-F774-48BE-89B1-7E18280C1773");
      // A failing HRESULT from FindConnectionPoint surfaces as an exception. The list below is
      // then not created and m_ConnectionPoint stays null, so the next add_ call tries Init again.
      m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out m_ConnectionPoint);
      m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Each call advises a new sink helper, so adding the same handler twice makes two
    /// subscriptions with two cookies, and two remove calls are needed to drop both.
    /// </summary>
    public void add_OnActivate(IMuiWindowPreviewEvents_OnActivateEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        // The sink is registered before the cookie and delegate are stored. If Advise throws, the
        // helper is never added to the list, and there is no cookie left to unadvise.
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        // The cookie stays on the helper because Unadvise in the remove_ methods needs it to
        // cancel exactly this registration.
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnActivateDelegate = handler;
        // The list holds every subscription of every event, which is why removal scans it and
        // checks only the delegate field of the matching event.
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes only the first helper whose OnActivate delegate equals handler. Helpers for other
    /// events are skipped because their OnActivate field is null, and a handler that was never
    /// added leaves everything unchanged.
    /// </summary>
    public void remove_OnActivate(IMuiWindowPreviewEvents_OnActivateEventHandler handler) {
      lock (this)
      {
        // A null list means no subscription exists yet, or the last one was already removed, so
        // there is nothing to unadvise.
        if (m_aEventSinkHelpers == null)
          return;

        // The count is read once before the loop. It stays valid only because the loop breaks
        // right after RemoveAt changes the list.
        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnActivateDelegate != null && eventSinkHelper.m_OnActivateDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // A count of 1 taken before RemoveAt means the list is now empty. For example, with
            // helpers [A, B], removing A sees a count of 2 and keeps the connection point;
            // removing B then sees 1, releases it and nulls both fields, so the next add_ call
            // runs Init again.
            if (iEventSinkCount == 1)
            {
              // Drops the runtime callable wrapper's reference to the connection point before the
              // field is cleared.
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Follows the same steps as add_OnActivate, storing the handler in the helper's
    /// after-DPI-change delegate field. The first add for any event sets up the connection point
    /// that all events share.
    /// </summary>
    public void add_OnAfterMonitorDpiChanged(IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler handler) {
      lock (this)
      {
        // The test is on the shared connection point rather than a per-event one, so one Init
        // serves subscriptions of every event type.
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnAfterMonitorDpiChangedDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Matches on the after-DPI-change delegate only. The last-helper test below counts helpers of
    /// all events, so the connection point stays alive while any other event still has a
    /// subscriber.
    /// </summary>
    public void remove_OnAfterMonitorDpiChanged(IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnAfterMonitorDpiChangedDelegate != null && eventSinkHelper.m_OnAfterMonitorDpiChangedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            // Unadvise uses the cookie from this helper's own Advise call, so only this sink's
            // registration is cancelled.
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Adds a separately advised helper carrying only the before-DPI-change delegate; all its other
    /// delegate fields stay unset.
    /// </summary>
    public void add_OnBeforeMonitorDpiChanged(IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnBeforeMonitorDpiChangedDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Same removal rules as the other remove_ methods, keyed on the before-DPI-change delegate; an
    /// empty or null list returns without touching the connection point.
    /// </summary>
    public void remove_OnBeforeMonitorDpiChanged(IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnBeforeMonitorDpiChangedDelegate != null && eventSinkHelper.m_OnBeforeMonitorDpiChangedDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            // The helper is already out of the list when Unadvise runs, so if Unadvise throws, the
            // list no longer tracks that cookie.
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Runs inside lock(this), so two concurrent adds cannot both see a null connection point and
    /// both call Init.
    /// </summary>
    public void add_OnClick(IMuiWindowPreviewEvents_OnClickEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Only the click delegate is set, which is how remove_OnClick later tells this helper
        // apart from helpers of other events.
        eventSinkHelper.m_OnClickDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Matching uses delegate Equals, so a multicast delegate matches only a delegate with an equal
    /// invocation list, not one of its parts.
    /// </summary>
    public void remove_OnClick(IMuiWindowPreviewEvents_OnClickEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnClickDelegate != null && eventSinkHelper.m_OnClickDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // Compares against the count before removal; any other value means helpers for some
            // event remain and the connection must stay open.
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each create subscription costs its own Advise round trip and its own entry in the shared
    /// list.
    /// </summary>
    public void add_OnCreate(IMuiWindowPreviewEvents_OnCreateEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnCreateDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// With handler H added twice as helpers [H1, H2], one call removes H1 at index 0 and unadvises
    /// its cookie; H2 stays advised until a second call.
    /// </summary>
    public void remove_OnCreate(IMuiWindowPreviewEvents_OnCreateEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnCreateDelegate != null && eventSinkHelper.m_OnCreateDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              // Clearing the list together with the connection point restores the state the add_
              // methods expect before Init.
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// The null test below and Init together make the first subscription of any event open the
    /// connection.
    /// </summary>
    public void add_OnDblClick(IMuiWindowPreviewEvents_OnDblClickEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnDblClickDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes the first equal double-click subscription; helpers added later for the same handler
    /// keep receiving calls.
    /// </summary>
    public void remove_OnDblClick(IMuiWindowPreviewEvents_OnDblClickEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnDblClickDelegate != null && eventSinkHelper.m_OnDblClickDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Same pattern as the other add_ methods; the destroy handler lives only in this new helper.
    /// </summary>
    public void add_OnDestroy(IMuiWindowPreviewEvents_OnDestroyEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnDestroyDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Scans the helpers in insertion order, so the oldest matching destroy subscription is the one
    /// removed.
    /// </summary>
    public void remove_OnDestroy(IMuiWindowPreviewEvents_OnDestroyEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnDestroyDelegate != null && eventSinkHelper.m_OnDestroyDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Registers one more sink for deactivate; earlier sinks and cookies are left untouched.
    /// </summary>
    public void add_OnDeactivate(IMuiWindowPreviewEvents_OnDeactivateEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnDeactivateDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// An unmatched handler runs the whole loop and returns without unadvising anything or
    /// releasing the connection point.
    /// </summary>
    public void remove_OnDeactivate(IMuiWindowPreviewEvents_OnDeactivateEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnDeactivateDelegate != null && eventSinkHelper.m_OnDeactivateDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Adds a key-press subscription with its own cookie, even when the same handler is already
    /// registered.
    /// </summary>
    public void add_OnKeyPress(IMuiWindowPreviewEvents_OnKeyPressEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnKeyPressDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes at most one key-press subscription per call, because of the break after the first
    /// match.
    /// </summary>
    public void remove_OnKeyPress(IMuiWindowPreviewEvents_OnKeyPressEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnKeyPressDelegate != null && eventSinkHelper.m_OnKeyPressDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// The mouse-enter handler is stored only after Advise has succeeded and returned its cookie.
    /// </summary>
    public void add_OnMouseEnter(IMuiWindowPreviewEvents_OnMouseEnterEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnMouseEnterDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Same scan-and-unadvise steps, keyed on the mouse-enter delegate.
    /// </summary>
    public void remove_OnMouseEnter(IMuiWindowPreviewEvents_OnMouseEnterEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnMouseEnterDelegate != null && eventSinkHelper.m_OnMouseEnterDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Opens the connection on demand, then advises a new helper that carries only the mouse-leave
    /// handler.
    /// </summary>
    public void add_OnMouseLeave(IMuiWindowPreviewEvents_OnMouseLeaveEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnMouseLeaveDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// If this was the only helper of any event, the connection point is released and both fields
    /// reset to null.
    /// </summary>
    public void remove_OnMouseLeave(IMuiWindowPreviewEvents_OnMouseLeaveEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnMouseLeaveDelegate != null && eventSinkHelper.m_OnMouseLeaveDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each paint subscription is a separate helper; the list length equals the number of live
    /// subscriptions across all events.
    /// </summary>
    public void add_OnPaint(IMuiWindowPreviewEvents_OnPaintEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnPaintDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes the first helper whose paint delegate equals handler and leaves helpers for every
    /// other event in place.
    /// </summary>
    public void remove_OnPaint(IMuiWindowPreviewEvents_OnPaintEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnPaintDelegate != null && eventSinkHelper.m_OnPaintDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Subscribes the general event handler through a new sink helper and cookie, like every other
    /// add_ method.
    /// </summary>
    public void add_OnMuiEvent(IMuiWindowPreviewEvents_OnMuiEventEventHandler handler) {
      lock (this)
      {
        if (m_ConnectionPoint == null)
        {
          Init();
        }
        IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = new IMuiWindowPreviewEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_OnMuiEventDelegate = handler;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Unadvises and removes one matching subscription; when it was the last helper of any kind,
    /// the connection point is released.
    /// </summary>
    public void remove_OnMuiEvent(IMuiWindowPreviewEvents_OnMuiEventEventHandler handler) {
      lock (this)
      {
        if (m_aEventSinkHelpers == null)
          return;

        int iEventSinkCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < iEventSinkCount; i++)
        {
          IMuiWindowPreviewEvents_SinkHelper eventSinkHelper = (IMuiWindowPreviewEvents_SinkHelper)m_aEventSinkHelpers[i];
          if (eventSinkHelper.m_OnMuiEventDelegate != null && eventSinkHelper.m_OnMuiEventDelegate.Equals(handler))
          {
            m_aEventSinkHelpers.RemoveAt(i);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (iEventSinkCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }


    /// <summary>
    /// Only stores the container. The cast fails with InvalidCastException when objectWithEvents
    /// does not support IConnectionPointContainer, and no connection point is looked up until the
    /// first add_ call.
    /// </summary>
    public IMuiWindowPreviewEvents_EventProvider(object objectWithEvents) {
      m_ConnectionPointContainer = (IConnectionPointContainer)objectWithEvents;
    }

    /// <summary>
    /// Runs Finalize directly, then GC.SuppressFinalize stops the garbage collector from calling it
    /// again for this instance.
    /// </summary>
    public void Dispose() {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
}
