// Stand-in for the GameAnalytics Unity SDK (GameAnalyticsSDK): nothing is sent anywhere. Design
// events are recorded in GameAnalytics.DesignEvents for a test or the host to read. The settings
// property keeps the obfuscated name GKBAMPDLAAH that the game's copy of GA_SpecialEvents reads.
using System;
using System.Collections.Generic;
using GameAnalyticsSDK.Setup;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        /// <summary>One recorded design event.</summary>
        public struct DesignEvent
        {
            public string EventName;
            public float Value;
            public override string ToString() => EventName + "=" + Value;
        }

        /// <summary>Every design event so far, oldest first.</summary>
        public static readonly List<DesignEvent> DesignEvents = new List<DesignEvent>();
        /// <summary>Set by Initialize().</summary>
        public static bool Initialized { get; private set; }

        /// <summary>The SDK settings (SettingsGA in the SDK; the game calls it by its obfuscated name).</summary>
        public static Settings GKBAMPDLAAH { get; } = new Settings();

        public static void Initialize() => Initialized = true;

        public static void NewDesignEvent(string eventName, float eventValue)
            => DesignEvents.Add(new DesignEvent { EventName = eventName, Value = eventValue });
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
// game's copy calls them by obfuscated names, kept here). Each keeps what is registered with it;
// nothing reports to them, since nothing is sent anywhere.
public static class EventRouter
{
    public static readonly List<Action<string>> Callbacks = new List<Action<string>>();
    public static void JMKAOFCKOEJ(Action<string> callback) => Callbacks.Add(callback);
    public static void FKHCBHLPMGP(Action<string> callback) => Callbacks.Add(callback);
    public static void GDDJAENNDMF(Action<string> callback) => Callbacks.Add(callback);
}

public static class MessageRouter
{
    public static readonly List<Action<string>> Callbacks = new List<Action<string>>();
    public static void OEDCBHNIINH(Action<string> callback) => Callbacks.Add(callback);
    public static void FKHCBHLPMGP(Action<string> callback) => Callbacks.Add(callback);
}

public static class MessageBus
{
    public static readonly List<Action<string>> Callbacks = new List<Action<string>>();
    public static void MJJIIENKDKL(Action<string> callback) => Callbacks.Add(callback);
    public static void FKHCBHLPMGP(Action<string> callback) => Callbacks.Add(callback);
}

public static class EventQueue
{
    public static readonly List<Action<string>> Callbacks = new List<Action<string>>();
    public static void FKHCBHLPMGP(Action<string> callback) => Callbacks.Add(callback);
}

public static class CallbackRegistry
{
    public static readonly List<Action<string>> Callbacks = new List<Action<string>>();
    public static void FKHCBHLPMGP(Action<string> callback) => Callbacks.Add(callback);
}

public static class AnalyticsDispatcher
{
    public static readonly List<Action<string>> Callbacks = new List<Action<string>>();
    public static void FKHCBHLPMGP(Action<string> callback) => Callbacks.Add(callback);
}
