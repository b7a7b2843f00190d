/*
 * Exposes a Java ImpressionManager object to managed code. Each constructor creates the Java
 * instance through JNI and binds it to this wrapper. Each method converts its arguments to JNI
 * values, calls the Java method of the same name with its exact signature, and returns the Java
 * result. Every per-campaign call copies the campaign id into a temporary Java string and releases
 * it after the call. The Per* counts, and whatever ClearSessionData and RecordImpression change,
 * are computed on the Java side; this class keeps no managed state beyond the object handle.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Evvador.Android.Sdk.Inapp
{
	/// <summary>
	/// Maps this type to an existing Java class. DoNotGenerateAcw means no Android callable wrapper
	/// is produced for it, which fits a sealed class that only forwards calls.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/ImpressionManager", DoNotGenerateAcw=true)]
	public sealed class ImpressionManager : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and the constructor and method IDs for this type. Every call below
		/// finds its target through a "name.signature" key. A key that does not match the Java
		/// member exactly therefore fails when it is called, not when it is compiled.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inapp/ImpressionManager", typeof (ImpressionManager));

		/// <summary>
		/// JNI handle of the Java class, taken from the peer type that _members resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same _members, so its helpers resolve members
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base which Java class and managed type mark
		/// this wrapper's level. Both come from _members, so they stay consistent with the JNI
		/// calls below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Attaches the wrapper to a Java reference that already exists, for example one returned
		/// from Java. transfer says whether this wrapper takes over that reference.
		/// </summary>
		internal ImpressionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/constructor[@name='ImpressionManager' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.store.preference.StoreRegistry']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;)V", "")]
		
		public unsafe ImpressionManager (global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.StoreRegistry storeRegistry) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this managed object is already attached to a Java object.
			// Creating a second Java instance here would leave two Java objects for one wrapper,
			// so the constructor returns at once.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument block lives on the stack and is only read by the two calls below. A
				// null storeRegistry is passed to Java as null (IntPtr.Zero).
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((storeRegistry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storeRegistry).Handle));
				// Construction has two steps. StartCreateInstance allocates the Java object, and
				// SetHandle binds it to this wrapper and takes over the local reference.
				// FinishCreateInstance then runs the Java constructor with the same signature and
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;)V", this, __args);
			} finally {
				// KeepAlive keeps storeRegistry from being collected until the JNI calls that read
				// its handle have returned. Otherwise its Java reference could be released too
				// early.
				global::System.GC.KeepAlive (storeRegistry);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/constructor[@name='ImpressionManager' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.inapp.store.preference.StoreRegistry'] and parameter[2][@type='com.evvador.android.sdk.utils.Clock']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/utils/Clock;)V", "")]
		
		public unsafe ImpressionManager (global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.StoreRegistry storeRegistry, global::Com.Evvador.Android.Sdk.Utils.IClock clock) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((storeRegistry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storeRegistry).Handle));
				// The cast to Java.Lang.Object reads the handle of the Java object behind the
				// IClock. An IClock that is not a Java.Lang.Object would make this cast throw
				// InvalidCastException before any Java object is created.
				__args [1] = new JniArgumentValue ((clock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clock).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/utils/Clock;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/utils/Clock;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (storeRegistry);
				// clock is kept alive for the same reason as storeRegistry, since its handle was
				// read above.
				global::System.GC.KeepAlive (clock);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/constructor[@name='ImpressionManager' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.inapp.store.preference.StoreRegistry'] and parameter[2][@type='com.evvador.android.sdk.utils.Clock'] and parameter[3][@type='java.util.Locale']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/utils/Clock;Ljava/util/Locale;)V", "")]
		
		public unsafe ImpressionManager (global::Com.Evvador.Android.Sdk.Inapp.Store.Preference.StoreRegistry storeRegistry, global::Com.Evvador.Android.Sdk.Utils.IClock clock, global::Java.Util.Locale locale) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((storeRegistry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storeRegistry).Handle));
				__args [1] = new JniArgumentValue ((clock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clock).Handle);
				// A null locale reaches the Java constructor as null.
				__args [2] = new JniArgumentValue ((locale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/utils/Clock;Ljava/util/Locale;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;Lcom/evvador/android/sdk/utils/Clock;Ljava/util/Locale;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (storeRegistry);
				global::System.GC.KeepAlive (clock);
				global::System.GC.KeepAlive (locale);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='clearSessionData' and count(parameter)=0]"
		[Register ("clearSessionData", "()V", "")]
		public unsafe void ClearSessionData ()
		{
			// The first call resolves and caches the JNI method ID under this key, and later calls
			// reuse it. Nonvirtual invocation runs ImpressionManager's own Java implementation
			// without virtual dispatch.
			const string __id = "clearSessionData.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='getImpressions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getImpressions", "(Ljava/lang/String;)Ljava/util/List;", "")]
		
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> GetImpressions (string campaignId)
		{
			const string __id = "getImpressions.(Ljava/lang/String;)Ljava/util/List;";

			// campaignId is copied into a new local Java string. The finally block frees that
			// string even when the Java method throws.
			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned java.util.List is exposed as IList<Java.Lang.Long>, so its elements
				// are Java Long objects, not C# long values. TransferLocalRef hands the local
				// reference to the list wrapper, which is why it is not deleted here.
				return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perDay' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("perDay", "(Ljava/lang/String;I)I", "")]
		
		public unsafe int PerDay (string campaignId, int days)
		{
			// Example: PerDay("c1", 7) sends a Java string "c1" and the int 7, then returns the
			// int that the Java perDay computes for that pair. No range check is made here, so
			// zero or negative day counts reach Java unchanged.
			const string __id = "perDay.(Ljava/lang/String;I)I";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_campaignId);
				// days is passed as a plain Java int, with no conversion.
				__args [1] = new JniArgumentValue (days);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perHour' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("perHour", "(Ljava/lang/String;I)I", "")]
		
		public unsafe int PerHour (string campaignId, int hours)
		{
			// Works the same way as PerDay, but the second argument is an hour count. It is
			// forwarded unchecked to the Java perHour.
			const string __id = "perHour.(Ljava/lang/String;I)I";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (hours);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perMinute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("perMinute", "(Ljava/lang/String;I)I", "")]
		
		public unsafe int PerMinute (string campaignId, int minutes)
		{
			// Works the same way as PerDay, but the second argument is a minute count. It is
			// forwarded unchecked to the Java perMinute.
			const string __id = "perMinute.(Ljava/lang/String;I)I";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (minutes);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perSecond' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("perSecond", "(Ljava/lang/String;I)I", "")]
		
		public unsafe int PerSecond (string campaignId, int seconds)
		{
			// Works the same way as PerDay, but the second argument is a second count. It is
			// forwarded unchecked to the Java perSecond.
			const string __id = "perSecond.(Ljava/lang/String;I)I";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (seconds);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perSession' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("perSession", "(Ljava/lang/String;)I", "")]
		
		public unsafe int PerSession (string campaignId)
		{
			// Takes only the campaign id, so the argument block has one slot and no time window is
			// passed.
			const string __id = "perSession.(Ljava/lang/String;)I";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perSessionTotal' and count(parameter)=0]"
		[Register ("perSessionTotal", "()I", "")]
		public unsafe int PerSessionTotal ()
		{
			// The Java method takes no arguments, so null is passed in place of an argument block.
			const string __id = "perSessionTotal.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='perWeek' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("perWeek", "(Ljava/lang/String;I)I", "")]
		
		public unsafe int PerWeek (string campaignId, int weeks)
		{
			// Works the same way as PerDay, but the second argument is a week count. It is
			// forwarded unchecked to the Java perWeek.
			const string __id = "perWeek.(Ljava/lang/String;I)I";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (weeks);
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='ImpressionManager']/method[@name='recordImpression' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("recordImpression", "(Ljava/lang/String;)V", "")]
		
		public unsafe void RecordImpression (string campaignId)
		{
			// Returns nothing. Any record it makes lives in the Java object, so the wrapper has no
			// managed state to update.
			const string __id = "recordImpression.(Ljava/lang/String;)V";

			var native_campaignId = JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The temporary Java string is freed here, whether or not recordImpression threw.
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

	}
}
