/*
 * Plays the game end to end through host commands and Unity hierarchy paths. StartRun opens a
 * fresh save, advances the novice guide session, enters the city scene "SLGScenes", then starts a
 * run in "GameScenes" and taps to begin. The tests then check the energy charge, pausing with a
 * resume countdown or a quit back to the city, and settings that must survive an engine reset.
 * Wait advances game time, while Until limits real time.
 */
using System;
using MineNix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>A stage run from the city, pausing it and the settings, each from the start.</summary>
    public class RunFlowTests : Player
    {
        /// <summary>
        /// Path prefixes for the run screen, its pause menu's task buttons, and the settings panel.
        /// </summary>
        const string Run = "MainCityPanel(Clone)/";
        const string Stop = Run + "Stop/Tasks/";
        const string Set = "SetGamePanel(Clone)/";

        /// <summary>
        /// A shorthand for fetching a game data module from the shared DataStore.
        /// </summary>
        static T Module<T>() where T : ModuleBase => ManagerLocator.DataStore.GetModule<T>();

        static string Scene => SceneManager.GetActiveScene().name;

        /// <summary>Ends the tutorial as its last screen does, enters the city, and starts a run
        /// with the city's start button, then touches to start running.</summary>
        internal static void StartRun()
        {
            StartGame();
            // The guide session is advanced before Start is pressed, so Start leads to the city,
            // which is then checked as "SLGScenes".
            Module<NoviceGuideController>().AdvanceCurrentSession();
            Do("press UI/StartGamePanel(Clone)/Start");
            // Eight seconds of game time are given for the scene change before the active scene is
            // checked.
            Wait(8f);
            Assert.Equal("SLGScenes", Scene);
            Do("press SLGMainPanel(Clone)/AllPanel/AllObj/Start");
            // The tap waits until the run's Start control exists and the white loading panel is
            // gone, so it reaches the run and not a loading screen.
            Assert.True(Until(() => Scene == "GameScenes" && Host.Find(Run + "Start") != null && Host.Find("WhiteLoadPanel(Clone)") == null, 10f));
            Do("tap " + Run + "Touch/Panning");
        }

        [Fact]
        public void TheCitysStartButtonStartsAStageRunForFiveEnergy()
        {
            StartRun();
            // Charged at the first touch; the spend from full starts the refill clock, so no point comes back yet.
            Assert.Equal(95, Module<PlayerController>().GetEnergyValue());
            Assert.Null(Host.Find(Run + "Start"));
            Assert.NotNull(Host.Find(Run + "Game/Stop"));
            Wait(3f);
            // Three seconds later the value is still 95, so the refill has not yet returned a
            // point.
            Assert.Equal(95, Module<PlayerController>().GetEnergyValue());
            // The distance label is parsed as an integer. A value above 10 shows that the run is
            // moving.
            Assert.True(int.Parse(Host.Find(Run + "Game/Distance").GetComponent<Text>().text) > 10);
        }

        /// <summary>
        /// Throws if the label is missing or not a plain integer, which makes the test fail.
        /// </summary>
        static int Distance => int.Parse(Host.Find(Run + "Game/Distance").GetComponent<Text>().text);

        [Fact]
        public void APausedRunResumesAfterTheCountdownOrQuitsToTheCity()
        {
            StartRun();
            Wait(2f);
            Do("press " + Run + "Game/Stop");
            // Pause sets TimeMgr to gameStop. The unchanged distance after a second of frames
            // shows that the run is frozen.
            Assert.Equal(GameStateEvent.gameStop, TimeMgr.Instance().State);
            Assert.NotNull(Host.Find(Stop + "Continue"));
            int at = Distance;
            Wait(1f);
            Assert.Equal(at, Distance);

            // Continue closes the pause tasks and shows the FallTime countdown, which starts at
            // "3". The state returns to gameStart only after FallTime is removed.
            Do("press " + Stop + "Continue");
            Assert.Null(Host.Find(Stop + "Continue"));
            Assert.StartsWith("3", Host.Find(Run + "FallTime/Text").GetComponent<Text>().text);
            Assert.True(Until(() => Host.Find(Run + "FallTime") == null, 5f));
            Assert.Equal(GameStateEvent.gameStart, TimeMgr.Instance().State);
            Wait(1f);
            Assert.True(Distance > at);

            Do("press " + Run + "Game/Stop");
            // Quit from the pause menu leads back to the city scene and its Start button.
            Do("press " + Stop + "Quit");
            Assert.True(Until(() => Scene == "SLGScenes" && Host.Find("SLGMainPanel(Clone)/AllPanel/AllObj/Start") != null, 10f));
        }

        [Fact]
        public void SettingsChangedFromThePauseScreenAreSavedOnCloseAndReadBackAtTheNextStart()
        {
            StartRun();
            Do("press " + Run + "Game/Stop");
            Do("press " + Stop + "Setting");
            // A fresh save shows music at 100.
            Assert.Equal("100", Host.Find(Set + "Sound/MusicNum").GetComponent<Text>().text);
            // The sliders are set on a 0 to 100 scale. Music 30 and effects 40 are read back below
            // as 0.3 and 0.4.
            Do("slider " + Set + "Sound/Music 30");
            Do("slider " + Set + "Sound/Effects 40");
            Do("toggle " + Set + "Sound/Buttons on");
            // Turning Buttons on turns Finger off, so the two toggles exclude each other.
            Assert.False(Host.Find(Set + "Sound/Finger").GetComponent<Toggle>().isOn);
            Do("toggle " + Set + "DetailTab on");
            Assert.Null(Host.Find(Set + "Sound"));
            Do("slider " + Set + "Detail/PanningSet/Speed 30");
            // The slider shows 30, but the value read back after restart is 0.8, so the stored
            // speed uses a different scale from the label.
            Assert.Equal("30", Host.Find(Set + "Detail/PanningSet/SpeedNum").GetComponent<Text>().text);
            Do("press " + Set + "Close");
            Assert.Null(Host.Find("SetGamePanel(Clone)"));
            // Closing applies the touch mode to the run at once.
            Assert.NotNull(Host.Find(Run + "Touch/Buttons"));
            Assert.Null(Host.Find(Run + "Touch/Panning"));

            // Engine.Reset clears objects and time but leaves the persistent data path from the
            // constructor in place. The next StartGame therefore reads the save written on Close.
            Engine.Reset();
            StartGame();
            var read = Module<GameSettingsController>().ActiveSettings;
            // All three values are compared as one tuple. GuideType.UI is the stored form of the
            // Buttons touch mode.
            Assert.Equal((0.3f, 0.4f, GuideType.UI), (read.m_BGMNum, read.m_SoundNum, read.m_TouchType));
            Assert.Equal(0.8f, read.m_PanningSpeedNum, 3);
        }
    }
}
