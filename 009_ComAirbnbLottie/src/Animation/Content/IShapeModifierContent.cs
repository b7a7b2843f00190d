using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Content {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.animation.content']/interface[@name='ShapeModifierContent']"
	[Register ("com/airbnb/lottie/animation/content/ShapeModifierContent", "", "Com.Airbnb.Lottie.Animation.Content.IShapeModifierContentInvoker")]
	public partial interface IShapeModifierContent : global::Com.Airbnb.Lottie.Animation.Content.IContent {
	}
}
