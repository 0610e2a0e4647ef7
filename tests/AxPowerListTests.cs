/*
 * Tests the list control's Windows Forms wrapper without a real control. The first test advises
 * the wrapper's multicaster on a ControlEventSource through Host.Advise and fires every list
 * event. It checks that handlers see the wrapper as sender with the arguments unchanged, and that
 * a removed handler gets nothing. The second test reflects over every public member AxPowerList
 * declares and uses each on a wrapper whose control was never created. It expects each use to
 * throw InvalidActiveXStateException naming the kind of access and the member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxPOWERLISTLib;
using Stubs;
using Xunit;

namespace Tests
{
    public class AxPowerListTests
    {
        [Fact]
        public void RaisesEveryListEventWithTheWrapperAsSenderAndTheArgumentsUnchanged()
        {
            var list = new AxPowerList();
            var control = new ControlEventSource(typeof(POWERLISTLib._DPowerListEvents));
            Host.Advise(control, typeof(POWERLISTLib._DPowerListEvents), new AxPowerListEventMulticaster(list));
            var received = new List<string>();
            // The assertion runs inside the handler, so a wrong sender fails the test at the
            // moment the event is raised.
            Action<object, string> log = (sender, what) => { Assert.Same(list, sender); received.Add(what); };
            list.OnPlay += (s, e) => log(s, $"OnPlay {e.szName} {e.szURL} {e.lMediaType}");
            list.OnClick += (s, e) => log(s, $"OnClick {e.szName} {e.szURL} {e.lMediaType}");
            list.TrackingPopupMenu += (s, e) => log(s, $"TrackingPopupMenu {e.lTracking}");
            list.Go2Chat += (s, e) => log(s, $"Go2Chat {e.szServer}");
            _DPowerListEvents_OnClick2EventHandler onClick2 = (s, e) => log(s, $"OnClick2 {e.szName} {e.szURL} {e.lMediaType} {e.bClearKeyWord}");
            list.OnClick2 += onClick2;

            control.Fire("OnPlay", "News", "mms://news", 1);
            control.Fire("OnClick", "Films", "mms://films", 2);
            control.Fire("TrackingPopupMenu", -3);
            control.Fire("Go2Chat", "chat-server");
            control.Fire("OnClick2", "Music", "mms://music", 4, 1);
            list.OnClick2 -= onClick2;
            // This firing comes after the removal. The expected list holds OnClick2 only once, so
            // this second firing must reach no handler.
            control.Fire("OnClick2", "Music", "mms://music", 4, 1);

            Assert.Equal(new[]
            {
                "OnPlay News mms://news 1", "OnClick Films mms://films 2", "TrackingPopupMenu -3",
                "Go2Chat chat-server", "OnClick2 Music mms://music 4 1",
            }, received);
        }

        [Fact]
        public void EveryPropertyAndMethodUsedBeforeTheControlExistsNamesItselfAndTheAccess()
        {
            var list = new AxPowerList();
            const BindingFlags declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            PropertyInfo[] properties = typeof(AxPowerList).GetProperties(declared);
            MethodInfo[] methods = typeof(AxPowerList).GetMethods(declared).Where(m => !m.IsSpecialName).ToArray();
            // The counts pin the declared surface, so adding or removing a property or method
            // fails here until they are updated. IsSpecialName drops property accessors and event
            // add/remove methods, leaving only ordinary methods in the count.
            Assert.Equal(21, properties.Length);
            Assert.Equal(11, methods.Length);

            foreach (PropertyInfo property in properties)
            {
                // Reflection rejects a value of the wrong type with ArgumentException before the
                // setter runs, so this test relies on every non-bool property taking a string.
                object value = property.PropertyType == typeof(bool) ? (object)true : "#FFFFFF";
                AssertRefused("PropertyGet:" + property.Name, () => property.GetValue(list));
                AssertRefused("PropertySet:" + property.Name, () => property.SetValue(list, value));
            }
            foreach (MethodInfo method in methods)
            {
                object[] arguments = method.GetParameters().Select(p => p.ParameterType == typeof(int) ? (object)0 : "x").ToArray();
                AssertRefused("Invoke:" + method.Name, () => method.Invoke(list, arguments));
            }
        }

        /// <summary>
        /// Mono's InvalidActiveXStateException tells the kind of access and the member as its text.
        /// </summary>
        private static void AssertRefused(string access, Action use)
        {
            // Reflection wraps whatever the member throws in TargetInvocationException, so the
            // refusal is read from InnerException. Its text must match exactly, for example
            // "PropertySet:BackImage".
            Exception thrown = Assert.Throws<TargetInvocationException>(use).InnerException;
            Assert.IsType<AxHost.InvalidActiveXStateException>(thrown);
            Assert.Equal(access, thrown.ToString());
        }
    }
}
