/*
 * Defines the outgoing event interface that the preview control calls, implemented on the managed
 * side by AxMuiWindowPreviewEventMulticaster. Being dispatch-only, it is matched by DispId, 201
 * through 213, not by member order, so the ids must match what the control fires.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MUIPreview
{
    [ComImport]
    [Guid("FC45C073-F774-48BE-89B1-7E18280C1773")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface IMuiWindowPreviewEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(201)]
        void OnActivate();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(202)]
        void OnAfterMonitorDpiChanged([In] int OldDPI, [In] int NewDPI);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(203)]
        void OnBeforeMonitorDpiChanged([In] int OldDPI, [In] int NewDPI);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(204)]
        void OnClick();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(205)]
        void OnCreate();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(206)]
        void OnDblClick();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(207)]
        void OnDestroy();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(208)]
        void OnDeactivate();

        /// <summary>
        /// In and Out on the ref short copy the key to the sink and back again, so a value the sink
        /// writes reaches the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(209)]
        void OnKeyPress([In][Out] ref short Key);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(210)]
        void OnMouseEnter();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(211)]
        void OnMouseLeave();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(212)]
        void OnPaint();

        /// <summary>
        /// Unlike the other members this one lacks PreserveSig. The info object arrives as a COM
        /// interface pointer and is handed to the sink as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(213)]
        void OnMuiEvent([In][MarshalAs(UnmanagedType.Interface)] IMuiEventInfo info);
    }
}
