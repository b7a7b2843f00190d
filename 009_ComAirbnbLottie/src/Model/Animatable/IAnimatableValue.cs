using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Model.Animatable {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.model.animatable']/interface[@name='AnimatableValue']"
	[Register ("com/airbnb/lottie/model/animatable/AnimatableValue", "", "Com.Airbnb.Lottie.Model.Animatable.IAnimatableValueInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"K", "A"})]
	public partial interface IAnimatableValue : IJavaObject, IJavaPeerable {
	}
}
