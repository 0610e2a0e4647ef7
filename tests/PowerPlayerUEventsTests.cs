/*
 * Checks the event wrapper that Host.Events builds over a ControlEventSource stub for the
 * _DPowerPlayerUEvents interface. The stub counts advised sinks and connection point references
 * and fires events by name. Each test subscribes handlers through the wrapper, fires events on the
 * stub, and checks the counts and the text the handlers record in the shared received list. The
 * tests expect one sink per handler added, unadvising on removal, and release of the connection
 * point once the last handler is removed or the wrapper is disposed.
 */
using System;
using System.Collections.Generic;
using PowerPlayerULib;
using Stubs;
using Xunit;

namespace Tests
{
    public class PowerPlayerUEventsTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test starts with a fresh stub
        /// whose counters begin at zero.
        /// </summary>
        private readonly ControlEventSource control = new ControlEventSource(typeof(_DPowerPlayerUEvents));
        /// <summary>
        /// Handlers append a text form of the event and its arguments, and the assertions compare
        /// these entries in firing order.
        /// </summary>
        private readonly List<string> received = new List<string>();

        [Fact]
        public void EachHandlerAddedIsAdvisedAsItsOwnSinkAndGetsItsEvent()
        {
            var events = Host.Events<_DPowerPlayerUEvents_Event>(control);
            events.PlayStop += () => received.Add("PlayStop");
            events.PlayStart += () => received.Add("PlayStart");
            events.StatusText += text => received.Add($"StatusText {text}");
            events.OnLoginError += (error, message) => received.Add($"OnLoginError {error} {message}");
            events.OnPlay += (name, url) => received.Add($"OnPlay {name} {url}");
            events.TopMostChanged += () => received.Add("TopMostChanged");
            events.TrackingPopupMenu += tracking => received.Add($"TrackingPopupMenu {tracking}");
            events.adsURLDS += (time, url) => received.Add($"adsURLDS {time} {url}");
            events.OnParserUrlComp += rate => received.Add($"OnParserUrlComp {rate}");
            // Nine handlers, one on each event, give nine sinks, so adding a handler advises a
            // separate sink rather than sharing one.
            Assert.Equal(9, control.SinkCount);

            control.Fire("PlayStop");
            control.Fire("PlayStart");
            control.Fire("StatusText", "Buffering");
            control.Fire("OnLoginError", -2, "Refused");
            control.Fire("OnPlay", "News", "mms://news");
            control.Fire("TopMostChanged");
            control.Fire("TrackingPopupMenu", 3);
            control.Fire("adsURLDS", 15, "http://ads/1");
            // The argument is passed as a short, and the expected text shows it reaching the
            // handler as -7.
            control.Fire("OnParserUrlComp", (short)-7);

            Assert.Equal(new[]
            {
                "PlayStop", "PlayStart", "StatusText Buffering", "OnLoginError -2 Refused", "OnPlay News mms://news",
                "TopMostChanged", "TrackingPopupMenu 3", "adsURLDS 15 http://ads/1", "OnParserUrlComp -7",
            }, received);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void RemovingAHandlerUnadvisesItsSinkAloneAndAHandlerNeverAddedChangesNothing()
        {
            var events = Host.Events<_DPowerPlayerUEvents_Event>(control);
            // The delegate is kept in a variable so that this same instance can be removed later.
            _DPowerPlayerUEvents_PlayStartEventHandler first = () => received.Add("first");
            events.PlayStart += first;
            events.PlayStart += () => received.Add("second");
            events.StatusText += text => received.Add("status " + text);

            events.PlayStart -= first;
            // This lambda was never added, and PlayStop has no handlers. A count of two (three
            // added, first removed) shows this removal changed nothing.
            events.PlayStop -= () => { };
            Assert.Equal(2, control.SinkCount);
            control.Fire("PlayStart");
            control.Fire("StatusText", "Buffering");

            // Because first was removed, only the second PlayStart handler and the status handler
            // record anything.
            Assert.Equal(new[] { "second", "status Buffering" }, received);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void RemovingTheLastHandlerReleasesTheConnectionPointAndTheNextAddFindsItAgain()
        {
            var events = Host.Events<_DPowerPlayerUEvents_Event>(control);
            // Each event gets a named handler so that each one can later be removed by reference.
            _DPowerPlayerUEvents_PlayStopEventHandler playStop = () => { };
            _DPowerPlayerUEvents_PlayStartEventHandler playStart = () => { };
            _DPowerPlayerUEvents_StatusTextEventHandler statusText = text => { };
            _DPowerPlayerUEvents_OnLoginErrorEventHandler onLoginError = (error, message) => { };
            _DPowerPlayerUEvents_OnPlayEventHandler onPlay = (name, url) => { };
            _DPowerPlayerUEvents_TopMostChangedEventHandler topMostChanged = () => { };
            _DPowerPlayerUEvents_TrackingPopupMenuEventHandler tracking = value => { };
            _DPowerPlayerUEvents_adsURLDSEventHandler adsURLDS = (time, url) => { };
            _DPowerPlayerUEvents_OnParserUrlCompEventHandler onParserUrlComp = rate => { };
            events.PlayStop += playStop;
            events.PlayStart += playStart;
            events.StatusText += statusText;
            events.OnLoginError += onLoginError;
            events.OnPlay += onPlay;
            events.TopMostChanged += topMostChanged;
            events.TrackingPopupMenu += tracking;
            events.adsURLDS += adsURLDS;
            events.OnParserUrlComp += onParserUrlComp;

            events.PlayStop -= playStop;
            events.PlayStart -= playStart;
            events.StatusText -= statusText;
            events.OnLoginError -= onLoginError;
            events.OnPlay -= onPlay;
            events.TopMostChanged -= topMostChanged;
            events.TrackingPopupMenu -= tracking;
            events.adsURLDS -= adsURLDS;
            // After eight removals, one sink remains and the connection point is still held.
            Assert.Equal(1, control.SinkCount);
            Assert.NotEqual(0, control.ConnectionPointReferences);
            events.OnParserUrlComp -= onParserUrlComp;
            // Removing the ninth handler brings both the sink count and the connection point
            // references to zero.
            Assert.Equal(0, control.SinkCount);
            Assert.Equal(0, control.ConnectionPointReferences);

            // Adding a handler after full release must obtain the connection point again, and the
            // fired event reaching this handler shows that it did.
            events.TopMostChanged += () => received.Add("again");
            control.Fire("TopMostChanged");
            Assert.Equal(new[] { "again" }, received);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void DisposeUnadvisesEverySinkLeftAndReleasesTheConnectionPoint()
        {
            var events = Host.Events<_DPowerPlayerUEvents_Event>(control);
            events.PlayStop += () => received.Add("PlayStop");
            events.OnPlay += (name, url) => received.Add("OnPlay");

            ((IDisposable)events).Dispose();

            // Dispose removed both remaining sinks and released the connection point, although no
            // handler was removed first.
            Assert.Equal(0, control.SinkCount);
            Assert.Equal(0, control.ConnectionPointReferences);
            // Firing after Dispose reaches no handler, so received stays empty.
            control.Fire("PlayStop");
            Assert.Empty(received);
        }
    }
}
