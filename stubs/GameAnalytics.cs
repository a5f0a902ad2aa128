// Stand-in for the GameAnalytics Unity SDK (GameAnalyticsSDK): nothing is sent anywhere. The settings
// property keeps the obfuscated name GKBAMPDLAAH that the game's copy of GA_SpecialEvents reads.
using System;
using GameAnalyticsSDK.Setup;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        /// <summary>The SDK settings (SettingsGA in the SDK; the game calls it by its obfuscated name).</summary>
        public static Settings GKBAMPDLAAH { get; } = new Settings();

        public static void Initialize() { }

        public static void NewDesignEvent(string eventName, float eventValue) { }
    }
}

namespace GameAnalyticsSDK.Setup
{
    /// <summary>The SDK settings the game reads: the FPS reports of GA_SpecialEvents.</summary>
    public class Settings
    {
        public bool SubmitFpsAverage = true;
        public bool SubmitFpsCritical = true;
        /// <summary>Frames per second at or below which a second counts as critical.</summary>
        public int FpsCriticalThreshold = 20;
        /// <summary>Seconds between critical-FPS checks (the SDK's spelling).</summary>
        public int FpsCirticalSubmitInterval = 1;
    }
}

// The analytics layer's callback registries that AnalyticsBridge registers its handlers with (the
// game's copy calls them by obfuscated names, kept here). Nothing is sent anywhere, so nothing
// reports to them and they keep nothing.
public static class EventRouter
{
    public static void JMKAOFCKOEJ(Action<string> callback) { }
    public static void FKHCBHLPMGP(Action<string> callback) { }
    public static void GDDJAENNDMF(Action<string> callback) { }
}

public static class MessageRouter
{
    public static void OEDCBHNIINH(Action<string> callback) { }
    public static void FKHCBHLPMGP(Action<string> callback) { }
}

public static class MessageBus
{
    public static void MJJIIENKDKL(Action<string> callback) { }
    public static void FKHCBHLPMGP(Action<string> callback) { }
}

public static class EventQueue
{
    public static void FKHCBHLPMGP(Action<string> callback) { }
}

public static class CallbackRegistry
{
    public static void FKHCBHLPMGP(Action<string> callback) { }
}

public static class AnalyticsDispatcher
{
    public static void FKHCBHLPMGP(Action<string> callback) { }
}
