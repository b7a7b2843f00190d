/*
 * Binds Lottie's Java KeyPathElement interface. AddValueCallback attaches a LottieValueCallback
 * for a property object. ResolveKeyPath is given a key path, a depth, the caller's accumulator
 * list and the partial path built so far.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Airbnb.Lottie.Value;
using Java.Interop;

namespace Com.Airbnb.Lottie.Model {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.airbnb.lottie.model']/interface[@name='KeyPathElement']"
	[Register ("com/airbnb/lottie/model/KeyPathElement", "", "Com.Airbnb.Lottie.Model.IKeyPathElementInvoker")]
	public partial interface IKeyPathElement : IJavaObject, IJavaPeerable {
		void AddValueCallback (global::Java.Lang.Object property, LottieValueCallback callback);

		void ResolveKeyPath (KeyPath keyPath, int depth, IList<KeyPath> accumulator, KeyPath currentPartialKeyPath);
	}
}
