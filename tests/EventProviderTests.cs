/*
 * Checks the event providers named by the event interfaces against ControlConnectionPoints: a
 * handler added to an _Event interface must advise a sink on the control, receive the arguments
 * the control fires, and be unadvised again when removed. Each test builds a control for one event
 * interface, gets its provider through Provider, adds handlers, fires by method name and records
 * what the handlers saw.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DAExpressLib;
using Stubs;
using Xunit;

namespace Tests
{
    public class EventProviderTests
    {
        // The runtime's part for a COM object: the provider named by [ComEventInterface] of the
        // event interface, created on the control's connection points.
        static T Provider<T>(ControlConnectionPoints control)
        {
            // The provider type comes from the ComEventInterfaceAttribute on the _Event interface,
            // and its constructor takes the connection point container; a T without the attribute
            // makes events null and fails here.
            var events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(events.EventProvider, control);
        }

        [Fact]
        public void Sequencer_handler_receives_seek()
        {
            var control = new ControlConnectionPoints(typeof(IMMSeqEvents));
            var seq = Provider<IMMSeqEvents_Event>(control);
            var got = new List<string>();
            seq.onseek += (cookie, time) => got.Add(cookie + "@" + time);
            control.Fire("onseek", 7, 1.5);
            Assert.Equal(new[] { "7@1.5" }, got);
        }

        [Fact]
        public void SequencerManager_handler_receives_play()
        {
            var control = new ControlConnectionPoints(typeof(IMMSeqMgrEvents));
            var mgr = Provider<IMMSeqMgrEvents_Event>(control);
            var got = new List<string>();
            mgr.onplay += timeline => got.Add(timeline);
            control.Fire("onplay", "intro");
            // onstop reaches the sink too, but no handler is added for it, so only the onplay call
            // is recorded.
            control.Fire("onstop", "intro");
            Assert.Equal(new[] { "intro" }, got);
        }

        [Fact]
        public void Path_handler_receives_marker()
        {
            var control = new ControlConnectionPoints(typeof(IPathCtlEvents));
            var path = Provider<IPathCtlEvents_Event>(control);
            var got = new List<string>();
            path.onmarker += name => got.Add(name);
            control.Fire("onmarker", "corner");
            Assert.Equal(new[] { "corner" }, got);
        }

        [Fact]
        public void Graphics_handler_receives_mouse_down()
        {
            var control = new ControlConnectionPoints(typeof(ISGrfxCtlEvents));
            var graphics = Provider<ISGrfxCtlEvents_Event>(control);
            var got = new List<string>();
            graphics.onmousedown += (button, shift, x, y) => got.Add(button + "," + shift + "," + x + "," + y);
            control.Fire("onmousedown", 1, 2, 30, 40);
            Assert.Equal(new[] { "1,2,30,40" }, got);
        }

        [Fact]
        public void Sprite_handler_receives_frame_seek()
        {
            var control = new ControlConnectionPoints(typeof(ISpriteCtlEvents));
            var sprite = Provider<ISpriteCtlEvents_Event>(control);
            var got = new List<uint>();
            sprite.onframeseek += frame => got.Add(frame);
            control.Fire("onframeseek", 12u);
            Assert.Equal(new[] { 12u }, got);
        }

        [Fact]
        public void Add_throws_when_the_control_lacks_the_connection_point_and_advises_nothing()
        {
            // The control only sources IPathCtlEvents, so FindConnectionPoint for the sequencer
            // events throws COMException; Advised staying 0 shows the failed add leaves no sink
            // behind.
            var control = new ControlConnectionPoints(typeof(IPathCtlEvents));
            var seq = Provider<IMMSeqEvents_Event>(control);
            Assert.Throws<COMException>(() => seq.onplay += cookie => { });
            Assert.Equal(0, control.Advised);
        }

        [Fact]
        public void Remove_unadvises_only_its_own_subscription()
        {
            var control = new ControlConnectionPoints(typeof(ISpriteCtlEvents));
            var sprite = Provider<ISpriteCtlEvents_Event>(control);
            var got = new List<string>();
            ISpriteCtlEvents_onplayEventHandler first = () => got.Add("first");
            ISpriteCtlEvents_onplayEventHandler second = () => got.Add("second");
            sprite.onplay += first;
            sprite.onplay += second;

            // A delegate that was never added changes nothing.
            sprite.onplay -= () => got.Add("never added");
            sprite.onstop -= () => { };
            // Each added handler advised its own sink, and the two removals of handlers never
            // added unadvised neither of them.
            Assert.Equal(2, control.Advised);

            // Removing first unadvises its sink alone, so firing onplay reaches only second.
            sprite.onplay -= first;
            Assert.Equal(1, control.Advised);
            control.Fire("onplay");
            Assert.Equal(new[] { "second" }, got);
        }
    }
}
