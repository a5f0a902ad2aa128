/*
 * Tests behaviour that happens across frames, with Wait advancing game time. A hand-built
 * LoadingPanel shows how its bar fills in Update, how it responds to the table-finish message and
 * how it stops listening once disabled. CoroutineMgr is checked for timed calls and for stopping
 * them.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class FrameLoopTests : Player
    {
        static LoadingPanel NewLoadingPanel()
        {
            var root = new GameObject("LoadingPanel");
            // The root stays inactive until the sprite list is set, so the panel's Awake and
            // OnEnable see a complete hierarchy.
            root.SetActive(false);
            root.AddComponent<Image>();
            var bar = new GameObject("Bar").AddComponent<Image>();
            bar.fillAmount = 0f;
            // The bar is the root's first child; the tests find it with GetChild(0).
            bar.transform.SetParent(root.transform);
            var panel = root.AddComponent<LoadingPanel>();
            panel.m_LoadingSprite = new List<Sprite> { Resources.Load<Sprite>("UI/Loading1") };
            root.SetActive(true);
            return panel;
        }

        [Fact]
        public void LoadingBarFillsInUpdateAndHoldsAtEightyPercent()
        {
            var panel = NewLoadingPanel();
            var bar = panel.transform.GetChild(0).GetComponent<Image>();
            Wait(2f);
            // Two seconds leave the bar near 0.2.
            Assert.InRange(bar.fillAmount, 0.15f, 0.25f);
            Wait(10f);
            // After twelve seconds in all, the bar holds at 0.8 and the panel stays shown.
            Assert.Equal(0.8f, bar.fillAmount, 3);
            Assert.True(panel.gameObject.activeSelf);
        }

        [Fact]
        public void LoadingPanelHidesShortlyAfterTheTablesFinish()
        {
            var panel = NewLoadingPanel();
            Wait(0.5f);
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_LoadTableFinish);
            // The message fills the bar at once, before any frame runs.
            Assert.Equal(1f, panel.transform.GetChild(0).GetComponent<Image>().fillAmount);
            Wait(0.1f);
            Assert.True(panel.gameObject.activeSelf);
            Wait(0.2f);
            // The panel stays shown at 0.1 s after the message and is hidden by 0.3 s.
            Assert.False(panel.gameObject.activeSelf);
        }

        [Fact]
        public void DisabledLoadingPanelNoLongerHearsTheFinishMessage()
        {
            var panel = NewLoadingPanel();
            // Disabling, re-enabling and disabling again must leave the panel not listening, so
            // the message leaves the bar at 0.
            panel.gameObject.SetActive(false);
            panel.gameObject.SetActive(true);
            panel.gameObject.SetActive(false);
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_LoadFinish);
            Assert.Equal(0f, panel.transform.GetChild(0).GetComponent<Image>().fillAmount);
        }

        [Fact]
        public void DelayedCallRunsAfterItsTimeAndAStoppedOneNever()
        {
            var mgr = ManagerBase<CoroutineMgr>.Instance();
            mgr.Init();
            var calls = new List<object>();
            mgr.StartSeconds(new CoroutineMgr.CoroutineRequest(1, 1f, calls.Add, "one"));
            mgr.StartSeconds(new CoroutineMgr.CoroutineRequest(2, 1f, calls.Add, "two"));
            // Only request 2 is stopped; both were due after one second.
            mgr.StopSeconds(2);
            Wait(0.9f);
            Assert.Empty(calls);
            Wait(0.2f);
            Assert.Equal(new object[] { "one" }, calls);
            // The finished call's entry is removed, and so is the stopped one.
            Assert.Empty(mgr.m_CoroutineDic);
        }
    }
}
