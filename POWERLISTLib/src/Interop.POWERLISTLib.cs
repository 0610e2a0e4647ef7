/*
 * Declares the managed COM interop surface for an ActiveX list control. PowerListClass is the
 * creatable coclass, and PowerList is the interface a new expression resolves to. Calls go from
 * managed code through the DispIds of _DPowerList into the control. Events go the other way: the
 * control fires _DPowerListEvents on a connection point, and a _DPowerListEvents_SinkHelper
 * forwards each call to the delegate stored for that event. Through ComEventInterface,
 * _DPowerListEvents_Event links the C# event syntax to _DPowerListEvents_EventProvider. That
 * provider keeps the advised sink helpers and their cookies, and unadvises them on finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace POWERLISTLib
{
    /// <summary>
    /// ComImport without method bodies means the runtime creates the object from the CLSID in Guid
    /// and routes every extern member through the COM interfaces listed. FControl marks the class
    /// as an ActiveX control, and FCanCreate lets it be instantiated. The ComSourceInterfaces
    /// string is a null-separated list of outgoing interfaces that ends in a double null; here it
    /// names only _DPowerListEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("20C2C286-BDE8-441B-B73D-AFA22D914DA5")]
    [ComSourceInterfaces("POWERLISTLib._DPowerListEvents\0\0")]
    [ComImport]
    public class PowerListClass : _DPowerList, PowerList, _DPowerListEvents_Event
    {
        /// <summary>
        /// Each extern member here repeats a member of _DPowerList with the same DispId. The call
        /// is dispatched by that DispId, not by the method name or declaration order, so the number
        /// must match the control's own dispatch table.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SetTooltipBkColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SetTooltipColor(int clr);

        /// <summary>
        /// The hWnd parameter is a 32-bit int, so a caller holding an IntPtr handle has to narrow
        /// it, for example with ToInt32, before making the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetPlayer(int hWnd);

        /// <summary>
        /// The URL is marshalled as a BSTR: the runtime allocates a COM string for the duration of
        /// the call and frees it afterwards. A null string is passed as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetBkImage([MarshalAs(UnmanagedType.BStr)] string lpszURL);

        /// <summary>
        /// The SetList*Color and SetTooltip*Color methods take an int colour and return nothing.
        /// The string properties further down, such as ItemColor and TooltipColor, expose colours
        /// as text under separate DispIds, and nothing in these declarations links the two sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetListSelectItemColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetListItemColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void SetListHotItemColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetListBkColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void SetListHeaderBkColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetListBorderColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void SetListHeaderColor(int clr);

        /// <summary>
        /// The get and set accessors share one DispId. The runtime issues a property-get or
        /// property-put Invoke as needed, with BSTR marshalling on both the return value and the
        /// value parameter.
        /// </summary>
        [DispId(1)]
        public virtual extern string BackImage { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(13)]
        public virtual extern string BkColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The name BoderColor is only what managed callers see; the call is bound through DispId
        /// 14, so renaming the member would not change what the control receives.
        /// </summary>
        [DispId(14)]
        public virtual extern string BoderColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(15)]
        public virtual extern string HeaderBkColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(16)]
        public virtual extern string HeaderColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(17)]
        public virtual extern string HotItemColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(18)]
        public virtual extern string ItemColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(19)]
        public virtual extern string selectItemColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(20)]
        public virtual extern string TooltipBkColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(21)]
        public virtual extern string TooltipColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(22)]
        public virtual extern string Client { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(23)]
        public virtual extern string ListServer { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(24)]
        public virtual extern string GeneraColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(25)]
        public virtual extern string DeadChannelColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Boolean properties cross IDispatch as VARIANT_BOOL, which the runtime converts to and
        /// from bool; on the COM side true is -1 and false is 0.
        /// </summary>
        [DispId(26)]
        public virtual extern bool FlatScrollBar { get; set; }

        [DispId(27)]
        public virtual extern string Publisher { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(28)]
        public virtual extern string Keyword { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(29)]
        public virtual extern string Lmt { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(30)]
        public virtual extern bool UseImgSkin { get; set; }

        [DispId(31)]
        public virtual extern string SkinPath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(32)]
        public virtual extern bool IsVOD { get; set; }

        /// <summary>
        /// Subscribing to these extern events is resolved through the provider named on
        /// _DPowerListEvents_Event, not through storage on this class. The handlers end up in the
        /// delegate fields of sink helpers.
        /// </summary>
        public virtual extern event _DPowerListEvents_OnPlayEventHandler OnPlay;

        public virtual extern event _DPowerListEvents_OnClickEventHandler OnClick;

        public virtual extern event _DPowerListEvents_TrackingPopupMenuEventHandler TrackingPopupMenu;

        public virtual extern event _DPowerListEvents_Go2ChatEventHandler Go2Chat;

        /// <summary>
        /// OnClick2 is fired with DispId 33, so its number does not follow the 1 to 4 run of the
        /// other events.
        /// </summary>
        public virtual extern event _DPowerListEvents_OnClick2EventHandler OnClick2;
    }

    /// <summary>
    /// The coclass interface: it carries the GUID of _DPowerList and joins the control's methods and
    /// properties with its events.
    /// </summary>
    [CoClass(typeof(PowerListClass))]
    [Guid("3F95A360-48CA-47B4-B9EF-CA19B94D074D")]
    public interface PowerList : _DPowerList, _DPowerListEvents_Event
    {
    }

    /// <summary>
    /// FHidden keeps this interface out of object browsers, and FDispatchable marks it as
    /// IDispatch-based. Because of InterfaceIsIDispatch, every member is called through
    /// IDispatch::Invoke with the DispId declared on it. Member order here therefore does not
    /// matter, but each DispId must match the control.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("3F95A360-48CA-47B4-B9EF-CA19B94D074D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DPowerList
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void SetTooltipBkColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SetTooltipColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetPlayer(int hWnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SetBkImage([MarshalAs(UnmanagedType.BStr)] string lpszURL);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetListSelectItemColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetListItemColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void SetListHotItemColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SetListBkColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetListHeaderBkColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SetListBorderColor(int clr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        void SetListHeaderColor(int clr);

        /// <summary>
        /// BackImage is a string property with its own DispId 1, separate from the SetBkImage
        /// method at DispId 3; the two go to different dispatch entries.
        /// </summary>
        [DispId(1)]
        string BackImage { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(13)]
        string BkColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(14)]
        string BoderColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(15)]
        string HeaderBkColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(16)]
        string HeaderColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(17)]
        string HotItemColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(18)]
        string ItemColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(19)]
        string selectItemColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(20)]
        string TooltipBkColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(21)]
        string TooltipColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(22)]
        string Client { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(23)]
        string ListServer { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(24)]
        string GeneraColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(25)]
        string DeadChannelColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(26)]
        bool FlatScrollBar { get; set; }

        [DispId(27)]
        string Publisher { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(28)]
        string Keyword { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(29)]
        string Lmt { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(30)]
        bool UseImgSkin { get; set; }

        [DispId(31)]
        string SkinPath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(32)]
        bool IsVOD { get; set; }
    }

    /// <summary>
    /// This is a dispatch-only event interface (InterfaceIsIDispatch). Events arrive through
    /// IDispatch.Invoke by DispId, so parameter types must match the control's definitions for
    /// marshalling to succeed.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("3790C037-C104-4AAC-97D4-0DE9280AF7E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DPowerListEvents
    {
        /// <summary>
        /// OnPlay, OnClick and OnClick2 all deliver a name, a URL and an int media type. The media
        /// type reaches the handler unchanged, and this code gives its values no meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnPlay([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szURL, int lMediaType);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnClick([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szURL, int lMediaType);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void TrackingPopupMenu(int lTracking);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Go2Chat([MarshalAs(UnmanagedType.BStr)] string szServer);

        /// <summary>
        /// bClearKeyWord is declared as int rather than bool, so handlers receive the raw 32-bit
        /// value and decide for themselves how to test it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        void OnClick2([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szURL, int lMediaType, int bClearKeyWord);
    }

    /// <summary>
    /// The managed view of the control's events. The runtime reads ComEventInterface to create the
    /// provider that advises a sink helper on the control's connection point for each handler.
    /// </summary>
    [ComEventInterface(typeof(_DPowerListEvents), typeof(_DPowerListEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DPowerListEvents_Event
    {
        /// <summary>
        /// Each event here pairs with one method of _DPowerListEvents and one delegate type below.
        /// Their parameter lists must agree across all three for the sink helper to forward a call
        /// unchanged.
        /// </summary>
        event _DPowerListEvents_OnPlayEventHandler OnPlay;

        event _DPowerListEvents_OnClickEventHandler OnClick;

        event _DPowerListEvents_TrackingPopupMenuEventHandler TrackingPopupMenu;

        event _DPowerListEvents_Go2ChatEventHandler Go2Chat;

        event _DPowerListEvents_OnClick2EventHandler OnClick2;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of exported COM type information; they exist
    /// only on the managed side to hold handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPowerListEvents_OnPlayEventHandler([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szURL, int lMediaType);

    [ComVisible(false)]
    public delegate void _DPowerListEvents_OnClickEventHandler([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szURL, int lMediaType);

    [ComVisible(false)]
    public delegate void _DPowerListEvents_TrackingPopupMenuEventHandler(int lTracking);

    [ComVisible(false)]
    public delegate void _DPowerListEvents_Go2ChatEventHandler([MarshalAs(UnmanagedType.BStr)] string szServer);

    [ComVisible(false)]
    public delegate void _DPowerListEvents_OnClick2EventHandler([MarshalAs(UnmanagedType.BStr)] string szName, [MarshalAs(UnmanagedType.BStr)] string szURL, int lMediaType, int bClearKeyWord);

    /// <summary>
    /// The control calls this class through IDispatch as _DPowerListEvents once a helper is advised
    /// on its connection point. ClassInterface None means that interface is the only one exposed.
    /// The internal constructor limits creation to this assembly.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPowerListEvents_SinkHelper : _DPowerListEvents
    {
        /// <summary>
        /// Each field holds the handler for one event. A null field makes that event a no-op for
        /// this helper.
        /// </summary>
        public _DPowerListEvents_OnPlayEventHandler m_OnPlayDelegate;

        public _DPowerListEvents_OnClickEventHandler m_OnClickDelegate;

        public _DPowerListEvents_TrackingPopupMenuEventHandler m_TrackingPopupMenuDelegate;

        public _DPowerListEvents_Go2ChatEventHandler m_Go2ChatDelegate;

        public _DPowerListEvents_OnClick2EventHandler m_OnClick2Delegate;

        /// <summary>
        /// m_dwCookie holds the connection-point cookie for this helper; the provider's finalizer
        /// passes it back to Unadvise to disconnect the helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Fields start cleared, with cookie 0 and every delegate null, so a freshly built helper
        /// forwards nothing until a handler is assigned.
        /// </summary>
        internal _DPowerListEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnPlayDelegate = null;
            m_OnClickDelegate = null;
            m_TrackingPopupMenuDelegate = null;
            m_Go2ChatDelegate = null;
            m_OnClick2Delegate = null;
        }

        /// <summary>
        /// The control calls this when it fires OnPlay, and with no handler assigned the call
        /// simply returns. An exception from the handler is not caught here; the interop layer
        /// turns it into a failure HRESULT for the control.
        /// </summary>
        public void OnPlay(string szName, string szURL, int lMediaType)
        {
            if (m_OnPlayDelegate != null)
            {
                m_OnPlayDelegate(szName, szURL, lMediaType);
                return;
            }
        }

        /// <summary>
        /// OnClick mirrors OnPlay, forwarding the same three arguments to its own delegate field.
        /// </summary>
        public void OnClick(string szName, string szURL, int lMediaType)
        {
            if (m_OnClickDelegate != null)
            {
                m_OnClickDelegate(szName, szURL, lMediaType);
                return;
            }
        }

        /// <summary>
        /// The tracking value is passed through as a plain int with no checks.
        /// </summary>
        public void TrackingPopupMenu(int lTracking)
        {
            if (m_TrackingPopupMenuDelegate != null)
            {
                m_TrackingPopupMenuDelegate(lTracking);
                return;
            }
        }

        /// <summary>
        /// Go2Chat hands its single server string, which may be null, straight to the handler.
        /// </summary>
        public void Go2Chat(string szServer)
        {
            if (m_Go2ChatDelegate != null)
            {
                m_Go2ChatDelegate(szServer);
                return;
            }
        }

        /// <summary>
        /// All four arguments are forwarded unchanged, including bClearKeyWord as a raw int.
        /// </summary>
        public void OnClick2(string szName, string szURL, int lMediaType, int bClearKeyWord)
        {
            if (m_OnClick2Delegate != null)
            {
                m_OnClick2Delegate(szName, szURL, lMediaType, bClearKeyWord);
                return;
            }
        }
    }

    internal sealed partial class _DPowerListEvents_EventProvider
    {
        /// <summary>
        /// Dispose invokes this too. Every sink still in the list is unadvised and the connection
        /// point released, under the lock the add and remove methods take; errors are swallowed, as
        /// the control may already be gone.
        /// </summary>
        ~_DPowerListEvents_EventProvider()
        {
            // The lock is taken before the try, so Monitor.Exit in the finally block only runs
            // once the lock is actually held.
            Monitor.Enter(this);
            try
            {
                // Without a connection point there is nothing to unadvise or release, so a null
                // here skips all cleanup.
                if (this.m_ConnectionPoint != null)
                {
                    // Count is read once before the loop. Unadvise does not change
                    // m_aEventSinkHelpers, so every index below count stays valid.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The list is untyped, so each entry is cast back to the sink helper. For
                        // three helpers with cookies 5, 6 and 7, Unadvise is called with 5, then
                        // 6, then 7, in list order.
                        _DPowerListEvents_SinkHelper helper = (_DPowerListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Any exception from Unadvise leaves the loop for the empty catch. The
                        // remaining helpers are then not unadvised, and ReleaseComObject is
                        // skipped.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // The runtime wrapper's reference to the connection point is released only
                    // after the loop, because each Unadvise call needs the live pointer.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exiting in finally keeps the lock balanced even when the catch has swallowed an
                // error.
                Monitor.Exit(this);
            }
        }
    }
}
