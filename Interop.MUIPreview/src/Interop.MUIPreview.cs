#pragma warning disable IDE1006, IDE0060
namespace MUIPreview;

#nullable enable

/// <summary>
/// Members take implicit values from 0 in declaration order. These must match the numbers the
/// control uses, so inserting or reordering members changes the value sent across.
/// </summary>
[global::System.Runtime.InteropServices.Guid("A7C01A24-5FA3-474A-82BA-00FE5B4B9C65")]
public enum TxPopupMode
{
    /// <summary>
    /// pmNone is 0, pmAuto is 1 and pmExplicit is 2.
    /// </summary>
    pmNone,
    pmAuto,
    pmExplicit
}

/// <summary>
/// Values are implicit from 0, so the declaration order is part of the contract.
/// </summary>
[global::System.Runtime.InteropServices.Guid("05BC2A78-C8D2-45B3-91F6-12925B167597")]
public enum TxPrintScale
{
    /// <summary>
    /// poNone is 0, poProportional is 1 and poPrintToFit is 2.
    /// </summary>
    poNone,
    poProportional,
    poPrintToFit
}

/// <summary>
/// Values are implicit from 0, so the declaration order is part of the contract.
/// </summary>
[global::System.Runtime.InteropServices.Guid("CD49B811-FAB7-4B8D-983C-8C2E8FE9E9E6")]
public enum TxActiveFormBorderStyle
{
    /// <summary>
    /// afbNone is 0, afbSingle is 1, afbSunken is 2 and afbRaised is 3.
    /// </summary>
    afbNone,
    afbSingle,
    afbSunken,
    afbRaised
}

/// <summary>
/// Values are implicit from 0, so the declaration order is part of the contract.
/// </summary>
[global::System.Runtime.InteropServices.Guid("2CC7320F-8576-4105-93A4-E9F21BAACF01")]
public enum TxMouseButton
{
    /// <summary>
    /// mbLeft is 0, mbRight is 1 and mbMiddle is 2.
    /// </summary>
    mbLeft,
    mbRight,
    mbMiddle
}

