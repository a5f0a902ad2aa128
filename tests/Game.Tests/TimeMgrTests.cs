/*
 * Drives TimeMgr through the frame loop with Wait and checks when its timers fire. The tests cover
 * one-shot, repeating and skill timers, replacement of a timer under a reused key, and pausing
 * while movement is off. Each test gets the shared manager through Timers, adds its timers under
 * string keys, and then advances simulated time.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>TimeMgr's timers, counted down by its Update over the frame loop.</summary>
    public class TimeMgrTests : Player
    {
        /// <summary>
        /// Fetches the singleton and runs Init before any timers are added.
        /// </summary>
        static TimeMgr Timers()
        {
            var mgr = ManagerBase<TimeMgr>.Instance();
            mgr.Init();
            return mgr;
        }

        [Fact]
        public void AOneShotFiresOnceAfterItsTime()
        {
            var mgr = Timers();
            var fired = new List<object>();
            mgr.AddOneTimeObj("once", 1f, fired.Add, false);
            Wait(0.9f);
            Assert.Empty(fired);
            // After 0.9 s of a 1 s timer about 0.1 s remains; the range allows for frame-step
            // rounding.
            Assert.InRange(mgr.GetRemainderTime("once"), 0.05f, 0.15f);
            Wait(0.2f);
            Assert.Single(fired);
            // Two more seconds bring no second call, so a one-shot timer is dropped once it fires.
            Wait(2f);
            Assert.Single(fired);
        }

        [Fact]
        public void ALoopingTimerFiresOncePerPeriodUntilRemoved()
        {
            var mgr = Timers();
            int count = 0;
            mgr.AddRepeatingTimeObj("loop", 1f, o => count++, true);
            // With a 1 s period, 3.5 s holds firings at 1, 2 and 3 s.
            Wait(3.5f);
            Assert.Equal(3, count);
            mgr.RemoveTimeObj("loop");
            Wait(2f);
            Assert.Equal(3, count);
            // A removed key reports 0 remaining time.
            Assert.Equal(0f, mgr.GetRemainderTime("loop"));
        }

        [Fact]
        public void AddingWithAKeyInUseRestartsThatTimer()
        {
            var mgr = Timers();
            var fired = new List<object>();
            mgr.AddOneTimeObj("key", 1f, o => fired.Add("old"), false);
            Wait(0.8f);
            // Without the restart, the old timer would fire at 1.0 s. The new one runs from 0.8 s
            // and fires near 1.8 s, so nothing fires by 1.6 s and only "new" fires by 1.9 s.
            mgr.AddOneTimeObj("key", 1f, o => fired.Add("new"), false);
            Wait(0.8f);
            Assert.Empty(fired);
            Wait(0.3f);
            Assert.Equal(new object[] { "new" }, fired);
        }

        [Fact]
        public void TimersStandStillWhileMovementIsOff()
        {
            var mgr = Timers();
            int count = 0;
            mgr.AddOneTimeObj("move", 1f, o => count++, false);
            // While movement is stopped, Update does not count the timer down.
            mgr.OnMoveStop();
            Wait(2f);
            Assert.Equal(0, count);
            mgr.OnMoveStart();
            Wait(1.1f);
            Assert.Equal(1, count);
        }

        [Fact]
        public void ASkillTimerPassesItsParameterAndGoesWithTheSkillTimers()
        {
            var mgr = Timers();
            var fired = new List<object>();
            // The skill timer hands the given parameter to the callback; "param" fires at 0.5 s
            // and "param2" would fire at 1 s.
            mgr.AddSkillTimeObj("skill", 0.5f, fired.Add, "param");
            mgr.AddSkillTimeObj("skill2", 1f, fired.Add, "param2");
            Wait(0.6f);
            Assert.Equal(new object[] { "param" }, fired);
            // Clearing the skill timers drops "skill2" before it fires.
            mgr.RemoveAllSkillTime();
            Wait(1f);
            Assert.Equal(new object[] { "param" }, fired);
        }
    }
}
