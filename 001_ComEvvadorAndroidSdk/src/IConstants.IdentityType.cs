using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	public partial interface IConstants {

		/// <summary>
		/// The Java annotation marking which identity keys a profile uses.
		/// </summary>
		[global::Android.Runtime.Register ("com/evvador/android/sdk/Constants$IdentityType", "", "Com.Evvador.Android.Sdk.IConstants/IIdentityTypeInvoker")]
		public partial interface IIdentityType : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		}
	}
}
