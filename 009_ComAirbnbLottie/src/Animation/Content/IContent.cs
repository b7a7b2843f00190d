/*
 * Binds Lottie's Java Content interface: each content item exposes a Name and is handed two lists
 * through SetContents, contentsBefore and contentsAfter.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Content {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.animation.content']/interface[@name='Content']"
	[Register ("com/airbnb/lottie/animation/content/Content", "", "Com.Airbnb.Lottie.Animation.Content.IContentInvoker")]
	public partial interface IContent : IJavaObject, IJavaPeerable {
		string Name { get; }

		void SetContents (IList<IContent> contentsBefore, IList<IContent> contentsAfter);
	}
}
