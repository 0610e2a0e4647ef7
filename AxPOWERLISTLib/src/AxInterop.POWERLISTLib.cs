/*
 * Wraps a COM ActiveX list control as a Windows Forms control, so that .NET code can host it, read
 * and write its properties, call its methods and receive its events. AxPowerList holds the
 * control's dispatch interface in ocx once AxHost calls AttachInterfaces, and each property and
 * method forwards to that reference after checking that it is set. Events travel the other way:
 * CreateSink registers an AxPowerListEventMulticaster with the control's connection point, and the
 * control calls the multicaster's methods. Each of those packs its arguments into an
 * event-argument object and calls the matching internal Raise method on the wrapper, which invokes
 * the delegates added through the public events. DetachSink drops that connection through the
 * stored cookie.
 */
namespace AxPOWERLISTLib
{


    /// <summary>
    /// DefaultEvent makes the Forms designer wire OnPlay when the control is double-clicked, and
    /// DesignTimeVisible lets it appear in the designer. The ClsidAttribute GUID must stay
    /// identical to the string passed to the base constructor, because both name the same COM
    /// class.
    /// </summary>
    [System.ComponentModel.DefaultEvent("OnPlay")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{20c2c286-bde8-441b-b73d-afa22d914da5}")]
    public class AxPowerList : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed dispatch interface of the hosted control. It stays null until AttachInterfaces
        /// succeeds, and every property and method below refuses to run while it is null.
        /// </summary>
        private POWERLISTLib._DPowerList ocx;
        /// <summary>
        /// Sink object handed to the control's connection point. It is kept in a field so the COM
        /// side keeps a live managed target for as long as the connection exists.
        /// </summary>
        private AxPowerListEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection returned when the sink is attached. DetachSink uses it to disconnect, so it
        /// must come from the same CreateSink call that created eventMulticaster.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the five public events. Each is null until a handler is added and
        /// becomes null again once its last handler is removed, which is why every Raise method
        /// tests for null before invoking.
        /// </summary>
        private _DPowerListEvents_OnPlayEventHandler onPlayHandler;
        private _DPowerListEvents_OnClickEventHandler onClickHandler;
        private _DPowerListEvents_TrackingPopupMenuEventHandler trackingPopupMenuHandler;
        private _DPowerListEvents_Go2ChatEventHandler go2ChatHandler;
        private _DPowerListEvents_OnClick2EventHandler onClick2Handler;

        /// <summary>
        /// AxHost creates the COM object from this CLSID string, so it has to match the
        /// ClsidAttribute on the class.
        /// </summary>
        public AxPowerList() : base("20c2c286-bde8-441b-b73d-afa22d914da5")
        {
        }

        /// <summary>
        /// Hidden serialization stops the Forms designer from writing this value into the form's
        /// generated setup code. Set it at run time, after the control has been created, or the ocx
        /// check below throws.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual string BackImage
        {
            get
            {
                // ocx is null before the control has been created or when attaching failed.
                // Throwing InvalidActiveXStateException tells the caller which member was used and
                // whether it was a get or a set, rather than failing later with a null reference.
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BackImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the string exactly as the COM property gives it; no conversion or
                // caching happens in the wrapper.
                return ocx.BackImage;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BackImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes straight to the control with no validation here, so any checking
                // of the string is left to the COM side.
                ocx.BackImage = value;
            }
        }

        /// <summary>
        /// DispId 13 has to match the control's dispatch ID for this property. This string property
        /// sits next to SetListBkColor, which takes an int, and the wrapper does not convert
        /// between the two forms.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string BkColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each property read crosses into COM, so repeated reads in a loop cost a call to
                // the control every time.
                return ocx.BkColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BkColor = value;
            }
        }

        /// <summary>
        /// Spelled BoderColor to match the COM member it forwards to; renaming it here alone would
        /// break the call on ocx.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string BoderColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BoderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BoderColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BoderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BoderColor = value;
            }
        }

        /// <summary>
        /// Same forwarding pattern, under DispId 15: null check, then a direct get or set on ocx.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string HeaderBkColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HeaderBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HeaderBkColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HeaderBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HeaderBkColor = value;
            }
        }

        /// <summary>
        /// DispId 16, forwarded unchanged like the other string properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string HeaderColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HeaderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HeaderColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HeaderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HeaderColor = value;
            }
        }

        /// <summary>
        /// DispId 17; the attribute order differs from the neighbouring properties, but attribute
        /// order has no effect.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual string HotItemColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HotItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HotItemColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HotItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HotItemColor = value;
            }
        }

        /// <summary>
        /// DispId 18; its int counterpart is SetListItemColor further down, and the two paths are
        /// independent in this wrapper.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual string ItemColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ItemColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ItemColor = value;
            }
        }

        /// <summary>
        /// The lower-case first letter matches the COM member name that ocx exposes, so it cannot
        /// be recased on this side alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string selectItemColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("selectItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.selectItemColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("selectItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.selectItemColor = value;
            }
        }

        /// <summary>
        /// DispId 20; SetTooltipBkColor offers an int route to the control for the same kind of
        /// setting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string TooltipBkColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TooltipBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TooltipBkColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TooltipBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TooltipBkColor = value;
            }
        }

        /// <summary>
        /// DispId 21, forwarded unchanged; the exception names TooltipColor so a failure points
        /// back to this member.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(21)]
        public virtual string TooltipColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TooltipColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TooltipColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TooltipColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TooltipColor = value;
            }
        }

        /// <summary>
        /// DispId 22, a plain string pass-through; the wrapper never reads this value itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string Client
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Client", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Client;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Client", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Client = value;
            }
        }

        /// <summary>
        /// DispId 23, forwarded as is; no format is enforced on the string.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(23)]
        public virtual string ListServer
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ListServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ListServer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ListServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ListServer = value;
            }
        }

        /// <summary>
        /// Name kept exactly as the COM member GeneraColor so the call on ocx resolves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string GeneraColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GeneraColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GeneraColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GeneraColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GeneraColor = value;
            }
        }

        /// <summary>
        /// DispId 25, forwarded the same way as the other string properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string DeadChannelColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeadChannelColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DeadChannelColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeadChannelColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DeadChannelColor = value;
            }
        }

        /// <summary>
        /// One of the bool properties; the value passes through the typed interface without any
        /// string handling.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual bool FlatScrollBar
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlatScrollBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FlatScrollBar;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlatScrollBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FlatScrollBar = value;
            }
        }

        /// <summary>
        /// DispId 27, a string passed straight to and from the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual string Publisher
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Publisher", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Publisher;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Publisher", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Publisher = value;
            }
        }

        /// <summary>
        /// DispId 28; the OnClick2 event carries an int field, bClearKeyWord, whose name refers to
        /// a keyword, but this wrapper does not link that field to this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string Keyword
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Keyword", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Keyword;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Keyword", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Keyword = value;
            }
        }

        /// <summary>
        /// Name kept as Lmt to match the COM member; the wrapper adds no meaning to it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string Lmt
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Lmt", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Lmt;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Lmt", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Lmt = value;
            }
        }

        /// <summary>
        /// Bool pass-through; whether it works together with SkinPath is up to the control, since
        /// the wrapper handles each property on its own.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(30)]
        public virtual bool UseImgSkin
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseImgSkin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UseImgSkin;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseImgSkin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UseImgSkin = value;
            }
        }

        /// <summary>
        /// DispId 31, a string pass-through with no path checks made here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(31)]
        public virtual string SkinPath
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SkinPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SkinPath;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SkinPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SkinPath = value;
            }
        }

        /// <summary>
        /// DispId 32 is the highest dispatch ID used by the properties; another bool pass-through.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(32)]
        public virtual bool IsVOD
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsVOD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsVOD;
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsVOD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsVOD = value;
            }
        }

        /// <summary>
        /// Custom accessors store handlers in onPlayHandler rather than in a compiler-made field,
        /// so RaiseOnOnPlay can read that field directly when the multicaster reports the COM
        /// event.
        /// </summary>
        public event _DPowerListEvents_OnPlayEventHandler OnPlay
        {
            // Synchronized takes a lock on this instance for the whole accessor, so adds and
            // removes coming from different threads do not lose each other's changes to the
            // delegate field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine builds a new invocation list. If the same handler is added twice it is
                // listed twice and runs twice for each event.
                onPlayHandler = (_DPowerListEvents_OnPlayEventHandler)System.Delegate.Combine(onPlayHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Remove takes out the last matching entry; removing a handler that was never
                // added leaves the field unchanged, and removing the only one sets it to null.
                onPlayHandler = (_DPowerListEvents_OnPlayEventHandler)System.Delegate.Remove(onPlayHandler, value);
            }
        }

        /// <summary>
        /// Same accessor pattern over onClickHandler, which RaiseOnOnClick reads.
        /// </summary>
        public event _DPowerListEvents_OnClickEventHandler OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onClickHandler = (_DPowerListEvents_OnClickEventHandler)System.Delegate.Combine(onClickHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onClickHandler = (_DPowerListEvents_OnClickEventHandler)System.Delegate.Remove(onClickHandler, value);
            }
        }

        /// <summary>
        /// Backed by trackingPopupMenuHandler and raised through RaiseOnTrackingPopupMenu.
        /// </summary>
        public event _DPowerListEvents_TrackingPopupMenuEventHandler TrackingPopupMenu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                trackingPopupMenuHandler = (_DPowerListEvents_TrackingPopupMenuEventHandler)System.Delegate.Combine(trackingPopupMenuHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                trackingPopupMenuHandler = (_DPowerListEvents_TrackingPopupMenuEventHandler)System.Delegate.Remove(trackingPopupMenuHandler, value);
            }
        }

        /// <summary>
        /// Backed by go2ChatHandler; its argument object carries a single string.
        /// </summary>
        public event _DPowerListEvents_Go2ChatEventHandler Go2Chat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                go2ChatHandler = (_DPowerListEvents_Go2ChatEventHandler)System.Delegate.Combine(go2ChatHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                go2ChatHandler = (_DPowerListEvents_Go2ChatEventHandler)System.Delegate.Remove(go2ChatHandler, value);
            }
        }

        /// <summary>
        /// Backed by onClick2Handler; its argument carries one more int than OnClick's.
        /// </summary>
        public event _DPowerListEvents_OnClick2EventHandler OnClick2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onClick2Handler = (_DPowerListEvents_OnClick2EventHandler)System.Delegate.Combine(onClick2Handler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onClick2Handler = (_DPowerListEvents_OnClick2EventHandler)System.Delegate.Remove(onClick2Handler, value);
            }
        }

        /// <summary>
        /// Passes the int handle to the control unchanged. On 64-bit processes a window handle can
        /// exceed int, so callers converting an IntPtr must keep the value within range or the
        /// conversion throws.
        /// </summary>
        public virtual void SetPlayer(int hWnd)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPlayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetPlayer(hWnd);
        }

        /// <summary>
        /// Forwards the string to the control; it is separate from the BackImage property, and the
        /// wrapper does not keep the two in step.
        /// </summary>
        public virtual void SetBkImage(string lpszURL)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBkImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetBkImage(lpszURL);
        }

        /// <summary>
        /// Color is passed as a raw int; the wrapper does not convert from System.Drawing.Color, so
        /// callers must supply the numeric form the control expects.
        /// </summary>
        public virtual void SetListSelectItemColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListSelectItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListSelectItemColor(clr);
        }

        /// <summary>
        /// Int counterpart of ItemColor; nothing here updates the string property, so reading
        /// ItemColor afterwards returns whatever the control reports.
        /// </summary>
        public virtual void SetListItemColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListItemColor(clr);
        }

        /// <summary>
        /// Same forwarding of a raw int to the control.
        /// </summary>
        public virtual void SetListHotItemColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListHotItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListHotItemColor(clr);
        }

        /// <summary>
        /// Forwards to the control's SetListBkColor with the int unchanged.
        /// </summary>
        public virtual void SetListBkColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListBkColor(clr);
        }

        /// <summary>
        /// Raw int forwarded; the null check gives the same InvalidActiveXStateException as the
        /// properties.
        /// </summary>
        public virtual void SetListHeaderBkColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListHeaderBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListHeaderBkColor(clr);
        }

        /// <summary>
        /// Forwards to SetListBorderColor; the string property for the same setting is spelled
        /// BoderColor.
        /// </summary>
        public virtual void SetListBorderColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListBorderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListBorderColor(clr);
        }

        /// <summary>
        /// Raw int forwarded to the control.
        /// </summary>
        public virtual void SetListHeaderColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetListHeaderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetListHeaderColor(clr);
        }

        /// <summary>
        /// Forwards the int; TooltipBkColor is the string form of this setting.
        /// </summary>
        public virtual void SetTooltipBkColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTooltipBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetTooltipBkColor(clr);
        }

        /// <summary>
        /// Last of the forwarding methods, with the same null check and direct call.
        /// </summary>
        public virtual void SetTooltipColor(int clr)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTooltipColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetTooltipColor(clr);
        }

        /// <summary>
        /// AxHost calls this to hook up events. It uses ocx, so it depends on AttachInterfaces
        /// having run first.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // A new multicaster is made on each call, bound to this wrapper so that its
                // callbacks reach this instance's Raise methods.
                eventMulticaster = new AxPowerListEventMulticaster(this);
                // The cookie links the sink to the control's connection point for
                // _DPowerListEvents. Any exception here is discarded, and then no events reach the
                // handlers.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx,
                    eventMulticaster, typeof(POWERLISTLib._DPowerListEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when tearing down the event connection.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Disconnect ends the advise set up by CreateSink; any exception it throws is
                // discarded, so teardown continues.
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists, so ocx can be cast from the control
        /// instance.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object and the cast picks out its _DPowerList
                // interface. If the cast throws, ocx stays null and every member then throws
                // InvalidActiveXStateException.
                ocx = (POWERLISTLib._DPowerList)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called only by the multicaster. The doubled On comes from prefixing the COM event name
        /// OnPlay, and the multicaster's calls depend on this exact name.
        /// </summary>
        internal void RaiseOnOnPlay(object sender, _DPowerListEvents_OnPlayEvent e)
        {
            // Null means no handler is attached, and the event is then dropped without effect.
            if (onPlayHandler != null)
            {
                // Runs handlers in list order; an exception from one stops the rest and propagates
                // back into the multicaster's COM callback.
                onPlayHandler(sender, e);
            }
        }

        /// <summary>
        /// Same null test and invoke, for onClickHandler.
        /// </summary>
        internal void RaiseOnOnClick(object sender, _DPowerListEvents_OnClickEvent e)
        {
            if (onClickHandler != null)
            {
                onClickHandler(sender, e);
            }
        }

        /// <summary>
        /// Invoked with the argument object built from the control's lTracking value.
        /// </summary>
        internal void RaiseOnTrackingPopupMenu(object sender, _DPowerListEvents_TrackingPopupMenuEvent e)
        {
            if (trackingPopupMenuHandler != null)
            {
                trackingPopupMenuHandler(sender, e);
            }
        }

        /// <summary>
        /// Forwards the Go2Chat argument object to its subscribers.
        /// </summary>
        internal void RaiseOnGo2Chat(object sender, _DPowerListEvents_Go2ChatEvent e)
        {
            if (go2ChatHandler != null)
            {
                go2ChatHandler(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for the four-field OnClick2 argument.
        /// </summary>
        internal void RaiseOnOnClick2(object sender, _DPowerListEvents_OnClick2Event e)
        {
            if (onClick2Handler != null)
            {
                onClick2Handler(sender, e);
            }
        }
    }

    /// <summary>
    /// Argument object for OnPlay. The fields are public and writable, and since the multicaster
    /// discards the object after raising, nothing a handler changes goes back to the control.
    /// </summary>
    public class _DPowerListEvents_OnPlayEvent
    {
        public string szName;
        public string szURL;
        public int lMediaType;

        /// <summary>
        /// Copies the three COM callback values into fields without validation; strings may be null
        /// if the control passes none.
        /// </summary>
        public _DPowerListEvents_OnPlayEvent(string szName, string szURL, int lMediaType)
        {
            this.szName = szName;
            this.szURL = szURL;
            this.lMediaType = lMediaType;
        }
    }

    /// <summary>
    /// Same fields as the OnPlay argument but a separate type, so each event has its own delegate
    /// signature.
    /// </summary>
    public class _DPowerListEvents_OnClickEvent
    {
        public string szName;
        public string szURL;
        public int lMediaType;

        /// <summary>
        /// Stores the values as received from the control's OnClick callback.
        /// </summary>
        public _DPowerListEvents_OnClickEvent(string szName, string szURL, int lMediaType)
        {
            this.szName = szName;
            this.szURL = szURL;
            this.lMediaType = lMediaType;
        }
    }

    /// <summary>
    /// Carries only the int the control reports with TrackingPopupMenu.
    /// </summary>
    public class _DPowerListEvents_TrackingPopupMenuEvent
    {
        public int lTracking;

        /// <summary>
        /// Stores lTracking unchanged.
        /// </summary>
        public _DPowerListEvents_TrackingPopupMenuEvent(int lTracking)
        {
            this.lTracking = lTracking;
        }
    }

    /// <summary>
    /// Wraps the single string reported with Go2Chat.
    /// </summary>
    public class _DPowerListEvents_Go2ChatEvent
    {
        public string szServer;

        /// <summary>
        /// Stores szServer as given.
        /// </summary>
        public _DPowerListEvents_Go2ChatEvent(string szServer)
        {
            this.szServer = szServer;
        }
    }

    /// <summary>
    /// Same as the OnClick argument, with one more int field at the end.
    /// </summary>
    public class _DPowerListEvents_OnClick2Event
    {
        public string szName;
        public string szURL;
        public int lMediaType;
        /// <summary>
        /// Kept as an int exactly as the control sends it; no bool conversion is applied.
        /// </summary>
        public int bClearKeyWord;

        /// <summary>
        /// Parameter order matches the COM callback, and the multicaster passes the values in that
        /// order.
        /// </summary>
        public _DPowerListEvents_OnClick2Event(string szName, string szURL, int lMediaType, int bClearKeyWord)
        {
            this.szName = szName;
            this.szURL = szURL;
            this.lMediaType = lMediaType;
            this.bClearKeyWord = bClearKeyWord;
        }
    }




    /// <summary>
    /// ClassInterfaceType.None keeps COM from seeing an automatic class interface, so the control
    /// reaches this object only through _DPowerListEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPowerListEventMulticaster : POWERLISTLib._DPowerListEvents
    {
        /// <summary>
        /// The wrapper that receives every event; it is set once in the constructor and never
        /// changed.
        /// </summary>
        private AxPowerList parent;

        /// <summary>
        /// Binds the sink to one AxPowerList; CreateSink passes this.
        /// </summary>
        public AxPowerListEventMulticaster(AxPowerList parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the control when it fires OnPlay. The sender handed on is the wrapper rather
        /// than the sink, so handlers see the control they subscribed to.
        /// </summary>
        public virtual void OnPlay(string szName, string szURL, int lMediaType)
        {
            // A new argument object is built for every event, so handlers never share state
            // between calls.
            parent.RaiseOnOnPlay(parent, new _DPowerListEvents_OnPlayEvent(szName, szURL, lMediaType));
        }

        /// <summary>
        /// Forwards OnClick with the same three values in the same order.
        /// </summary>
        public virtual void OnClick(string szName, string szURL, int lMediaType)
        {
            parent.RaiseOnOnClick(parent, new _DPowerListEvents_OnClickEvent(szName, szURL, lMediaType));
        }

        /// <summary>
        /// Wraps lTracking and raises TrackingPopupMenu on the wrapper.
        /// </summary>
        public virtual void TrackingPopupMenu(int lTracking)
        {
            parent.RaiseOnTrackingPopupMenu(parent, new _DPowerListEvents_TrackingPopupMenuEvent(lTracking));
        }

        /// <summary>
        /// Wraps szServer and raises Go2Chat.
        /// </summary>
        public virtual void Go2Chat(string szServer)
        {
            parent.RaiseOnGo2Chat(parent, new _DPowerListEvents_Go2ChatEvent(szServer));
        }

        /// <summary>
        /// Forwards all four values; bClearKeyWord keeps its int form.
        /// </summary>
        public virtual void OnClick2(string szName, string szURL, int lMediaType, int bClearKeyWord)
        {
            // The call runs on whatever thread COM delivers it on; the wrapper does not marshal it
            // to another thread.
            parent.RaiseOnOnClick2(parent, new _DPowerListEvents_OnClick2Event(szName, szURL, lMediaType, bClearKeyWord));
        }
    }

    /// <summary>
    /// Delegate types for the public events, each taking the wrapper as sender and the matching
    /// argument class.
    /// </summary>
    public delegate void _DPowerListEvents_OnPlayEventHandler(object sender, _DPowerListEvents_OnPlayEvent e);

    public delegate void _DPowerListEvents_OnClickEventHandler(object sender, _DPowerListEvents_OnClickEvent e);

    public delegate void _DPowerListEvents_TrackingPopupMenuEventHandler(object sender, _DPowerListEvents_TrackingPopupMenuEvent e);

    public delegate void _DPowerListEvents_Go2ChatEventHandler(object sender, _DPowerListEvents_Go2ChatEvent e);

    /// <summary>
    /// Signature used by OnClick2 and its backing field onClick2Handler.
    /// </summary>
    public delegate void _DPowerListEvents_OnClick2EventHandler(object sender, _DPowerListEvents_OnClick2Event e);
}
