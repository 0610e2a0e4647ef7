/*
 * Runs the same check for AxPowerPlayerU as for the older wrapper, across its nine events
 * including OnParserUrlComp. Each COM event fired on a ControlEventSource must reach its .NET
 * handler with the wrapper as sender and its arguments unchanged. A handler removed before the
 * final PlayStop must get nothing.
 */
using System;
using System.Collections.Generic;
using AxPowerPlayerULib;
using Stubs;
using Xunit;

namespace Tests
{
    public class AxPowerPlayerUTests
    {
        [Fact]
        public void RaisesEveryPlayerEventWithTheWrapperAsSenderAndTheArgumentsUnchanged()
        {
            var player = new AxPowerPlayerU();
            var control = new ControlEventSource(typeof(PowerPlayerULib._DPowerPlayerUEvents));
            Host.Advise(control, typeof(PowerPlayerULib._DPowerPlayerUEvents), new AxPowerPlayerUEventMulticaster(player));
            var received = new List<string>();
            // Every handler appends to this one list, so the final comparison checks the order of
            // the events as well as their content.
            Action<object, string> log = (sender, what) => { Assert.Same(player, sender); received.Add(what); };
            EventHandler playStop = (s, e) => log(s, "PlayStop");
            player.PlayStop += playStop;
            player.PlayStart += (s, e) => log(s, "PlayStart");
            player.StatusText += (s, e) => log(s, $"StatusText {e.lpszStatusText}");
            player.OnLoginError += (s, e) => log(s, $"OnLoginError {e.lError} {e.szErrorMsg}");
            player.OnPlay += (s, e) => log(s, $"OnPlay {e.szName} {e.szURL}");
            player.TopMostChanged += (s, e) => log(s, "TopMostChanged");
            player.TrackingPopupMenu += (s, e) => log(s, $"TrackingPopupMenu {e.lTracking}");
            player.adsURLDS += (s, e) => log(s, $"adsURLDS {e.lTimeLong} {e.lpszURL}");
            player.OnParserUrlComp += (s, e) => log(s, $"OnParserUrlComp {e.sRate}");

            control.Fire("PlayStop");
            control.Fire("PlayStart");
            control.Fire("StatusText", "Buffering");
            control.Fire("OnLoginError", -2, "Refused");
            control.Fire("OnPlay", "News", "mms://news");
            control.Fire("TopMostChanged");
            control.Fire("TrackingPopupMenu", 3);
            control.Fire("adsURLDS", 15, "http://ads/1");
            // The value is boxed as a short because Fire hands its arguments to MethodInfo.Invoke.
            // Invoke can widen a boxed value but never narrows it, so a plain int could not stand
            // in for a narrower parameter.
            control.Fire("OnParserUrlComp", (short)-7);
            player.PlayStop -= playStop;
            control.Fire("PlayStop");

            Assert.Equal(new[]
            {
                "PlayStop", "PlayStart", "StatusText Buffering", "OnLoginError -2 Refused", "OnPlay News mms://news",
                "TopMostChanged", "TrackingPopupMenu 3", "adsURLDS 15 http://ads/1", "OnParserUrlComp -7",
            }, received);
        }
    }
}