/// <summary>
/// Represents a preview of the items in the User Interface (MUI) document.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("0106CC3C-6BD2-4CEF-A1F8-59175B668E48")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IMuiWindowPreview {
    /// <summary>
    /// Returns the font used by the preview control.
    /// </summary>
    /// <returns>
    /// A stdole.IFontDisp that represents the control's font.
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(-512)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    stdole.IFontDisp get_Font();

    /// <summary>
    /// Sets the font used by the preview control.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(-512)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    void let_Font([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)][global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

    /// <summary>
    /// Sets the font used by the preview control by reference.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(-512)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    void set_Font([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)][global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

    /// <summary>
    /// Sets the User Interface (MUI) string to be displayed in the preview.
    /// </summary>
    /// <param name="ui">
    /// The User Interface (MUI) string.
    /// </param>
    /// <returns>
    /// System.UInt32
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(229)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    uint SetUI([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ui);

    /// <summary>
    /// Returns a string describing the last property change.
    /// </summary>
    /// <returns>
    /// System.String
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(230)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    string PropertyChanged();

    /// <summary>
    /// Clears the selected control.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(231)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void ClearSelectedControl();

    /// <summary>
    /// Selects the control at the given path.
    /// </summary>
    /// <param name="xPath">
    /// The xPath.
    /// </param>
    [global::System.Runtime.InteropServices.DispId(232)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SelectControl([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string xPath);

    /// <summary>
    /// Returns the properties of the control at the given path.
    /// </summary>
    /// <param name="xPath">
    /// The xPath.
    /// </param>
    /// <returns>
    /// System.String
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(233)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    string GetControlProperties([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string xPath);

    /// <summary>
    /// Returns the scaling factor.
    /// </summary>
    /// <returns>
    /// System.Double
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(234)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    double GetScalingFactor();
}

/// <summary>
/// Provides events for the IMuiWindowPreview interface.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FC45C073-F774-48BE-89B1-7E18280C1773")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IMuiWindowPreviewEvents {
    /// <summary>
    /// Occurs when the onActivate event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(201)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnActivate();

    /// <summary>
    /// Occurs when the onAfterMonitorDpiChanged event is triggered.
    /// </summary>
    /// <param name="OldDPI">
    /// The old DPI.
    /// </param>
    /// <param name="NewDPI">
    /// The new DPI.
    /// </param>
    [global::System.Runtime.InteropServices.DispId(202)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnAfterMonitorDpiChanged([global::System.Runtime.InteropServices.In] int OldDPI, [global::System.Runtime.InteropServices.In] int NewDPI);

    /// <summary>
    /// Represents the onBeforeMonitorDpiChanged event.
    /// </summary>
    /// <param name="OldDPI">
    /// The old DPI.
    /// </param>
    /// <param name="NewDPI">
    /// The new DPI.
    /// </param>
    [global::System.Runtime.InteropServices.DispId(203)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnBeforeMonitorDpiChanged([global::System.Runtime.InteropServices.In] int OldDPI, [global::System.Runtime.InteropServices.In] int NewDPI);

    /// <summary>
    /// Occurs when the onClick event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(204)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnClick();

    /// <summary>
    /// Occurs when the onCreate event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(205)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnCreate();

    /// <summary>
    /// Occurs when the onDblClick event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(206)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnDblClick();

    /// <summary>
    /// Occurs when the onDestroy event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(207)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnDestroy();

    /// <summary>
    /// Occurs when the onDeactivate event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(208)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnDeactivate();

    /// <summary>
    /// Occurs when the onKeyPress event is triggered.
    /// </summary>
    /// <param name="Key">
    /// The key code, passed by reference.
    /// </param>
    [global::System.Runtime.InteropServices.DispId(209)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnKeyPress([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref short Key);

    /// <summary>
    /// Occurs when the onMouseEnter event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(210)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnMouseEnter();

    /// <summary>
    /// Occurs when the onMouseLeave event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(211)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnMouseLeave();

    /// <summary>
    /// Occurs when the onPaint event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(212)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnPaint();

    /// <summary>
    /// Occurs when the onMuiEvent event is triggered.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(213)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnMuiEvent([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IMuiEventInfo info);
}

/// <summary>
/// Represents a method that will handle the onActivate event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnActivateEventHandler();

/// <summary>
/// Represents a method that will handle the onAfterMonitorDpiChanged event.
/// </summary>
/// <param name="OldDPI">
/// The old DPI.
/// </param>
/// <param name="NewDPI">
/// The new DPI.
/// </param>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler([global::System.Runtime.InteropServices.In] int OldDPI, [global::System.Runtime.InteropServices.In] int NewDPI);

/// <summary>
/// Represents a method that will handle the onBeforeMonitorDpiChanged event.
/// </summary>
/// <param name="OldDPI">
/// The old DPI.
/// </param>
/// <param name="NewDPI">
/// The new DPI.
/// </param>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler([global::System.Runtime.InteropServices.In] int OldDPI, [global::System.Runtime.InteropServices.In] int NewDPI);

/// <summary>
/// Represents a method that will handle the onClick event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnClickEventHandler();

/// <summary>
/// Represents a method that will handle the onCreate event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnCreateEventHandler();

/// <summary>
/// Represents a method that will handle the onDblClick event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnDblClickEventHandler();

/// <summary>
/// Represents a method that will handle the onDeactivate event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnDeactivateEventHandler();

/// <summary>
/// Represents a method that will handle the onDestroy event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnDestroyEventHandler();

/// <summary>
/// Represents a method that will handle the onKeyPress event.
/// </summary>
/// <param name="Key">
/// The key code, passed by reference.
/// </param>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnKeyPressEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref short Key);

/// <summary>
/// Represents a method that will handle the onMouseEnter event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnMouseEnterEventHandler();

/// <summary>
/// Represents a method that will handle the onMouseLeave event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnMouseLeaveEventHandler();

/// <summary>
/// Represents a method that will handle the onMuiEvent event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnMuiEventEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IMuiEventInfo info);

/// <summary>
/// Represents a method that will handle the onPaint event.
/// </summary>
[global::System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMuiWindowPreviewEvents_OnPaintEventHandler();

/// <summary>
/// The .NET events of the IMuiWindowPreviewEvents source interface.
/// </summary>
[global::System.Runtime.InteropServices.ComEventInterface(typeof(IMuiWindowPreviewEvents), typeof(IMuiWindowPreviewEvents_EventProvider))]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public interface IMuiWindowPreviewEvents_Event {
    /// <summary>
    /// The ComEventInterface attribute routes subscriptions made on the COM object through this
    /// interface to IMuiWindowPreviewEvents_EventProvider, which advises one sink per handler. This
    /// event is raised by source method DispId 201.
    /// </summary>
    event IMuiWindowPreviewEvents_OnActivateEventHandler OnActivate;
    /// <summary>
    /// Raised by DispId 202. Both DPI values arrive as input only, so changes a handler makes to
    /// them are not returned.
    /// </summary>
    event IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler OnAfterMonitorDpiChanged;
    /// <summary>
    /// Raised by DispId 203, with the same parameter shape as OnAfterMonitorDpiChanged.
    /// </summary>
    event IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler OnBeforeMonitorDpiChanged;
    /// <summary>
    /// Raised by DispId 204.
    /// </summary>
    event IMuiWindowPreviewEvents_OnClickEventHandler OnClick;
    /// <summary>
    /// Raised by DispId 205.
    /// </summary>
    event IMuiWindowPreviewEvents_OnCreateEventHandler OnCreate;
    /// <summary>
    /// Raised by DispId 206.
    /// </summary>
    event IMuiWindowPreviewEvents_OnDblClickEventHandler OnDblClick;
    /// <summary>
    /// Raised by DispId 207. The source interface places OnDestroy before OnDeactivate, and these
    /// ids follow that order.
    /// </summary>
    event IMuiWindowPreviewEvents_OnDestroyEventHandler OnDestroy;
    /// <summary>
    /// Raised by DispId 208.
    /// </summary>
    event IMuiWindowPreviewEvents_OnDeactivateEventHandler OnDeactivate;
    /// <summary>
    /// Raised by DispId 209. Key is passed in and out by reference, so a value the handler assigns
    /// to it is passed back to the source.
    /// </summary>
    event IMuiWindowPreviewEvents_OnKeyPressEventHandler OnKeyPress;
    /// <summary>
    /// Raised by DispId 210.
    /// </summary>
    event IMuiWindowPreviewEvents_OnMouseEnterEventHandler OnMouseEnter;
    /// <summary>
    /// Raised by DispId 211.
    /// </summary>
    event IMuiWindowPreviewEvents_OnMouseLeaveEventHandler OnMouseLeave;
    /// <summary>
    /// Raised by DispId 212.
    /// </summary>
    event IMuiWindowPreviewEvents_OnPaintEventHandler OnPaint;
    /// <summary>
    /// Raised by DispId 213. This is the only source method not marked PreserveSig, and its
    /// argument arrives as an IMuiEventInfo interface.
    /// </summary>
    event IMuiWindowPreviewEvents_OnMuiEventEventHandler OnMuiEvent;
}

/// <summary>
/// The coclass interface of the MUI window preview control.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("0106CC3C-6BD2-4CEF-A1F8-59175B668E48")]
[global::System.Runtime.InteropServices.CoClass(typeof(MuiWindowPreviewClass))]
public interface MuiWindowPreview : IMuiWindowPreview, IMuiWindowPreviewEvents_Event {
}

/// <summary>
/// A ComImport class whose members are extern, so every call goes to the COM object with this
/// CLSID. The CoClass attribute on MuiWindowPreview lets "new MuiWindowPreview()" create it. The
/// ComSourceInterfaces string is a list of fully qualified names, each ending in a null character
/// and closed by a double null. That name must match the namespace and name of
/// IMuiWindowPreviewEvents.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A8E359E7-A955-4DF7-862A-D01C0CD9854C")]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("MUIPreview.IMuiWindowPreviewEvents\0\0")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
public class MuiWindowPreviewClass : IMuiWindowPreview, MuiWindowPreview, IMuiWindowPreviewEvents_Event {
    /// <summary>
    /// Returns the font used by the preview control.
    /// </summary>
    /// <returns>
    /// A stdole.IFontDisp that represents the control's font.
    /// </returns>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
    [global::System.Runtime.InteropServices.DispId(-512)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public virtual extern stdole.IFontDisp get_Font();

    /// <summary>
    /// Sets the font used by the preview control.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(-512)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public virtual extern void let_Font([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)][global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

    /// <summary>
    /// Sets the font used by the preview control by reference.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(-512)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public virtual extern void set_Font([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)][global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

    /// <summary>
    /// Sets the User Interface (MUI) string to be displayed in the preview.
    /// </summary>
    /// <param name="ui">
    /// The User Interface (MUI) string.
    /// </param>
    /// <returns>
    /// System.UInt32
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(229)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern uint SetUI([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ui);

    /// <summary>
    /// Returns a string describing the last property change.
    /// </summary>
    /// <returns>
    /// System.String
    /// </returns>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.InteropServices.DispId(230)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string PropertyChanged();

    /// <summary>
    /// Clears the selected control.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(231)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ClearSelectedControl();

    /// <summary>
    /// Selects the control at the given path.
    /// </summary>
    /// <param name="xPath">
    /// The xPath.
    /// </param>
    [global::System.Runtime.InteropServices.DispId(232)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SelectControl([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string xPath);

    /// <summary>
    /// Returns the properties of the control at the given path.
    /// </summary>
    /// <param name="xPath">
    /// The xPath.
    /// </param>
    /// <returns>
    /// System.String
    /// </returns>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.InteropServices.DispId(233)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string GetControlProperties([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string xPath);

    /// <summary>
    /// Returns the scaling factor.
    /// </summary>
    /// <returns>
    /// System.Double
    /// </returns>
    [global::System.Runtime.InteropServices.DispId(234)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern double GetScalingFactor();

    /// <summary>
    /// These extern events have no bodies. The runtime sends each subscription through
    /// IMuiWindowPreviewEvents_EventProvider, so adding the same handler twice makes it run twice
    /// per event.
    /// </summary>
    public virtual extern event IMuiWindowPreviewEvents_OnActivateEventHandler OnActivate;
    public virtual extern event IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler OnAfterMonitorDpiChanged;
    public virtual extern event IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler OnBeforeMonitorDpiChanged;
    public virtual extern event IMuiWindowPreviewEvents_OnClickEventHandler OnClick;
    public virtual extern event IMuiWindowPreviewEvents_OnCreateEventHandler OnCreate;
    public virtual extern event IMuiWindowPreviewEvents_OnDblClickEventHandler OnDblClick;
    public virtual extern event IMuiWindowPreviewEvents_OnDestroyEventHandler OnDestroy;
    public virtual extern event IMuiWindowPreviewEvents_OnDeactivateEventHandler OnDeactivate;
    /// <summary>
    /// The handler receives Key by reference, and the value it leaves there is returned to the
    /// control.
    /// </summary>
    public virtual extern event IMuiWindowPreviewEvents_OnKeyPressEventHandler OnKeyPress;
    public virtual extern event IMuiWindowPreviewEvents_OnMouseEnterEventHandler OnMouseEnter;
    public virtual extern event IMuiWindowPreviewEvents_OnMouseLeaveEventHandler OnMouseLeave;
    public virtual extern event IMuiWindowPreviewEvents_OnPaintEventHandler OnPaint;
    /// <summary>
    /// The IMuiEventInfo argument is a COM interface passed straight from the control.
    /// </summary>
    public virtual extern event IMuiWindowPreviewEvents_OnMuiEventEventHandler OnMuiEvent;
}
