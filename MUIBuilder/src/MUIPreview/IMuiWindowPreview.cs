/*
 * Declares the managed view of the preview control's COM interface: window properties, stock
 * properties such as Caption, Color, Font and Enabled, and methods that load a UI string, report
 * changes, select controls and read a scaling factor. Every member carries the DispId the COM
 * object uses, and each call goes straight through to the native object. As a dual interface by
 * default, it binds by vtable order as well as by DispId, so member order and ids must match the
 * COM type library.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace MUIPreview
{
    /// <summary>
    /// ComImport with TypeIdentifier marks an embedded interop type. The runtime treats it as
    /// equivalent to any other copy with the same Guid, so the Guid must stay exactly as the COM
    /// side defines it.
    /// </summary>
    [ComImport]
    [Guid("0106CC3C-6BD2-4CEF-A1F8-59175B668E48")]
    [TypeIdentifier]
    public interface IMuiWindowPreview
    {
        /// <summary>
        /// Setters are marked In, so the value is only marshaled to the control and nothing is
        /// copied back.
        /// </summary>
        [DispId(201)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(201)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(201)]
            [param: In]
            set; }

        [DispId(202)]
        bool AutoScroll { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(202)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(202)]
            [param: In]
            set; }

        [DispId(203)]
        bool AutoSize { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(203)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(203)]
            [param: In]
            set; }

        /// <summary>
        /// The enum is marshaled as its integer value, so afbNone through afbRaised reach the
        /// control as 0 to 3.
        /// </summary>
        [DispId(204)]
        TxActiveFormBorderStyle AxBorderStyle { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(204)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(204)]
            [param: In]
            set; }

        [DispId(205)]
        int BorderWidth { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(205)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(205)]
            [param: In]
            set; }

        /// <summary>
        /// Negative DispIds are the OLE stock property ids (-518 Caption, -501 back color, -512
        /// Font, -514 Enabled), so containers that look up stock properties find these.
        /// </summary>
        [DispId(-518)]
        string Caption { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-518)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-518)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set; }

        [DispId(-501)]
        uint Color { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-501)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-501)]
            [param: In]
            set; }

        /// <summary>
        /// Only the getter is a C# property. To assign a font, call let_Font, which shares DispId
        /// -512 and so sets the same COM property by value.
        /// </summary>
        IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-512)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        [SpecialName]
        void let_Font([In][MarshalAs(UnmanagedType.Interface)] IFontDisp Value);

        [DispId(206)]
        bool KeyPreview { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(206)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(206)]
            [param: In]
            set; }

        /// <summary>
        /// Both directions pass a plain int with no managed conversion.
        /// </summary>
        [DispId(207)]
        int PixelsPerInch { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(207)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(207)]
            [param: In]
            set; }

        /// <summary>
        /// TxPrintScale values poNone, poProportional and poPrintToFit cross as 0, 1 and 2.
        /// </summary>
        [DispId(208)]
        TxPrintScale PrintScale { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(208)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(208)]
            [param: In]
            set; }

        [DispId(209)]
        bool Scaled { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(209)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(209)]
            [param: In]
            set; }

        /// <summary>
        /// Active, AlignDisabled, MouseInClient, VisibleDockClientCount and the four Explicit
        /// bounds have getters only and cannot be assigned from managed code.
        /// </summary>
        [DispId(210)]
        bool Active { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(210)]
            get; }

        [DispId(211)]
        bool DropTarget { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(211)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(211)]
            [param: In]
            set; }

        /// <summary>
        /// The string crosses as a BSTR in both directions. The marshaler allocates and frees it,
        /// so callers handle only managed strings.
        /// </summary>
        [DispId(212)]
        string HelpFile { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(212)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(212)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set; }

        /// <summary>
        /// TxPopupMode values pmNone, pmAuto and pmExplicit cross as 0, 1 and 2.
        /// </summary>
        [DispId(213)]
        TxPopupMode PopupMode { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(213)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(213)]
            [param: In]
            set; }

        [DispId(214)]
        bool ScreenSnap { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(214)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(214)]
            [param: In]
            set; }

        [DispId(215)]
        int SnapBuffer { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(215)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(215)]
            [param: In]
            set; }

        [DispId(216)]
        bool DockSite { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(216)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(216)]
            [param: In]
            set; }

        [DispId(217)]
        bool DoubleBuffered { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(217)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(217)]
            [param: In]
            set; }

        [DispId(218)]
        bool AlignDisabled { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(218)]
            get; }

        [DispId(219)]
        bool MouseInClient { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(219)]
            get; }

        [DispId(220)]
        int VisibleDockClientCount { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(220)]
            get; }

        [DispId(221)]
        bool ParentDoubleBuffered { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(221)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(221)]
            [param: In]
            set; }

        [DispId(222)]
        bool UseDockManager { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(222)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(222)]
            [param: In]
            set; }

        [DispId(-514)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-514)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-514)]
            [param: In]
            set; }

        [DispId(223)]
        int ExplicitLeft { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(223)]
            get; }

        [DispId(224)]
        int ExplicitTop { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(224)]
            get; }

        [DispId(225)]
        int ExplicitWidth { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(225)]
            get; }

        [DispId(226)]
        int ExplicitHeight { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(226)]
            get; }

        [DispId(227)]
        bool AlignWithMargins { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(227)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(227)]
            [param: In]
            set; }

        [DispId(228)]
        bool ParentCustomHint { [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(228)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(228)]
            [param: In]
            set; }

        /// <summary>
        /// PreserveSig makes the raw HRESULT the return value instead of an exception. 0 means
        /// success, and failure codes have the high bit set (0x80000000 or above as a uint), so the
        /// caller must test the result itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(229)]
        uint SetUI([In][MarshalAs(UnmanagedType.BStr)] string ui);

        /// <summary>
        /// Without PreserveSig, a failing HRESULT from this or any later method surfaces as a
        /// COMException, and the BSTR result is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(230)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PropertyChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(231)]
        void ClearSelectedControl();

        /// <summary>
        /// The control to select is addressed by the path string passed as xPath.
        /// GetControlProperties takes the same kind of path and returns its result as one string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(232)]
        void SelectControl([In][MarshalAs(UnmanagedType.BStr)] string xPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(233)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetControlProperties([In][MarshalAs(UnmanagedType.BStr)] string xPath);

        /// <summary>
        /// Returns a double straight from the control, with no managed conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(234)]
        double GetScalingFactor();
    }
}
