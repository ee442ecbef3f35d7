// A plain stand-in for the OneSignal push service's device SDK, which needs the service's servers:
// it keeps what the game sets, and Push hands a notification to the game as the service does when one arrives.
using System;
using System.Collections.Generic;

public static class OneSignal {
	public delegate void NotificationHandler (string message, Dictionary<string, object> additionalData, bool isActive);

	static NotificationHandler handler;
	static bool vibrate, inAppAlertNotification;
	public static Dictionary<string, string> tags = new Dictionary<string, string> ();

	public static void Init (string appId, string googleProjectNumber, NotificationHandler notificationHandler) => handler = notificationHandler;

	public static void EnableVibrate (bool enable) => vibrate = enable;

	public static void EnableInAppAlertNotification (bool enable) => inAppAlertNotification = enable;

	public static void SendTag (string key, string value) {
		tags[key] = value;
		Console.WriteLine ("tag " + key + "=" + value);
	}

	public static void Push (string message, Dictionary<string, object> additionalData, bool isActive) => handler?.Invoke (message, additionalData, isActive);
}
