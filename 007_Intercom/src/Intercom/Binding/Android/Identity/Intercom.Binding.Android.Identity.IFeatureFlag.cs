/*
 * Holds the string keys of a Java annotation type as C# constants, so managed code can use the
 * same flag strings the Java side declares.
 */
namespace Intercom.Binding.Android.Identity;

/// <java-name>io/intercom/android/sdk/identity/FeatureFlag</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/identity/FeatureFlag", "", "Intercom.Binding.Android.Identity.IFeatureFlagInvoker")]
public interface IFeatureFlag : Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <summary>
	/// The attribute names the Java field each constant mirrors; note that the C# name can differ
	/// from the key string it holds.
	/// </summary>
	[global::Android.Runtime.Register ("BLOCK_RENDERING_FALLBACK")]
	const string BlockRenderingFallback = "new-block-rendering-killswitch";
	[global::Android.Runtime.Register ("DISABLE_ERROR_REPORTING")]
	const string DisableErrorReporting = "disable-error-reporting";
	[global::Android.Runtime.Register ("IMAGE_ANNOTATION")]
	const string ImageAnnotation = "image-annotation";
	[global::Android.Runtime.Register ("POST_V2_RENDERING_ENABLED")]
	const string PostV2RenderingEnabled = "new-post-rendering-enabled";

}
