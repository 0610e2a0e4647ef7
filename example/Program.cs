// Uses the libraries as a program would, against the stand-in for each control's event side
// (stubs/). The parts that the runtime and AxHost play on Windows are done by stubs/Host.cs.
using System;
using System.Windows.Forms;
using Stubs;

internal static class Program
{
    private static void Main()
    {
        // The channel list: its Windows Forms wrapper and its COM events.
        var listControl = new ControlEventSource(typeof(POWERLISTLib._DPowerListEvents));
        var list = new AxPOWERLISTLib.AxPowerList();
        Host.Advise(listControl, typeof(POWERLISTLib._DPowerListEvents), new AxPOWERLISTLib.AxPowerListEventMulticaster(list));
        list.OnPlay += (sender, e) => Console.WriteLine($"AxPowerList.OnPlay from {sender.GetType().Name}: {e.szName} {e.szURL} {e.lMediaType}");
        list.Go2Chat += (sender, e) => Console.WriteLine($"AxPowerList.Go2Chat from {sender.GetType().Name}: {e.szServer}");
        var listEvents = Host.Events<POWERLISTLib._DPowerListEvents_Event>(listControl);
        listEvents.OnPlay += (name, url, type) => Console.WriteLine($"_DPowerListEvents_Event.OnPlay: {name} {url} {type}");
        listEvents.Go2Chat += server => Console.WriteLine($"_DPowerListEvents_Event.Go2Chat: {server}");
        listControl.Fire("OnPlay", "News", "mms://news", 1);
        listControl.Fire("Go2Chat", "chat-server");
        ((IDisposable)listEvents).Dispose();

        // The player: its Windows Forms wrapper and its COM events.
        var playerControl = new ControlEventSource(typeof(PowerPlayerULib._DPowerPlayerUEvents));
        var player = new AxPowerPlayerULib.AxPowerPlayerU();
        Host.Advise(playerControl, typeof(PowerPlayerULib._DPowerPlayerUEvents), new AxPowerPlayerULib.AxPowerPlayerUEventMulticaster(player));
        player.PlayStart += (sender, e) => Console.WriteLine($"AxPowerPlayerU.PlayStart from {sender.GetType().Name}");
        player.StatusText += (sender, e) => Console.WriteLine($"AxPowerPlayerU.StatusText from {sender.GetType().Name}: {e.lpszStatusText}");
        var playerEvents = Host.Events<PowerPlayerULib._DPowerPlayerUEvents_Event>(playerControl);
        playerEvents.PlayStart += () => Console.WriteLine("_DPowerPlayerUEvents_Event.PlayStart");
        playerEvents.StatusText += text => Console.WriteLine($"_DPowerPlayerUEvents_Event.StatusText: {text}");
        playerControl.Fire("PlayStart");
        playerControl.Fire("StatusText", "Buffering");
        ((IDisposable)playerEvents).Dispose();

        // The older player: its Windows Forms wrapper.
        var oldPlayerControl = new ControlEventSource(typeof(POWERPLAYERLib._DPowerPlayerEvents));
        var oldPlayer = new AxPOWERPLAYERLib.AxPowerPlayer();
        Host.Advise(oldPlayerControl, typeof(POWERPLAYERLib._DPowerPlayerEvents), new AxPOWERPLAYERLib.AxPowerPlayerEventMulticaster(oldPlayer));
        oldPlayer.OnPlay += (sender, e) => Console.WriteLine($"AxPowerPlayer.OnPlay from {sender.GetType().Name}: {e.szName} {e.szURL}");
        oldPlayer.OnLoginError += (sender, e) => Console.WriteLine($"AxPowerPlayer.OnLoginError from {sender.GetType().Name}: {e.lError} {e.szErrorMsg}");
        oldPlayerControl.Fire("OnPlay", "Films", "mms://films");
        oldPlayerControl.Fire("OnLoginError", -2, "Refused");

        // No control exists behind the list here, as before AxHost has created one.
        try
        {
            Console.WriteLine(list.BackImage);
        }
        catch (AxHost.InvalidActiveXStateException e)
        {
            Console.WriteLine($"AxPowerList.BackImage before the control exists: {e}");
        }
    }
}
