/*
 * Binds Lottie's Java ContentModel interface: ToContent turns a model into an IContent for a given
 * LottieDrawable, LottieComposition and BaseLayer, all passed through to the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Model.Content {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.model.content']/interface[@name='ContentModel']"
	[Register ("com/airbnb/lottie/model/content/ContentModel", "", "Com.Airbnb.Lottie.Model.Content.IContentModelInvoker")]
	public partial interface IContentModel : IJavaObject, IJavaPeerable {
		global::Com.Airbnb.Lottie.Animation.Content.IContent ToContent (global::Com.Airbnb.Lottie.LottieDrawable drawable, global::Com.Airbnb.Lottie.LottieComposition composition, global::Com.Airbnb.Lottie.Model.Layer.BaseLayer layer);
	}
}
