// Subscribes .NET handlers to the preview's COM events through the interop library, the way the
// runtime does for a COM object: it reads ComEventInterface and creates the event provider on the
// event source (here the stand-in of the native control), then fires each event.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using MUIPreview;
using MuiWindowPreviewStandIn;

class EventInfo : IMuiEventInfo
{
    private readonly string xml;
    public EventInfo(string xml) { this.xml = xml; }
    public string GetXML() => xml;
}

static class Program
{
    static void Main()
    {
        var source = new MuiWindowPreviewEventSource();
        var provider = typeof(IMuiWindowPreviewEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        var events = (IMuiWindowPreviewEvents_Event)Activator.CreateInstance(provider, source);

        IMuiWindowPreviewEvents_OnMuiEventEventHandler onMuiEvent = info => Console.WriteLine("OnMuiEvent: " + info.GetXML());
        IMuiWindowPreviewEvents_OnKeyPressEventHandler onKeyPress = (ref short key) =>
        {
            Console.WriteLine("OnKeyPress: " + (char)key + ", changed to " + char.ToUpper((char)key));
            key = (short)char.ToUpper((char)key);
        };
        IMuiWindowPreviewEvents_OnClickEventHandler onClick = () => Console.WriteLine("OnClick");
        IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler onBeforeDpi = (oldDpi, newDpi) => Console.WriteLine($"OnBeforeMonitorDpiChanged: {oldDpi} -> {newDpi}");
        IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler onAfterDpi = (oldDpi, newDpi) => Console.WriteLine($"OnAfterMonitorDpiChanged: {oldDpi} -> {newDpi}");

        events.OnMuiEvent += onMuiEvent;
        events.OnKeyPress += onKeyPress;
        events.OnClick += onClick;
        events.OnBeforeMonitorDpiChanged += onBeforeDpi;
        events.OnAfterMonitorDpiChanged += onAfterDpi;
        Console.WriteLine("sinks advised: " + source.SinkCount);

        source.Fire(213, new EventInfo("<MuiEvent><XPath>/Window/Grid/Button[1]</XPath></MuiEvent>"));
        var keyArgs = source.Fire(209, (short)'a');
        Console.WriteLine("key returned to the control: " + (char)(short)keyArgs[0]);
        source.Fire(204);
        source.Fire(203, 96, 144);
        source.Fire(202, 96, 144);

        events.OnMuiEvent -= onMuiEvent;
        events.OnKeyPress -= onKeyPress;
        events.OnClick -= onClick;
        events.OnBeforeMonitorDpiChanged -= onBeforeDpi;
        try
        {
            events.OnAfterMonitorDpiChanged -= onAfterDpi;
        }
        catch (ArgumentException e)
        {
            // the last handler's sink is unadvised, then Marshal.ReleaseComObject refuses the managed stand-in
            Console.WriteLine("last handler removed; releasing the connection point: " + e.Message.Split('\n')[0]);
        }
        Console.WriteLine("sinks advised after unsubscribing: " + source.SinkCount);
        source.Fire(204);
    }
}
