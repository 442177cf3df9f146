// Subscribes to a sequencer's events the way the runtime does for a COM object: the provider named
// by the event interface's [ComEventInterface] is created on the control's connection points,
// here the stand-in from stubs/, and the events are raised through that stand-in.
using System;
using System.Runtime.InteropServices;
using DAExpressLib;
using Stubs;

class Program
{
    static void Main()
    {
        ControlConnectionPoints control = new ControlConnectionPoints(typeof(IMMSeqMgrEvents));
        ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
            typeof(IMMSeqMgrEvents_Event), typeof(ComEventInterfaceAttribute));
        IMMSeqMgrEvents_Event sequencer = (IMMSeqMgrEvents_Event)Activator.CreateInstance(events.EventProvider, control);
        Console.WriteLine("provider: " + events.EventProvider.Name);

        IMMSeqMgrEvents_onplayEventHandler first = timeline => Console.WriteLine("  first onplay(" + timeline + ")");
        IMMSeqMgrEvents_onplayEventHandler second = timeline => Console.WriteLine("  second onplay(" + timeline + ")");
        sequencer.onplay += first;
        sequencer.onplay += second;
        sequencer.onseek += (timeline, time) => Console.WriteLine("  onseek(" + timeline + ", " + time + ")");
        Console.WriteLine("advised sinks: " + control.Advised);

        Raise(control);
        sequencer.onplay -= first;
        Console.WriteLine("removed first onplay; advised sinks: " + control.Advised);
        Raise(control);
    }

    static void Raise(ControlConnectionPoints control)
    {
        Console.WriteLine("raise onplay(\"intro\"), onstop(\"intro\"), onseek(\"intro\", 2.5):");
        control.Fire("onplay", "intro");
        control.Fire("onstop", "intro");
        control.Fire("onseek", "intro", 2.5);
    }
}
