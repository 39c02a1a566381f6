/*
 * Drives the generated Lua bindings from a LuaState built the way LuaManager.StartLua builds one.
 * The constructor binds the wrapped types, initializes DelegateFactory, starts the state and
 * creates the EasyTouch component that scripts reach as ET. Scripts subscribe to EasyTouch and
 * tk2dUIItem events with the binding's + and -, the host raises gestures or clicks, and Global
 * reads the results back from Lua globals. DelegateFactory is also tested directly, turning a Lua
 * function into typed C# delegates with and without a bound self table.
 */
using System;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace BraveRix.Tests
{
    public class BindingTests : IDisposable
    {
        readonly LuaState lua = new LuaState();

        public BindingTests()
        {
            TestWorld.Reset();
            // As LuaManager.StartLua makes its state.
            LuaBinder.Bind(lua);
            // DelegateFactory is ready before any script subscribes, since each subscription turns
            // a Lua function into a C# delegate.
            DelegateFactory.Init();
            lua.Start();
            new GameObject("Easytouch").AddComponent<EasyTouch>();
            lua.DoString("ET = HedgehogTeam.EasyTouch.EasyTouch");
        }

        public void Dispose()
        {
            // EasyTouch events are cleared before the Lua state is disposed, so no handler is left
            // calling into a disposed state.
            EasyTouch.ForceClearEvents();
            lua.Dispose();
        }

        /// <summary>
        /// Values come back as Lua holds them, so numbers arrive as double, which the 0.0 check
        /// below relies on.
        /// </summary>
        object Global(string name) { return lua.GetTable("_G")[name]; }

        [Fact]
        public void ScriptGetsGesturesUntilItUnsubscribes()
        {
            lua.DoString(@"
                got = ''
                function onTap(g) got = got .. 'tap ' .. g.position.x .. ',' .. g.position.y .. ' n' .. ET.GetTouchCount() .. ';' end
                function onSwipe(g) got = got .. 'swipe ' .. g.deltaPosition.x .. ' ' .. g.swipeLength .. ';' last = g end
                ET.On_SimpleTap = ET.On_SimpleTap + onTap
                swipeHandler = ET.SwipeHandler(onSwipe)
                ET.On_Swipe = ET.On_Swipe + swipeHandler");
            // A touch at (10, 20) is a simple tap with one touch. The swipe to (40, 20) moves 30
            // along x, so deltaPosition.x and swipeLength are both 30 and the direction is Right.
            EasyTouch.HostGesture("touch", 10, 20);
            EasyTouch.HostGesture("swipe", 40, 20);
            Assert.Equal("tap 10,20 n1;swipe 30 30;", Global("got"));
            Assert.Equal(EasyTouch.SwipeDirection.Right, ((Gesture)Global("last")).swipe);

            // Removing both handlers with - stops both events, so the next gestures leave got
            // empty.
            lua.DoString("ET.On_SimpleTap = ET.On_SimpleTap - onTap  ET.On_Swipe = ET.On_Swipe - swipeHandler  got = ''");
            EasyTouch.HostGesture("touch", 1, 1);
            EasyTouch.HostGesture("swipe", 1, 9);
            Assert.Equal("", Global("got"));

            // Plain assignment to an event is refused with an error instead of replacing its
            // handlers.
            var e = Assert.Throws<LuaException>(() => lua.DoString("ET.On_TouchStart = function() end"));
            Assert.Contains("can only appear on the left hand side of += or -=", e.Message);
        }

        [Fact]
        public void ScriptReadsAndSetsSettings()
        {
            var cam = new GameObject("UICamera").AddComponent<Camera>();
            lua.GetTable("_G")["cam"] = cam;
            // Setting enableUIMode to false on the instance overrides SetUICompatibily(true),
            // hence false in third place. Priority 1 maps to Slips, and AddCamera with true marks
            // the camera as a GUI camera.
            lua.DoString(@"
                ET.SetEnabled(false)
                ET.SetNGUICompatibility(true)
                ET.SetUICompatibily(true)
                ET.Set3DPickableLayer(5)
                ET.SetLongTapTime(0.5)
                ET.SetGesturePriority(1)
                ET.AddCamera(cam, true)
                local et = ET.instance
                et.enableUIMode = false
                summary = tostring(ET.GetEnabled()) .. ' ' .. tostring(et.enabledNGuiMode) .. ' ' .. tostring(ET.GetUIComptability())
                    .. ' ' .. ET.Get3DPickableLayer() .. ' ' .. et.longTapTime .. ' ' .. tostring(ET.GetCamera(0) == cam)");
            Assert.Equal("false true false 5 0.5 true", Global("summary"));
            Assert.Equal(EasyTouch.GesturePriority.Slips, EasyTouch.instance.gesturePriority);
            Assert.True(EasyTouch.instance.touchCameras[0].guiCamera);

            // Disabled: the host's input makes no gesture.
            lua.DoString("n = 0  ET.On_TouchStart = ET.On_TouchStart + function() n = n + 1 end");
            EasyTouch.HostGesture("touch", 1, 1);
            Assert.Equal(0.0, Global("n"));

            // Arguments are type-checked: a number where a boolean is expected and an extra
            // argument to GetCamera both raise LuaException.
            var e = Assert.Throws<LuaException>(() => lua.DoString("ET.SetEnabled(1)"));
            Assert.Contains("boolean expected", e.Message);
            e = Assert.Throws<LuaException>(() => lua.DoString("ET.GetCamera(0, 1)"));
            Assert.Contains("invalid arguments to method: HedgehogTeam.EasyTouch.EasyTouch.GetCamera", e.Message);
        }

        [Fact]
        public void ScriptHearsTk2dClick()
        {
            var item = new GameObject("Button").AddComponent<tk2dUIItem>();
            lua.GetTable("_G")["item"] = item;
            lua.DoString(@"
                got = ''
                item.OnDown = item.OnDown + function() got = got .. 'down;' end
                item.OnClick = item.OnClick + function() got = got .. 'click;' end
                item.OnUp = item.OnUp + function() got = got .. 'up;' end
                item.OnClickUIItem = item.OnClickUIItem + function(it) got = got .. 'item ' .. tostring(it == item) .. ';' end");
            // SimulateClick raises OnDown, then OnUp, then OnClick, then OnClickUIItem with the
            // item itself.
            item.SimulateClick();
            Assert.Equal("down;up;click;item true;", Global("got"));

            // Press followed by Exit leaves IsPressed true when it is read and raises only OnUp,
            // with no click.
            lua.DoString("item:Press(item.Touch)  pressed = item.IsPressed  got = ''  item:Exit()");
            Assert.Equal(true, Global("pressed"));
            Assert.Equal("up;", Global("got"));
        }

        [Fact]
        public void DelegateFromLuaFunctionCallsItWithAndWithoutSelf()
        {
            lua.DoString("got = ''  function f(a, b) got = got .. tostring(a) .. '|' .. tostring(b) .. ';' end  self = {}");
            LuaFunction f = lua.GetFunction("f");
            // plain calls f with the int as a, so b is nil; bound passes the self table first, so
            // the int lands in b. One call to both therefore appends 7|nil; and then table:
            // ...|7;.
            var plain = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), f);
            var bound = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), f, lua.GetTable("self"));
            Action<int> both = plain + bound;
            both(7);
            Assert.StartsWith("7|nil;table: ", (string)Global("got"));
            Assert.EndsWith("|7;", (string)Global("got"));

            lua.DoString("got = ''");
            // RemoveDelegate accepts either the Lua function or the delegate built from it;
            // removing both leaves null.
            both = (Action<int>)DelegateFactory.RemoveDelegate(both, f);
            both = (Action<int>)DelegateFactory.RemoveDelegate(both, bound);
            Assert.Null(both);

            // f returns nothing, so the Comparison yields 0, and the two null Transforms reach Lua
            // as nil.
            var cmp = (Comparison<Transform>)DelegateFactory.CreateDelegate(typeof(Comparison<Transform>), lua.GetFunction("f"));
            Assert.Equal(0, cmp(null, null));
            Assert.Equal("nil|nil;", Global("got"));

            // Func<int> has no registered delegate type, so creation fails with a message ending
            // in not register.
            var e = Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Func<int>), f));
            Assert.EndsWith("not register", e.Message);
        }
    }
}
