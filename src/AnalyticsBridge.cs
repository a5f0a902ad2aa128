/*
 * Each parameterless public method forwards, through one private helper, a private static string
 * callback to a static method on one of EventRouter, MessageBus, EventQueue, CallbackRegistry,
 * MessageRouter or AnalyticsDispatcher. No event data leaves these public methods, so their effect
 * depends wholly on those receiving methods. Several public methods share a helper and therefore
 * do exactly the same thing, for example the four that call Dispatch.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class AnalyticsBridge { 
 	 /// <summary>
 	 /// Built from the fixed Java class name as a static initializer, so it exists before the class
 	 /// is first used; the shown methods never read it.
 	 /// </summary>
 	 private static readonly AndroidJavaClass analyticsClass = new AndroidJavaClass("com.gameanalytics.sdk.GameAnalytics"); 
 	 /// <summary>
 	 /// Passes OnRouterMessage to MessageRouter.OEDCBHNIINH, the same method RouteCrashReport gives
 	 /// OnRouterResult.
 	 /// </summary>
 	 public static void InitializeDefault() { 
 	 	 RegisterDefaultRouter(); 
 	 } 
 	 private static void OnDispatcherCallback(string message) { 
 	 } 
 	 private static void OnRouterMessage(string message) { 
 	 } 
 	 private static void RouteAdEvent() { 
 	 	 // Shares OnEventRouted with RouteBusinessEvent, which goes to EventRouter.GDDJAENNDMF
 	 	 // instead.
 	 	 EventRouter.JMKAOFCKOEJ(OnEventRouted); 
 	 } 
 	 private static void OnBusMessage(string message) { 
 	 } 
 	 public static void ReportInitialization() { 
 	 	 SubscribeBusMessages(); 
 	 } 
 	 public static void ReportSessionStart() { 
 	 	 RegisterSessionEvents(); 
 	 } 
 	 public static void ReportEventBatch() { 
 	 	 SubscribeBusMessages(); 
 	 } 
 	 /// <summary>
 	 /// Reached from four public methods: ReportInitialization, ReportEventBatch, ReportDesignEvent
 	 /// and ReportMessageEvent.
 	 /// </summary>
 	 private static void SubscribeBusMessages() { 
 	 	 MessageBus.MJJIIENKDKL(OnBusMessage); 
 	 } 
 	 public static void ReportProgressUpdate() { 
 	 	 EnqueueEvent(); 
 	 } 
 	 public static void ReportLevelChange() { 
 	 	 Dispatch(); 
 	 } 
 	 private static void RegisterSessionEvents() { 
 	 	 EventRouter.FKHCBHLPMGP(OnSessionEvent); 
 	 } 
 	 /// <summary>
 	 /// Reached from ReportProgressUpdate, ReportResourceEvent and ReportUserEvent.
 	 /// </summary>
 	 private static void EnqueueEvent() { 
 	 	 EventQueue.FKHCBHLPMGP(OnQueuedEvent); 
 	 } 
 	 public static void ReportBusinessEvent() { 
 	 	 RouteBusinessEvent(); 
 	 } 
 	 private static void RegisterTransactionCallback() { 
 	 	 CallbackRegistry.FKHCBHLPMGP(OnTransactionCallback); 
 	 } 
 	 private static void RouteCrashReport() { 
 	 	 MessageRouter.OEDCBHNIINH(OnRouterResult); 
 	 } 
 	 public static void ReportErrorEvent() { 
 	 	 Dispatch(); 
 	 } 
 	 private static void RegisterBusHandler() { 
 	 	 MessageBus.FKHCBHLPMGP(OnBusMessage); 
 	 } 
 	 private static void OnTransactionCallback(string message) { 
 	 } 
 	 public static void ReportCrashEvent() { 
 	 	 RouteCrashReport(); 
 	 } 
 	 public static void ReportResourceEvent() { 
 	 	 EnqueueEvent(); 
 	 } 
 	 private static void RouteSessionEnd() { 
 	 	 MessageRouter.FKHCBHLPMGP(OnRouterResult); 
 	 } 
 	 private static void OnEventRouted(string message) { 
 	 	 // The null-or-empty result is discarded, so nothing here depends on the message.
 	 	 string.IsNullOrEmpty(message); 
 	 } 
 	 public static void ReportUserEvent() { 
 	 	 EnqueueEvent(); 
 	 } 
 	 /// <summary>
 	 /// Reached from ReportLevelChange, ReportErrorEvent, ReportCustomEvent and
 	 /// ReportPlatformEvent.
 	 /// </summary>
 	 private static void Dispatch() { 
 	 	 AnalyticsDispatcher.FKHCBHLPMGP(OnDispatcherCallback); 
 	 } 
 	 private static void OnQueuedEvent(string message) { 
 	 } 
 	 private static void OnSessionEvent(string message) { 
 	 	 // As in OnEventRouted, the test's result is not used.
 	 	 string.IsNullOrEmpty(message); 
 	 } 
 	 public static void ReportDesignEvent() { 
 	 	 SubscribeBusMessages(); 
 	 } 
 	 public static void ReportCustomEvent() { 
 	 	 Dispatch(); 
 	 } 
 	 private static void OnRouterResult(string message) { 
 	 } 
 	 public static void ReportSessionEnd() { 
 	 	 RouteSessionEnd(); 
 	 } 
 	 public static void ReportAdEvent() { 
 	 	 RouteAdEvent(); 
 	 } 
 	 public static void ReportTransactionEvent() { 
 	 	 RegisterTransactionCallback(); 
 	 } 
 	 public static void ReportPlatformEvent() { 
 	 	 Dispatch(); 
 	 } 
 	 public static void ReportAdImpression() { 
 	 	 RegisterBusHandler(); 
 	 } 
 	 private static void RouteBusinessEvent() { 
 	 	 EventRouter.GDDJAENNDMF(OnEventRouted); 
 	 } 
 	 public static void ReportMessageEvent() { 
 	 	 SubscribeBusMessages(); 
 	 } 
 	 private static void RegisterDefaultRouter() { 
 	 	 MessageRouter.OEDCBHNIINH(OnRouterMessage); 
 	 } 
}
