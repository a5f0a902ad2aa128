using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class StartTests : Player
    {
        [Fact]
        public void StartReachesTheStartScreenWithTheServersNotices()
        {
            StartGame();
            Assert.NotNull(Host.Find("UI/StartGamePanel(Clone)/Start"));
            var title = Host.Find("BulletinPanel(Clone)/Scroll/View/Content/Info(Clone)/Title");
            Assert.Equal("Welcome", title.GetComponent<Text>().text);
        }
    }
}
