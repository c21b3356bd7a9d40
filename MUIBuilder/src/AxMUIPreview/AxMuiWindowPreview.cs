/*
 * Hosts an ActiveX window-preview control in Windows Forms by deriving from AxHost and forwarding
 * each property and method to the COM interface held in ocx. AxHost calls AttachInterfaces to fill
 * ocx once the ActiveX object exists. It then calls CreateSink to hook an event multicaster to the
 * control's connection point, and later calls DetachSink to unhook it. While ocx is null, nearly
 * every member throws InvalidActiveXStateException; Font and Enabled instead fall back to the
 * inherited Control values. The internal Raise methods pass their arguments straight to the public
 * events, and four small classes below carry the event data.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using AxHost = System.Windows.Forms.AxHost;

namespace AxMUIPreview
{
    /// <summary>
    /// DesignTimeVisible lets the control appear in the designer toolbox. The ClsidAttribute
    /// carries the same class id, with braces, as the string passed to the base constructor; both
    /// must name the same registered COM class.
    /// </summary>
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{a8e359e7-a955-4df7-862a-d01c0cd9854c}")]
    public class AxMuiWindowPreview : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control. It stays null until AttachInterfaces
        /// succeeds, and it stays null if that cast fails, because the failure is swallowed. Every
        /// guarded member below checks it first.
        /// </summary>
        private MUIPreview.IMuiWindowPreview ocx;
        /// <summary>
        /// Sink object built in CreateSink and handed to the connection point. It receives this
        /// host, so it can reach the internal Raise methods.
        /// </summary>
        private AxMuiWindowPreviewEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the control's IMuiWindowPreviewEvents source. It is set only if CreateSink
        /// succeeds, and DetachSink uses it to disconnect.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost uses this class id string to create the ActiveX object. The control is not live
        /// yet, so ocx is still null after construction.
        /// </summary>
        public AxMuiWindowPreview()
            : base("a8e359e7-a955-4df7-862a-d01c0cd9854c")
        {
        }

        #region IMuiWindowPreview Properties

        /// <summary>
        /// Reads and writes the ActiveX control's own Visible property. This is separate from the
        /// inherited Control.Visible of the host window, so the two can differ.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(201)]
        [Browsable(false)]
        public virtual bool CtlVisible
        {
            get
            {
                // This null guard is repeated in almost every member. Reading or writing before
                // AttachInterfaces has set ocx throws InvalidActiveXStateException, tagged with
                // the member name and the kind of access, instead of a NullReferenceException.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Visible;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Visible = value;
            }
        }

        /// <summary>
        /// Hidden designer serialization means the designer writes no code for this value. Because
        /// the setter throws while ocx is null, it can only be set in code after the control has
        /// been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(202)]
        public virtual bool AutoScroll
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoScroll;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoScroll = value;
            }
        }

        /// <summary>
        /// Maps to the control's AutoSize. It is kept apart from the inherited Control.AutoSize of
        /// the host, just as CtlVisible is kept apart from Visible.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(203)]
        public virtual bool CtlAutoSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoSize = value;
            }
        }

        /// <summary>
        /// The border style is an enum from the MUIPreview interop types. It passes through with no
        /// conversion or range check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(204)]
        public virtual MUIPreview.TxActiveFormBorderStyle AxBorderStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AxBorderStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AxBorderStyle = value;
            }
        }

        /// <summary>
        /// The int goes to the control unchanged. No range check happens here, so any limits on
        /// negative or large widths are set by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(205)]
        public virtual int BorderWidth
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderWidth;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderWidth = value;
            }
        }

        /// <summary>
        /// DispId -518 is the standard COM caption dispatch id. The string is forwarded as is in
        /// both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-518)]
        public virtual string Caption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Caption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Caption = value;
            }
        }

        /// <summary>
        /// DispId -501 is the standard COM back-colour id. On the COM side the value is an
        /// OLE_COLOR, a 32-bit unsigned integer, which is why ComAliasName names System.UInt32.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-501)]
        public virtual Color Color
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The OLE colour the control returns is turned into a System.Drawing.Color by the
                // AxHost helper. That helper handles both RGB values and system-colour references.
                return AxHost.GetColorFromOleColor(this.ocx.Color);
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // This is the reverse conversion, so callers work only with System.Drawing.Color
                // and never see the raw uint.
                this.ocx.Color = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// This overrides Control.Font so the host and the control share one font. DispId -512 is
        /// the standard COM font id, and the COM type is IFontDisp.
        /// </summary>
        [ComAliasName("stdole.IFontDisp")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-512)]
        public override Font Font
        {
            get
            {
                // The control's font is read only when ocx is attached and PropsValid from AxHost
                // also holds. Otherwise the inherited font is returned, so reading never throws,
                // unlike the other properties.
                if (this.ocx != null && this.PropsValid())
                {
                    return AxHost.GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The conversion to IFontDisp happens before anything is stored. A value the
                // helper cannot convert therefore leaves base.Font unchanged.
                stdole.IFontDisp fontDisp = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);
                // The base font is always updated, so a font set before the control exists is
                // still kept on the host.
                base.Font = value;
                // With no control attached the setter stops after the base update and does not
                // throw. The control only gets this font from a later assignment made after
                // attachment.
                if (this.ocx == null)
                {
                    return;
                }
                // let_Font is the interop by-value setter for the COM font property. It passes the
                // IFontDisp object instead of a reference to it.
                this.ocx.let_Font(fontDisp);
            }
        }

        /// <summary>
        /// This forwards to the control's KeyPreview flag. The host window's own key handling is
        /// not touched.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(206)]
        public virtual bool KeyPreview
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyPreview;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyPreview = value;
            }
        }

        /// <summary>
        /// The int is forwarded unchanged. How the control uses it together with Scaled and
        /// GetScalingFactor is decided inside the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(207)]
        public virtual int PixelsPerInch
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PixelsPerInch;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PixelsPerInch = value;
            }
        }

        /// <summary>
        /// PrintScale is an enum from the MUIPreview interop types and is forwarded without
        /// conversion.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(208)]
        public virtual MUIPreview.TxPrintScale PrintScale
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintScale;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintScale = value;
            }
        }

        /// <summary>
        /// This forwards the control's Scaled flag. Like the other hidden properties, it must be
        /// set in code after creation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(209)]
        public virtual bool Scaled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scaled;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Scaled = value;
            }
        }

        /// <summary>
        /// This property is read-only, and Browsable(false) also keeps it out of the property grid.
        /// It reports the control's own Active state.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(210)]
        public virtual bool Active
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this out of the property grid. Reading or writing it still needs
        /// an attached control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(211)]
        public virtual bool DropTarget
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DropTarget;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DropTarget = value;
            }
        }

        /// <summary>
        /// The path string goes to the control unchanged, with no check that the file exists.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(212)]
        public virtual string HelpFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HelpFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HelpFile = value;
            }
        }

        /// <summary>
        /// PopupMode is an enum from the MUIPreview interop types, forwarded with no conversion.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(213)]
        public virtual MUIPreview.TxPopupMode PopupMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PopupMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PopupMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PopupMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PopupMode = value;
            }
        }

        /// <summary>
        /// This forwards the control's ScreenSnap flag unchanged.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(214)]
        public virtual bool ScreenSnap
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScreenSnap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScreenSnap;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScreenSnap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScreenSnap = value;
            }
        }

        /// <summary>
        /// The int goes to the control unchanged and no range is enforced here. This value sits
        /// alongside ScreenSnap.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(215)]
        public virtual int SnapBuffer
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SnapBuffer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SnapBuffer;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SnapBuffer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SnapBuffer = value;
            }
        }

        /// <summary>
        /// This forwards the control's DockSite flag unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(216)]
        public virtual bool DockSite
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DockSite", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DockSite;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DockSite", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DockSite = value;
            }
        }

        /// <summary>
        /// This targets the control's DoubleBuffered value, not the protected DoubleBuffered of the
        /// WinForms host.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(217)]
        public virtual bool DoubleBuffered
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoubleBuffered;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoubleBuffered = value;
            }
        }

        /// <summary>
        /// This property is read-only. It has no setter because the COM value is only read here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(218)]
        public virtual bool AlignDisabled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AlignDisabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AlignDisabled;
            }
        }

        /// <summary>
        /// This property is read-only and reports the control's MouseInClient state.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(219)]
        public virtual bool MouseInClient
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MouseInClient", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MouseInClient;
            }
        }

        /// <summary>
        /// This read-only count comes straight from the control. It is not computed from any
        /// host-side state.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(220)]
        public virtual int VisibleDockClientCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VisibleDockClientCount;
            }
        }

        /// <summary>
        /// This forwards the control's ParentDoubleBuffered flag unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(221)]
        public virtual bool ParentDoubleBuffered
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentDoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ParentDoubleBuffered;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentDoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ParentDoubleBuffered = value;
            }
        }

        /// <summary>
        /// This forwards the control's UseDockManager flag unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(222)]
        public virtual bool UseDockManager
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseDockManager", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseDockManager;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseDockManager", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseDockManager = value;
            }
        }

        /// <summary>
        /// This overrides Control.Enabled so the host and the control stay in step. DispId -514 is
        /// the standard COM enabled id.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-514)]
        public override bool Enabled
        {
            get
            {
                // As with Font, the control's value is read only when ocx is attached and
                // PropsValid holds. Otherwise the inherited value is returned, so reading never
                // throws.
                if (this.ocx != null && this.PropsValid())
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base is set first, so the host window is enabled or disabled even before the
                // control exists. The control only receives the value if ocx is already attached.
                base.Enabled = value;
                if (this.ocx == null)
                {
                    return;
                }
                this.ocx.Enabled = value;
            }
        }

        /// <summary>
        /// ExplicitLeft, ExplicitTop, ExplicitWidth and ExplicitHeight are all read-only
        /// pass-throughs of the control's values. They are not derived from the host's Bounds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(223)]
        public virtual int ExplicitLeft
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExplicitLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitLeft;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(224)]
        public virtual int ExplicitTop
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExplicitTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitTop;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(225)]
        public virtual int ExplicitWidth
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExplicitWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitWidth;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(226)]
        public virtual int ExplicitHeight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExplicitHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitHeight;
            }
        }

        /// <summary>
        /// This forwards the control's AlignWithMargins flag and can be seen in the designer. It
        /// still throws if it is accessed before the control exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(227)]
        public virtual bool AlignWithMargins
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AlignWithMargins", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AlignWithMargins;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AlignWithMargins", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AlignWithMargins = value;
            }
        }

        /// <summary>
        /// This forwards the control's ParentCustomHint flag unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(228)]
        public virtual bool ParentCustomHint
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentCustomHint", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ParentCustomHint;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentCustomHint", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ParentCustomHint = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// These public events are raised only through the internal Raise methods below. Events
        /// that carry no data use plain EventHandler, and the rest use the delegate types named for
        /// each event.
        /// </summary>
        public event EventHandler OnActivate;
        /// <summary>
        /// The arguments arrive as IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEvent, which
        /// holds the old and new DPI.
        /// </summary>
        public event IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEventHandler OnAfterMonitorDpiChanged;
        public event IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEventHandler OnBeforeMonitorDpiChanged;
        public event EventHandler OnClick;
        public event EventHandler OnCreate;
        public event EventHandler OnDblClick;
        public event EventHandler OnDestroy;
        public event EventHandler OnDeactivate;
        /// <summary>
        /// The arguments arrive as IMuiWindowPreviewEvents_OnKeyPressEvent, which holds a short key
        /// code.
        /// </summary>
        public event IMuiWindowPreviewEvents_OnKeyPressEventHandler OnKeyPress;
        public event EventHandler OnMouseEnter;
        public event EventHandler OnMouseLeave;
        public event EventHandler OnPaint;
        /// <summary>
        /// The arguments arrive as IMuiWindowPreviewEvents_OnMuiEventEvent, which wraps an
        /// IMuiEventInfo object from the control.
        /// </summary>
        public event IMuiWindowPreviewEvents_OnMuiEventEventHandler OnMuiEvent;

        #endregion

        #region Methods

        /// <summary>
        /// The string is passed to the control and its uint result is returned unchanged; this
        /// layer gives that number no meaning. Like the other methods, it throws if called before
        /// attachment.
        /// </summary>
        public virtual uint SetUI(string ui)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetUI(ui);
        }

        /// <summary>
        /// This takes no arguments and returns the control's string result as is. Parsing that
        /// result is left to the caller.
        /// </summary>
        public virtual string PropertyChanged()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PropertyChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PropertyChanged();
        }

        /// <summary>
        /// This forwards the call with no arguments and returns nothing.
        /// </summary>
        public virtual void ClearSelectedControl()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearSelectedControl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearSelectedControl();
        }

        /// <summary>
        /// The xPath string goes to the control unchanged, and nothing here checks its form.
        /// </summary>
        public virtual void SelectControl(string xPath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SelectControl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectControl(xPath);
        }

        /// <summary>
        /// The same xPath form as SelectControl is sent, and the string result is returned
        /// unchanged.
        /// </summary>
        public virtual string GetControlProperties(string xPath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetControlProperties", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetControlProperties(xPath);
        }

        /// <summary>
        /// This returns the control's double unchanged. A caller using it with PixelsPerInch or
        /// Scaled should read both from the same attached control.
        /// </summary>
        public virtual double GetScalingFactor()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetScalingFactor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetScalingFactor();
        }

        #endregion

        /// <summary>
        /// AxHost calls this to hook up the control's events. Every exception is swallowed, so if
        /// it fails, cookie stays unset and none of the events below ever fire, with no error
        /// reported.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created before the cookie because the connection point needs
                // a live sink object to register.
                this.eventMulticaster = new AxMuiWindowPreviewEventMulticaster(this);
                // This advises the control's connection point for the IMuiWindowPreviewEvents
                // interface using ocx. It depends on AttachInterfaces having already set ocx.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MUIPreview.IMuiWindowPreviewEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This reverses CreateSink. Every exception is swallowed, including the one raised when
        /// cookie was never set.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // After Disconnect the control no longer calls into the multicaster, so the events
                // stop firing.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists. The cast to IMuiWindowPreview is the
        /// only place ocx gets set, and a failed cast is swallowed and leaves it null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object. Casting it requires that the object
                // implements IMuiWindowPreview.
                this.ocx = (MUIPreview.IMuiWindowPreview)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This and every Raise method below invoke the matching event only when at least one
        /// handler is subscribed; with none, the call does nothing. The sender and arguments are
        /// passed through unchanged.
        /// </summary>
        internal void RaiseOnOnActivate(object sender, EventArgs e)
        {
            if (this.OnActivate != null)
            {
                this.OnActivate(sender, e);
            }
        }

        /// <summary>
        /// The DPI values reach handlers in the event object exactly as the caller built it.
        /// </summary>
        internal void RaiseOnOnAfterMonitorDpiChanged(object sender, IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEvent e)
        {
            if (this.OnAfterMonitorDpiChanged != null)
            {
                this.OnAfterMonitorDpiChanged(sender, e);
            }
        }

        internal void RaiseOnOnBeforeMonitorDpiChanged(object sender, IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEvent e)
        {
            if (this.OnBeforeMonitorDpiChanged != null)
            {
                this.OnBeforeMonitorDpiChanged(sender, e);
            }
        }

        internal void RaiseOnOnClick(object sender, EventArgs e)
        {
            if (this.OnClick != null)
            {
                this.OnClick(sender, e);
            }
        }

        internal void RaiseOnOnCreate(object sender, EventArgs e)
        {
            if (this.OnCreate != null)
            {
                this.OnCreate(sender, e);
            }
        }

        internal void RaiseOnOnDblClick(object sender, EventArgs e)
        {
            if (this.OnDblClick != null)
            {
                this.OnDblClick(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, EventArgs e)
        {
            if (this.OnDestroy != null)
            {
                this.OnDestroy(sender, e);
            }
        }

        internal void RaiseOnOnDeactivate(object sender, EventArgs e)
        {
            if (this.OnDeactivate != null)
            {
                this.OnDeactivate(sender, e);
            }
        }

        /// <summary>
        /// The key arrives as a short inside the event object and is not converted to a Keys value.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, IMuiWindowPreviewEvents_OnKeyPressEvent e)
        {
            if (this.OnKeyPress != null)
            {
                this.OnKeyPress(sender, e);
            }
        }

        internal void RaiseOnOnMouseEnter(object sender, EventArgs e)
        {
            if (this.OnMouseEnter != null)
            {
                this.OnMouseEnter(sender, e);
            }
        }

        internal void RaiseOnOnMouseLeave(object sender, EventArgs e)
        {
            if (this.OnMouseLeave != null)
            {
                this.OnMouseLeave(sender, e);
            }
        }

        internal void RaiseOnOnPaint(object sender, EventArgs e)
        {
            if (this.OnPaint != null)
            {
                this.OnPaint(sender, e);
            }
        }

        /// <summary>
        /// The IMuiEventInfo inside the event object is passed on without being read or copied
        /// here.
        /// </summary>
        internal void RaiseOnOnMuiEvent(object sender, IMuiWindowPreviewEvents_OnMuiEventEvent e)
        {
            if (this.OnMuiEvent != null)
            {
                this.OnMuiEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// This holds the arguments for OnAfterMonitorDpiChanged as public mutable fields. The
    /// constructor stores the two DPI values and does not check them.
    /// </summary>
    public class IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEvent
    {
        public int oldDPI;
        public int newDPI;

        public IMuiWindowPreviewEvents_OnAfterMonitorDpiChangedEvent(int oldDPI, int newDPI)
        {
            this.oldDPI = oldDPI;
            this.newDPI = newDPI;
        }
    }

    /// <summary>
    /// This has the same shape as the after-change class, but it is a separate type so each DPI
    /// event keeps its own delegate signature.
    /// </summary>
    public class IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEvent
    {
        public int oldDPI;
        public int newDPI;

        public IMuiWindowPreviewEvents_OnBeforeMonitorDpiChangedEvent(int oldDPI, int newDPI)
        {
            this.oldDPI = oldDPI;
            this.newDPI = newDPI;
        }
    }

    /// <summary>
    /// This holds the single short key code given to OnKeyPress.
    /// </summary>
    public class IMuiWindowPreviewEvents_OnKeyPressEvent
    {
        public short key;

        public IMuiWindowPreviewEvents_OnKeyPressEvent(short key)
        {
            this.key = key;
        }
    }

    /// <summary>
    /// This wraps the COM IMuiEventInfo reference for OnMuiEvent. The field keeps the reference
    /// that was passed in, and null is not rejected.
    /// </summary>
    public class IMuiWindowPreviewEvents_OnMuiEventEvent
    {
        public MUIPreview.IMuiEventInfo info;

        public IMuiWindowPreviewEvents_OnMuiEventEvent(MUIPreview.IMuiEventInfo info)
        {
            this.info = info;
        }
    }
}
