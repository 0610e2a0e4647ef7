/*
 * Binds a COM control into managed code: _DPowerPlayerU lists the dispatch methods that managed
 * code calls on the control, _DPowerPlayerUEvents lists the callbacks the control makes, and
 * PowerPlayerUClass is the creatable class whose extern members the runtime forwards to the live
 * object. Because PowerPlayerU carries a CoClass attribute, writing new PowerPlayerU() creates a
 * PowerPlayerUClass instance. Event subscriptions take the opposite path: handlers added through
 * _DPowerPlayerUEvents_Event reach _DPowerPlayerUEvents_EventProvider, which holds the connection
 * point and a list of sink helpers under a lock on itself. Its finalizer unadvises every listed
 * sink and releases the connection point.
 */
namespace PowerPlayerULib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    using System.Threading;
    
    
    /// <summary>
    /// Because this interface is InterfaceIsIDispatch, each call goes through IDispatch::Invoke
    /// with the member's DispId, not through a vtable slot. Declaration order and gaps between ids
    /// therefore do not matter, but every DispId must equal the id the control gives that member,
    /// and the Guid must equal the control's interface id.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("98CB8A58-AF21-45A2-9B41-6626C2F79665")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPowerPlayerU
    {
        
        /// <summary>
        /// With [return: MarshalAs(UnmanagedType.I1)] the result stays a raw signed byte and is
        /// never converted to bool, so any test of it is left to the caller.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte Play();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte Stop();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte IsPsConnected();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetHWND();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPlayPosition();
        
        /// <summary>
        /// The string is passed by reference as a BSTR. Whatever the caller's variable holds goes
        /// in first, and the control can write a new string back that the variable holds after the
        /// call.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetAuthorString([MarshalAs(UnmanagedType.BStr)] ref string pbstr);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetTitleString([MarshalAs(UnmanagedType.BStr)] ref string pbstr);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPlayDuration();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte GetFullScreen();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte SetFullScreen(int bFullScreen);
        
        /// <summary>
        /// Unlike Play and Stop, this returns a plain 32-bit int rather than an I1-marshaled byte.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Pause();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowPropertyDialog();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetControlPanelHeight();
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPositionHWND();
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeflatePlayer(short value);
        
        /// <summary>
        /// Both arguments are by reference. pBuffer refers to one byte, not to an array, and the
        /// control can both read and rewrite lSize.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte GetCurrentImage(ref int lSize, ref byte pBuffer);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetImageWidth();
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetImageHeight();
        
        /// <summary>
        /// The two coordinates are passed by reference, so the control may change them and the
        /// caller's variables hold the new values afterwards. type is a 16-bit value.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte MouseEvent(
                    short type, 
                    ref int lXPos, 
                    ref int lYPos);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDVDMenu();
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte ExeDVDCmd(ref int nID);
        
        /// <summary>
        /// This member takes its position by reference, while SetCurrentPosition below takes it by
        /// value. The two are distinct members with DispIds 46 and 50.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPlayPosition(ref int lPos);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetCurrentPosition(int lPos);
        
        /// <summary>
        /// Sends six arguments in the declared order: two ints, then four strings marshaled as
        /// BSTRs. SetPlayParamer2 below has the identical signature under DispId 53, so only the id
        /// tells the two apart.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPlayParamer(
                    int lParam1, 
                    int lParam2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr1, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr3, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr4);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPlayParamer2(
                    int lParam1, 
                    int lParam2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr1, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr3, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr4);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte OnMsgExtern(
                    int msg, 
                    int wParam, 
                    int lParam);
        
        /// <summary>
        /// SetParam and GetParam take the same leading pair, a 16-bit type and a BSTR key. GetParam
        /// writes its answer into bOutValue by reference, and both return a one-byte result.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte SetParam(
                    short sType, 
                    [MarshalAs(UnmanagedType.BStr)] string bInKey, 
                    [MarshalAs(UnmanagedType.BStr)] string bInValue);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte GetParam(
                    short sType, 
                    [MarshalAs(UnmanagedType.BStr)] string bInKey, 
                    [MarshalAs(UnmanagedType.BStr)] ref string bOutValue);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte CheckPowerplayerVer();
        
        /// <summary>
        /// nState is the only unsigned 32-bit parameter in the interface, so values above
        /// int.MaxValue can be passed here without a cast to a negative int.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte SetOOIState(uint nState);
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        sbyte SetPlayRate(int nRate);
        
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX that OLE controls use for their About box member.
        /// It is a reserved system id rather than one numbered by the control, which is why it is
        /// negative.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    
    /// <summary>
    /// This is a source interface: the control calls these members on a sink, by the DispIds 1 to 9
    /// below, and managed code does not call them. Handlers attach through
    /// _DPowerPlayerUEvents_Event instead.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("5D0CE636-38CD-4AE7-8BEF-D33CE4A01C83")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPowerPlayerUEvents
    {
        
        /// <summary>
        /// Each callback here has a matching delegate type and a same-named event in
        /// _DPowerPlayerUEvents_Event, and PowerPlayerUClass declares that event again. Changing a
        /// signature means changing it in all of these places.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayStop();
        
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayStart();
        
        /// <summary>
        /// The BSTR argument arrives at handlers as a managed string.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StatusText([MarshalAs(UnmanagedType.BStr)] string lpszStatusText);
        
        /// <summary>
        /// The numeric code and its text come in one call, so a handler receives both together.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLoginError(
                    int lError, 
                    [MarshalAs(UnmanagedType.BStr)] string szErrorMsg);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPlay(
                    [MarshalAs(UnmanagedType.BStr)] string szName, 
                    [MarshalAs(UnmanagedType.BStr)] string szURL);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TopMostChanged();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TrackingPopupMenu(int lTracking);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void adsURLDS(
                    int lTimeLong, 
                    [MarshalAs(UnmanagedType.BStr)] string lpszURL);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnParserUrlComp(short sRate);
    }
    
    /// <summary>
    /// Joins the dispatch method interface and the managed event interface, and adds no members of
    /// its own. The CoClass attribute lets C# code write new PowerPlayerU(), which constructs a
    /// PowerPlayerUClass and returns it typed as this interface.
    /// </summary>
    [CoClass(typeof(PowerPlayerUClass))]
    [Guid("1018071F-D617-4014-BA70-66946CBF4AD6")]
    public interface PowerPlayerU : _DPowerPlayerU, _DPowerPlayerUEvents_Event
    {
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("PowerPlayerULib._DPowerPlayerUEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [Guid("5EC7C511-CD0F-42E6-830C-1BD9882F3458")]
    [ComImport()]
    public partial class PowerPlayerUClass : _DPowerPlayerU, PowerPlayerU, _DPowerPlayerUEvents_Event
    {
        
        /// <summary>
        /// Extern members have no managed body. Because the class is ComImport, the runtime
        /// supplies each body and forwards the call to the COM object created from the class Guid,
        /// using the DispId shown.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte Play();
        
        /// <summary>
        /// The class repeats every interface member with the same DispId. Calls made on a
        /// PowerPlayerUClass reference and calls made through _DPowerPlayerU therefore reach the
        /// same dispatch member, so each id must be kept in step with the interface.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte Stop();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte IsPsConnected();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetHWND();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetPlayPosition();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void GetAuthorString([MarshalAs(UnmanagedType.BStr)] ref string pbstr);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void GetTitleString([MarshalAs(UnmanagedType.BStr)] ref string pbstr);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetPlayDuration();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte GetFullScreen();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte SetFullScreen(int bFullScreen);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int Pause();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowPropertyDialog();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetControlPanelHeight();
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetPositionHWND();
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DeflatePlayer(short value);
        
        /// <summary>
        /// The marshaling matches the interface declaration: pBuffer is a single byte passed by
        /// reference, and lSize can be rewritten.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte GetCurrentImage(ref int lSize, ref byte pBuffer);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetImageWidth();
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetImageHeight();
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte MouseEvent(
                    short type, 
                    ref int lXPos, 
                    ref int lYPos);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetDVDMenu();
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte ExeDVDCmd(ref int nID);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPlayPosition(ref int lPos);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentPosition(int lPos);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPlayParamer(
                    int lParam1, 
                    int lParam2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr1, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr3, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr4);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPlayParamer2(
                    int lParam1, 
                    int lParam2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr1, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr2, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr3, 
                    [MarshalAs(UnmanagedType.BStr)] string bstr4);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte OnMsgExtern(
                    int msg, 
                    int wParam, 
                    int lParam);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte SetParam(
                    short sType, 
                    [MarshalAs(UnmanagedType.BStr)] string bInKey, 
                    [MarshalAs(UnmanagedType.BStr)] string bInValue);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte GetParam(
                    short sType, 
                    [MarshalAs(UnmanagedType.BStr)] string bInKey, 
                    [MarshalAs(UnmanagedType.BStr)] ref string bOutValue);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte CheckPowerplayerVer();
        
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte SetOOIState(uint nState);
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern sbyte SetPlayRate(int nRate);
        
        /// <summary>
        /// Uses the same reserved -552 id as the interface member, so this call reaches the
        /// control's stock About box member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
    
    /// <summary>
    /// There is one delegate for each callback in _DPowerPlayerUEvents, and each parameter list
    /// mirrors the callback of the same name, including the BStr string marshaling.
    /// ComVisible(false) keeps these types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_OnLoginErrorEventHandler(
                    int lError, 
                    [MarshalAs(UnmanagedType.BStr)] string szErrorMsg);
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_OnParserUrlCompEventHandler(short sRate);
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_OnPlayEventHandler(
                    [MarshalAs(UnmanagedType.BStr)] string szName, 
                    [MarshalAs(UnmanagedType.BStr)] string szURL);
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_PlayStartEventHandler();
    
    /// <summary>
    /// This delegate, like PlayStart and TopMostChanged, takes no arguments, so handlers learn only
    /// that the callback fired.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_PlayStopEventHandler();
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_StatusTextEventHandler([MarshalAs(UnmanagedType.BStr)] string lpszStatusText);
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_TopMostChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_TrackingPopupMenuEventHandler(int lTracking);
    
    [ComVisible(false)]
    public delegate void _DPowerPlayerUEvents_adsURLDSEventHandler(
                    int lTimeLong, 
                    [MarshalAs(UnmanagedType.BStr)] string lpszURL);
    
    /// <summary>
    /// The managed view of the player's events. The runtime reads ComEventInterface to create the
    /// provider that advises a sink helper on the player's connection point for each handler.
    /// </summary>
    [ComEventInterface(typeof(_DPowerPlayerUEvents), typeof(_DPowerPlayerUEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DPowerPlayerUEvents_Event
    {
        /// <summary>
        /// The event names match the callback names in _DPowerPlayerUEvents one for one, and each
        /// delegate type fixes the handler signature for that callback.
        /// </summary>
        event _DPowerPlayerUEvents_PlayStopEventHandler PlayStop;

        event _DPowerPlayerUEvents_PlayStartEventHandler PlayStart;

        event _DPowerPlayerUEvents_StatusTextEventHandler StatusText;

        event _DPowerPlayerUEvents_OnLoginErrorEventHandler OnLoginError;

        event _DPowerPlayerUEvents_OnPlayEventHandler OnPlay;

        event _DPowerPlayerUEvents_TopMostChangedEventHandler TopMostChanged;

        event _DPowerPlayerUEvents_TrackingPopupMenuEventHandler TrackingPopupMenu;

        event _DPowerPlayerUEvents_adsURLDSEventHandler adsURLDS;

        event _DPowerPlayerUEvents_OnParserUrlCompEventHandler OnParserUrlComp;
    }
    
    public partial class PowerPlayerUClass
    {
        /// <summary>
        /// Extern events have no managed accessors. The runtime supplies add and remove, resolving
        /// them through _DPowerPlayerUEvents_Event and the provider named by its ComEventInterface.
        /// </summary>
        public virtual extern event _DPowerPlayerUEvents_PlayStopEventHandler PlayStop;

        public virtual extern event _DPowerPlayerUEvents_PlayStartEventHandler PlayStart;

        public virtual extern event _DPowerPlayerUEvents_StatusTextEventHandler StatusText;

        public virtual extern event _DPowerPlayerUEvents_OnLoginErrorEventHandler OnLoginError;

        public virtual extern event _DPowerPlayerUEvents_OnPlayEventHandler OnPlay;

        public virtual extern event _DPowerPlayerUEvents_TopMostChangedEventHandler TopMostChanged;

        public virtual extern event _DPowerPlayerUEvents_TrackingPopupMenuEventHandler TrackingPopupMenu;

        public virtual extern event _DPowerPlayerUEvents_adsURLDSEventHandler adsURLDS;

        public virtual extern event _DPowerPlayerUEvents_OnParserUrlCompEventHandler OnParserUrlComp;
    }
    
    internal sealed partial class _DPowerPlayerUEvents_EventProvider
    {
        /// <summary>
        /// C# cannot declare an event beside the add_X and remove_X methods, so each event of the
        /// interface is implemented explicitly on them.
        /// </summary>
        event _DPowerPlayerUEvents_PlayStopEventHandler _DPowerPlayerUEvents_Event.PlayStop
        {
            // Both accessors pass value straight to the same-named add_ or remove_ method. No
            // check is made here, so a handler that was never added is still passed along on
            // remove.
            add { this.add_PlayStop(value); }
            remove { this.remove_PlayStop(value); }
        }

        /// <summary>
        /// Every remaining event uses the same forwarding pattern. A new event needs its own
        /// accessor pair here, calling its own add_ and remove_ methods.
        /// </summary>
        event _DPowerPlayerUEvents_PlayStartEventHandler _DPowerPlayerUEvents_Event.PlayStart
        {
            add { this.add_PlayStart(value); }
            remove { this.remove_PlayStart(value); }
        }

        event _DPowerPlayerUEvents_StatusTextEventHandler _DPowerPlayerUEvents_Event.StatusText
        {
            add { this.add_StatusText(value); }
            remove { this.remove_StatusText(value); }
        }

        event _DPowerPlayerUEvents_OnLoginErrorEventHandler _DPowerPlayerUEvents_Event.OnLoginError
        {
            add { this.add_OnLoginError(value); }
            remove { this.remove_OnLoginError(value); }
        }

        event _DPowerPlayerUEvents_OnPlayEventHandler _DPowerPlayerUEvents_Event.OnPlay
        {
            add { this.add_OnPlay(value); }
            remove { this.remove_OnPlay(value); }
        }

        event _DPowerPlayerUEvents_TopMostChangedEventHandler _DPowerPlayerUEvents_Event.TopMostChanged
        {
            add { this.add_TopMostChanged(value); }
            remove { this.remove_TopMostChanged(value); }
        }

        event _DPowerPlayerUEvents_TrackingPopupMenuEventHandler _DPowerPlayerUEvents_Event.TrackingPopupMenu
        {
            add { this.add_TrackingPopupMenu(value); }
            remove { this.remove_TrackingPopupMenu(value); }
        }

        event _DPowerPlayerUEvents_adsURLDSEventHandler _DPowerPlayerUEvents_Event.adsURLDS
        {
            add { this.add_adsURLDS(value); }
            remove { this.remove_adsURLDS(value); }
        }

        event _DPowerPlayerUEvents_OnParserUrlCompEventHandler _DPowerPlayerUEvents_Event.OnParserUrlComp
        {
            add { this.add_OnParserUrlComp(value); }
            remove { this.remove_OnParserUrlComp(value); }
        }

        /// <summary>
        /// Dispose invokes this too. Every sink still in the list is unadvised and the connection
        /// point released, under the lock the add and remove methods take; errors are swallowed, as
        /// the player may already be gone.
        /// </summary>
        ~_DPowerPlayerUEvents_EventProvider()
        {
            // The lock is taken before the try, so the finally only ever exits a lock that was
            // actually entered.
            Monitor.Enter(this);
            try
            {
                // A null connection point means there is nothing to unadvise or release, and the
                // body does no work.
                if (this.m_ConnectionPoint != null)
                {
                    // The count is read once, and the held lock keeps the list from changing
                    // during the loop. With zero helpers the loop is skipped and only the release
                    // runs.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The cast requires each element to be a _DPowerPlayerUEvents_SinkHelper.
                        // Any other element throws InvalidCastException, which the catch swallows,
                        // leaving later helpers advised and the connection point unreleased.
                        _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Unadvise needs the exact cookie held in m_dwCookie for that helper. If
                        // Unadvise throws, control jumps to the catch, so later helpers are not
                        // unadvised and the release below is skipped.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // ReleaseComObject decrements the runtime callable wrapper's reference count
                    // on the connection point. It runs only after every helper has been unadvised
                    // without an exception.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exit runs on every path, including after a swallowed exception. An exception
                // escaping a finalizer would end the process, which the empty catch prevents.
                Monitor.Exit(this);
            }
        }
    }
}
