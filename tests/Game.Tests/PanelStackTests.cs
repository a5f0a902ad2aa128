/*
 * Tests UIManager's panel handling. Opening a Normal panel replaces the whole stack and draws at
 * sorting order 0. A Window is pushed on top at order 10. Preloaded Show panels sit directly under
 * the canvas, outside the stack, at higher orders. NewUi initialises MessageManager and records
 * every Event_Mgr_ShowUI payload in shown, so the tests can check which openings really happened
 * and that refused ones left no trace. Closed panels are destroyed with Unity's deferred destroy,
 * so the tests wait a frame before checking them.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// UIManager's panel stack, with the prefabs in Resources/UILayer: NullPanel is a Normal panel,
    /// ServerPanel a Window, LowTip a preloaded Show panel.
    /// </summary>
    public class PanelStackTests : Player
    {
        /// <summary>
        /// xUnit creates a new test-class instance for each test, so this list starts empty every
        /// time.
        /// </summary>
        readonly List<object> shown = new List<object>();

        UIManager NewUi()
        {
            ManagerBase<MessageManager>.Instance().Init();
            // The recorder is registered before any ShowUI call, so the first panel opened is
            // captured too.
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Mgr_ShowUI, shown.Add);
            var ui = ManagerBase<UIManager>.Instance();
            ui.Init();
            return ui;
        }

        [Fact]
        public void InitPreloadsTheLoadAndShowPanelsUnderTheCanvas()
        {
            var ui = NewUi();
            foreach (var type in new[] { PanelType.LoadingPanel, PanelType.WhiteLoadPanel, PanelType.ShortLoad,
                PanelType.CloudLoadPanel, PanelType.LowTip, PanelType.SeleTip, PanelType.FoceTip })
            {
                // Each preloaded panel exists right after Init and is a direct child of the
                // canvas. IsShow still reports false, because IsShow reflects stack membership
                // only.
                var panel = ui.GetShowTypeUIGameObject(type);
                Assert.NotNull(panel);
                Assert.Same(ui.GetCanvas().transform, panel.transform.parent);
                Assert.False(ui.IsShow(type));
            }
            // Normal panels are not preloaded; they are created only when shown.
            Assert.Null(ui.GetShowTypeUIGameObject(PanelType.NullPanel));
        }

        [Fact]
        public void AWindowOpensOverANormalPanelAndCloseUIPopsIt()
        {
            var ui = NewUi();
            ui.ShowUI(PanelType.NullPanel);
            var normal = ui.GetTopUI();
            Assert.True(ui.IsShow(PanelType.NullPanel));
            Assert.NotNull(normal.GetComponent<NullPanel>());
            Assert.True(normal.activeSelf);
            // A Normal panel at the bottom of the stack draws at sorting order 0.
            Assert.Equal(0, normal.GetComponent<Canvas>().sortingOrder);

            ui.ShowUI(PanelType.ServerPanel);
            var window = ui.GetTopUI();
            Assert.NotSame(normal, window);
            Assert.Same(window, ui.GetUIGameObject(PanelType.ServerPanel));
            // The Window draws at order 10, above the Normal panel. The Normal panel stays on the
            // stack underneath it.
            Assert.Equal(10, window.GetComponent<Canvas>().sortingOrder);
            Assert.True(ui.IsShow(PanelType.NullPanel));
            // The payloads are the boxed PanelType values, in the order the panels opened.
            Assert.Equal(new object[] { PanelType.NullPanel, PanelType.ServerPanel }, shown);

            ui.CloseUI();
            // Destroy only takes effect at the end of a frame. Unity's overloaded == then reports
            // the destroyed object as null.
            Wait(0.1f);
            Assert.False(ui.IsShow(PanelType.ServerPanel));
            Assert.True(window == null);
            Assert.Same(normal, ui.GetTopUI());

            // The bottom panel is never popped by a single close.
            ui.CloseUI();
            Assert.True(ui.IsShow(PanelType.NullPanel));
            Assert.Same(normal, ui.GetTopUI());
        }

        [Fact]
        public void APanelAlreadyOnTheStackIsRefused()
        {
            var ui = NewUi();
            ui.ShowUI(PanelType.NullPanel);
            ui.ShowUI(PanelType.ServerPanel);
            var window = ui.GetTopUI();

            // Both calls name panels already on the stack and do nothing. The top is unchanged and
            // no ShowUI event is sent. This holds even for NullPanel, a Normal panel that would
            // otherwise have cleared the stack.
            ui.ShowUI(PanelType.ServerPanel);
            ui.ShowUI(PanelType.NullPanel);
            Assert.Same(window, ui.GetTopUI());
            Assert.Equal(new object[] { PanelType.NullPanel, PanelType.ServerPanel }, shown);

            // Once popped, the Window can open again.
            ui.CloseUI();
            // After the pop, a new instance is built, so the top is not the destroyed window.
            ui.ShowUI(PanelType.ServerPanel);
            Assert.True(ui.IsShow(PanelType.ServerPanel));
            Assert.NotSame(window, ui.GetTopUI());
        }

        [Fact]
        public void ANormalPanelReplacesTheWholeStack()
        {
            var ui = NewUi();
            ui.ShowUI(PanelType.NullPanel);
            ui.ShowUI(PanelType.ServerPanel);
            var normal = ui.GetUIGameObject(PanelType.NullPanel);
            var window = ui.GetTopUI();

            // LoginPanel is Normal, so opening it pops and destroys both panels beneath it. The
            // wait lets those destroys complete.
            ui.ShowUI(PanelType.LoginPanel);
            Wait(0.1f);
            Assert.False(ui.IsShow(PanelType.NullPanel));
            Assert.False(ui.IsShow(PanelType.ServerPanel));
            Assert.True(normal == null);
            Assert.True(window == null);
            var login = ui.GetTopUI();
            Assert.NotNull(login.GetComponent<LoginPanel>());
            Assert.Equal(0, login.GetComponent<Canvas>().sortingOrder);

            // The login panel answers a server list with the server Window over itself.
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Data_ServerListUpdate);
            Assert.True(ui.IsShow(PanelType.LoginPanel));
            Assert.Same(ui.GetUIGameObject(PanelType.ServerPanel), ui.GetTopUI());
            Assert.Equal(10, ui.GetTopUI().GetComponent<Canvas>().sortingOrder);
        }

        [Fact]
        public void AShowPanelIsDrawnAboveTheStackWithoutJoiningIt()
        {
            var ui = NewUi();
            ui.ShowUI(PanelType.NullPanel);
            ui.ShowUI(PanelType.ServerPanel);
            // ShowTip displays its text on the preloaded LowTip panel.
            ui.ShowTip("not enough gold");

            var tip = ui.GetShowTypeUIGameObject(PanelType.LowTip);
            Assert.True(tip.activeSelf);
            // Order 210 places the tip above both the Normal panel (0) and the Window (10).
            Assert.Equal(210, tip.GetComponent<Canvas>().sortingOrder);
            // The tip does not join the stack, so ServerPanel is still the top.
            Assert.False(ui.IsShow(PanelType.LowTip));
            Assert.Equal(ui.GetUIGameObject(PanelType.ServerPanel), ui.GetTopUI());
            var group = tip.GetComponent<LowTipPanel>().m_LowGroup;
            // The newest banner is the last child of the group, and its message text is on the
            // banner's child at index 1.
            var banner = group.GetChild(group.childCount - 1);
            Assert.True(banner.gameObject.activeSelf);
            Assert.Equal("not enough gold", banner.GetChild(1).GetComponent<Text>().text);
        }
    }
}
