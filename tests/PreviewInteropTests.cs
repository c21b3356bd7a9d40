/*
 * Tests the managed interop for the MUI preview control's events against
 * MuiWindowPreviewEventSource, which advises sinks and fires events by DispId. Subscribe creates
 * the event provider named on the events interface, as the runtime would for a COM object. The
 * tests add and remove handlers through that provider and check which handlers each Fire reaches
 * and how many sinks stay advised. The last test raises the control wrapper's events directly
 * through its multicaster.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using MUIPreview;
using MuiWindowPreviewStandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A fixed event payload: GetXML returns the XML it was built with.
    /// </summary>
    class EventInfo : IMuiEventInfo
    {
        private readonly string xml;
        public EventInfo(string xml) { this.xml = xml; }
        public string GetXML() => xml;
    }

    public class PreviewInteropTests
    {
        // as the runtime does for a COM object: the provider named by ComEventInterface, created on the event source
        static IMuiWindowPreviewEvents_Event Subscribe(MuiWindowPreviewEventSource source) =>
            (IMuiWindowPreviewEvents_Event)Activator.CreateInstance(
                typeof(IMuiWindowPreviewEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, source);

        [Fact]
        public void ProviderDeliversEachEventToItsHandlerUntilRemoved()
        {
            var source = new MuiWindowPreviewEventSource();
            var events = Subscribe(source);
            var seen = new List<string>();
            IMuiWindowPreviewEvents_OnMuiEventEventHandler onMui = info => seen.Add("mui " + info.GetXML());
            IMuiWindowPreviewEvents_OnKeyPressEventHandler onKey = (ref short key) => { seen.Add("key " + key); key = 66; };
            IMuiWindowPreviewEvents_OnClickEventHandler onClick = () => seen.Add("click");
            IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler onDpi = (o, n) => seen.Add($"dpi {o} {n}");
            events.OnMuiEvent += onMui;
            events.OnKeyPress += onKey;
            events.OnClick += onClick;
            events.OnAfterMonitorDpiChanged += onDpi;

            // Each Fire calls the matching method on every advised sink, yet only the handler
            // added for that event runs, so each appears once in seen.
            source.Fire(213, new EventInfo("<e/>"));
            // The key is passed by reference: the handler's change to 66 is written back into the
            // array that Fire returns.
            var keyArgs = source.Fire(209, (short)97);
            source.Fire(204);
            source.Fire(202, 96, 144);
            source.Fire(203, 96, 144); // no handler for OnBeforeMonitorDpiChanged
            Assert.Equal(new[] { "mui <e/>", "key 97", "click", "dpi 96 144" }, seen);
            Assert.Equal((short)66, keyArgs[0]);

            events.OnClick -= onClick;
            events.OnMuiEvent -= onMui;
            events.OnKeyPress -= onKey;
            // Each added handler advised its own sink and each removal unadvised it, leaving only
            // the DPI handler's sink.
            Assert.Equal(1, source.SinkCount);
            seen.Clear();
            source.Fire(204);
            source.Fire(202, 1, 2);
            Assert.Equal(new[] { "dpi 1 2" }, seen);

            // the last sink is unadvised, then Marshal.ReleaseComObject refuses the managed stand-in
            Assert.Throws<ArgumentException>(() => { events.OnAfterMonitorDpiChanged -= onDpi; });
            // The count is zero although the removal threw, so the unadvise happened before the
            // exception.
            Assert.Equal(0, source.SinkCount);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            var source = new MuiWindowPreviewEventSource();
            var events = Subscribe(source);
            events.OnClick += () => { };
            events.OnPaint += () => { };
            // Disposing the provider unadvises both sinks and then throws ArgumentException, as
            // the last removal above does.
            Assert.Throws<ArgumentException>(() => { ((IDisposable)events).Dispose(); });
            Assert.Equal(0, source.SinkCount);
        }

        [Fact]
        public void MulticasterRaisesThePreviewControlsEvents()
        {
            // The wrapper is created without a native control; the multicaster raises the
            // wrapper's events as the control's event calls would.
            var preview = new AxMUIPreview.AxMuiWindowPreview();
            var multicaster = new AxMUIPreview.AxMuiWindowPreviewEventMulticaster(preview);
            IMuiEventInfo received = null;
            preview.OnMuiEvent += (sender, e) => received = e.info;
            // The handler sets e.key, and OnKeyPress copies it back into the ref argument, so 10
            // becomes 13.
            preview.OnKeyPress += (sender, e) => e.key = 13;
            int dpi = 0;
            preview.OnAfterMonitorDpiChanged += (sender, e) => dpi = e.newDPI;

            var info = new EventInfo("<e/>");
            multicaster.OnMuiEvent(info);
            short key = 10;
            multicaster.OnKeyPress(ref key);
            multicaster.OnAfterMonitorDpiChanged(96, 120);
            multicaster.OnClick(); // no handler: nothing to raise

            // The info object reaches the handler as the same instance.
            Assert.Same(info, received);
            Assert.Equal(13, key);
            Assert.Equal(120, dpi);
        }
    }
}
