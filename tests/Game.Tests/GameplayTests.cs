using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GameplayTests : Player
    {
        static SkillEffectAction ShieldSkill(float continuedTime) =>
            new SkillEffectAction(1, 3, 1, new List<int> { 0 }, new List<string>(), 0f, continuedTime, 0f, 0);

        // The stand-in's clones of one loaded prefab share their Animator's trigger list, so the
        // tests count the "isOut" triggers added after the shield was shown.
        static int ExitTriggers(Animator animator) => animator.Triggers.Count(t => t == "isOut");

        [Fact]
        public void ShieldSkillShowsForItsTimeAndStartsItsExitShortlyBeforeTheEnd()
        {
            var role = new GameObject("Role");
            var show = role.AddComponent<ShowShield>();
            show.m_SkillDetail = ShieldSkill(5f);
            show.OnStartShow(role);

            Assert.Equal(1, role.transform.childCount);
            var animator = role.transform.GetChild(0).GetChild(0).GetComponent<Animator>();
            int before = ExitTriggers(animator);
            Wait(4f);
            Assert.Equal(before, ExitTriggers(animator));
            Wait(0.4f);
            Assert.Equal(before + 1, ExitTriggers(animator));

            show.EndShow();
            Wait(0.1f);
            Assert.Equal(0, role.transform.childCount);
        }

        [Fact]
        public void RestartingTheShieldKeepsOneShieldAndCountsOnlyTheNewTime()
        {
            var role = new GameObject("Role");
            var show = role.AddComponent<ShowShield>();
            show.m_SkillDetail = ShieldSkill(2f);
            show.OnStartShow(role);
            var animator = role.transform.GetChild(0).GetChild(0).GetComponent<Animator>();
            int before = ExitTriggers(animator);
            Wait(1f);

            show.m_SkillDetail = ShieldSkill(3f);
            show.OnStartShow(role);
            Wait(1.5f);
            Assert.Equal(1, role.transform.childCount);
            Assert.Equal(before, ExitTriggers(animator));
            Wait(0.8f);
            Assert.Equal(before + 1, ExitTriggers(animator));
        }
    }
}
