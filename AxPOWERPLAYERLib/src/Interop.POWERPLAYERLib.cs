namespace POWERPLAYERLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch-only interop view of the older player control. AxPowerPlayer holds it; nothing calls
    /// a member on it, so none is declared.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    // The older player's type library is not in this project: this GUID stands in for the
    // control's own.
    [Guid("214EB309-AB5A-45E4-8D46-FA3477A882C4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPowerPlayer
    {
    }
    
    /// <summary>
    /// Outgoing event interface of the older player, with the DispIds that _DPowerPlayerUEvents
    /// gives the same events.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    // The older player's type library is not in this project: this GUID stands in for the
    // control's own.
    [Guid("8381E094-447A-4438-9672-5F94B777C4CB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPowerPlayerEvents
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayStop();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayStart();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StatusText([MarshalAs(UnmanagedType.BStr)] string lpszStatusText);
        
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
    }
}
