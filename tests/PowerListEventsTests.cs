/*
 * Tests the event provider that the runtime makes for _DPowerListEvents_Event; here Host.Events
 * creates it with a ControlEventSource as the container. Adding a handler advises one sink per
 * handler on the control's connection point, and removing a handler unadvises only that sink.
 * Removing the last handler, or disposing the provider, must leave no sinks and no references on
 * the connection point. After that, a later add must find the connection point again. SinkCount
 * and ConnectionPointReferences read the control's state after each step.
 */
using System;
using System.Collections.Generic;
using POWERLISTLib;
using Stubs;
using Xunit;

namespace Tests
{
    public class PowerListEventsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with a control that has
        /// no sinks and with an empty log.
        /// </summary>
        private readonly ControlEventSource control = new ControlEventSource(typeof(_DPowerListEvents));
        private readonly List<string> received = new List<string>();

        [Fact]
        public void EachHandlerAddedIsAdvisedAsItsOwnSinkAndGetsItsEvent()
        {
            var events = Host.Events<_DPowerListEvents_Event>(control);
            events.OnPlay += (name, url, type) => received.Add($"OnPlay {name} {url} {type}");
            events.OnClick += (name, url, type) => received.Add($"OnClick {name} {url} {type}");
            events.TrackingPopupMenu += tracking => received.Add($"TrackingPopupMenu {tracking}");
            events.Go2Chat += server => received.Add($"Go2Chat {server}");
            events.OnClick2 += (name, url, type, clear) => received.Add($"OnClick2 {name} {url} {type} {clear}");
            // Five handlers on five different events must give five sinks, one per handler.
            Assert.Equal(5, control.SinkCount);

            control.Fire("OnPlay", "News", "mms://news", 1);
            control.Fire("OnClick", "Films", "mms://films", 2);
            control.Fire("TrackingPopupMenu", -3);
            control.Fire("Go2Chat", "chat-server");
            control.Fire("OnClick2", "Music", "mms://music", 4, 1);

            Assert.Equal(new[]
            {
                "OnPlay News mms://news 1", "OnClick Films mms://films 2", "TrackingPopupMenu -3",
                "Go2Chat chat-server", "OnClick2 Music mms://music 4 1",
            }, received);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void RemovingAHandlerUnadvisesItsSinkAloneAndAHandlerNeverAddedChangesNothing()
        {
            var events = Host.Events<_DPowerListEvents_Event>(control);
            _DPowerListEvents_Go2ChatEventHandler first = server => received.Add("first " + server);
            events.Go2Chat += first;
            events.Go2Chat += server => received.Add("second " + server);
            events.TrackingPopupMenu += tracking => received.Add("tracking " + tracking);

            events.Go2Chat -= first;
            // This lambda was never added, so removing it must neither throw nor unadvise
            // anything. The count of 2 is made up of the second Go2Chat handler and the
            // TrackingPopupMenu handler.
            events.OnPlay -= (name, url, type) => { };
            Assert.Equal(2, control.SinkCount);
            control.Fire("Go2Chat", "chat-server");
            control.Fire("TrackingPopupMenu", 5);

            Assert.Equal(new[] { "second chat-server", "tracking 5" }, received);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void RemovingTheLastHandlerReleasesTheConnectionPointAndTheNextAddFindsItAgain()
        {
            var events = Host.Events<_DPowerListEvents_Event>(control);
            _DPowerListEvents_OnPlayEventHandler onPlay = (name, url, type) => { };
            _DPowerListEvents_OnClickEventHandler onClick = (name, url, type) => { };
            _DPowerListEvents_TrackingPopupMenuEventHandler tracking = value => { };
            _DPowerListEvents_Go2ChatEventHandler go2Chat = server => { };
            _DPowerListEvents_OnClick2EventHandler onClick2 = (name, url, type, clear) => { };
            events.OnPlay += onPlay;
            events.OnClick += onClick;
            events.TrackingPopupMenu += tracking;
            events.Go2Chat += go2Chat;
            events.OnClick2 += onClick2;

            events.OnPlay -= onPlay;
            events.OnClick -= onClick;
            events.TrackingPopupMenu -= tracking;
            events.Go2Chat -= go2Chat;
            Assert.Equal(1, control.SinkCount);
            // One sink is still advised here, so the provider must still hold the connection
            // point. ConnectionPointReferences counts the references left after releasing the
            // temporary one it takes itself.
            Assert.NotEqual(0, control.ConnectionPointReferences);
            events.OnClick2 -= onClick2;
            Assert.Equal(0, control.SinkCount);
            // Removing the last handler must both unadvise its sink and release the connection
            // point, leaving nothing that holds it.
            Assert.Equal(0, control.ConnectionPointReferences);

            // After the release, this add must advise a new sink, and the next Fire reaching it
            // shows that the connection point was found again.
            events.Go2Chat += server => received.Add("again " + server);
            control.Fire("Go2Chat", "chat-server");
            Assert.Equal(new[] { "again chat-server" }, received);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void DisposeUnadvisesEverySinkLeftAndReleasesTheConnectionPoint()
        {
            var events = Host.Events<_DPowerListEvents_Event>(control);
            events.OnPlay += (name, url, type) => received.Add("OnPlay");
            events.OnClick2 += (name, url, type, clear) => received.Add("OnClick2");

            ((IDisposable)events).Dispose();

            Assert.Equal(0, control.SinkCount);
            Assert.Equal(0, control.ConnectionPointReferences);
            // Every sink has been unadvised, so Fire has no sink to call and the log stays empty.
            control.Fire("OnPlay", "News", "mms://news", 1);
            Assert.Empty(received);
        }
    }
}
