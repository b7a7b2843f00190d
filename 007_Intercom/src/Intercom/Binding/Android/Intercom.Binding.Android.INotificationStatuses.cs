/*
 * Holds the notification status strings of a Java annotation type as C# constants, so managed code
 * compares statuses using the Java side's exact values.
 */
namespace Intercom.Binding.Android;

/// <java-name>io/intercom/android/sdk/NotificationStatuses</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/NotificationStatuses", "", "Intercom.Binding.Android.INotificationStatusesInvoker")]
public interface INotificationStatuses : Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <summary>
	/// Each attribute names the Java field mirrored, while the constant holds its lowercase value.
	/// </summary>
	[global::Android.Runtime.Register ("COMPLETE_STATUS")]
	const string CompleteStatus = "complete";
	[global::Android.Runtime.Register ("DELIVERED_STATUS")]
	const string DeliveredStatus = "delivered";
	[global::Android.Runtime.Register ("RENOTIFYING_STATUS")]
	const string RenotifyingStatus = "renotifying";
	[global::Android.Runtime.Register ("UNKNOWN_STATUS")]
	const string UnknownStatus = "unknown";

}
