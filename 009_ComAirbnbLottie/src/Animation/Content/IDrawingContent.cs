/*
 * Binds Lottie's Java DrawingContent interface, a Content that can also draw itself on an Android
 * Canvas under a parent Matrix and alpha, and writes its bounds into a caller-supplied RectF
 * rather than returning one.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Content {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.animation.content']/interface[@name='DrawingContent']"
	[Register ("com/airbnb/lottie/animation/content/DrawingContent", "", "Com.Airbnb.Lottie.Animation.Content.IDrawingContentInvoker")]
	public partial interface IDrawingContent : global::Com.Airbnb.Lottie.Animation.Content.IContent {
		void Draw (Canvas canvas, Matrix parentMatrix, int parentAlpha);

		void GetBounds (RectF outBounds, Matrix parentMatrix, bool applyParents);
	}
}
