/*
 * Binds a Java company record and its nested builder. A caller constructs a Builder, chains the
 * With calls, and then calls Build to get a Company. Each With call invokes the matching Java
 * method by name and JNI signature, then wraps the Builder that Java returns. String and
 * dictionary arguments are converted into temporary Java local references, which are deleted in a
 * finally block so they are freed even if the call throws. Java object arguments are passed by raw
 * handle and kept alive until the call returns. The second namespace block holds notification
 * status string constants.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace Intercom.Binding.Android
{
	[Register("io/intercom/android/sdk/Company", DoNotGenerateAcw = true)]
	public class Company : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle of the Company Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only subclasses or the runtime wrap an existing Java reference; transfer
		/// controls who owns it.
		/// </summary>
		protected Company(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// Every handle and member lookup for Company goes through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/Company", typeof(Company));

		/// <summary>
		/// The nested Java class name uses $, which is how Java names an inner class.
		/// </summary>
		[Register("io/intercom/android/sdk/Company$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : global::Java.Lang.Object
		{
			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Builder reference returned from Java, as the With
			/// methods do.
			/// </summary>
			internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			[Register(".ctor", "()V", "")]
			public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already present, so a second Java object is not
				// created and bound over the first.
				if (Handle != IntPtr.Zero)
					return;

				// Starts creating the Java instance through its no-argument constructor signature.
				Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				// Binds the new local reference to this wrapper before FinishCreateInstance, which
				// needs this to hold the handle.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}

			[Register("build", "()Lio/intercom/android/sdk/Company;", "")]
			public unsafe global::Intercom.Binding.Android.Company Build()
			{
				// The id is the method name plus its JNI signature and must match the Java method
				// exactly, or the lookup fails.
				const string __id = "build.()Lio/intercom/android/sdk/Company;";
				try
				{
					// Null arguments match the empty parameter list; the returned local reference
					// is then owned by the Company wrapper.
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}

			[Register("withCompanyId", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithCompanyId(string? companyId)
			{
				const string __id = "withCompanyId.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// Converts the .NET string into a Java string local reference, which must be
				// deleted after the call.
				IntPtr native_companyId = JNIEnv.NewString(companyId);
				try
				{
					// One slot on the stack, matching the single String parameter in the
					// signature.
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
					__args[0] = new Java.Interop.JniArgumentValue(native_companyId);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Frees the temporary Java string whether or not the call threw.
					JNIEnv.DeleteLocalRef(native_companyId);
				}
			}

			[Register("withCreatedAt", "(Ljava/lang/Long;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithCreatedAt(global::Java.Lang.Long? createdAt)
			{
				const string __id = "withCreatedAt.(Ljava/lang/Long;)Lio/intercom/android/sdk/Company$Builder;";
				try
				{
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
					// A null Long is sent as a zero handle, so Java receives null; otherwise the
					// existing Java object's handle is passed without a copy.
					__args[0] = new Java.Interop.JniArgumentValue((createdAt == null) ? IntPtr.Zero : ((global::Java.Lang.Object)createdAt).Handle);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Only the raw handle went to Java, so this keeps createdAt from being
					// collected and its reference released before the call ends.
					global::System.GC.KeepAlive(createdAt);
				}
			}

			[Register("withCustomAttribute", "(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithCustomAttribute(string? key, global::Java.Lang.Object? attribute)
			{
				const string __id = "withCustomAttribute.(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/Company$Builder;";
				// The key becomes a Java string local reference that is freed in the finally
				// block.
				IntPtr native_key = JNIEnv.NewString(key);
				try
				{
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[2];
					__args[0] = new Java.Interop.JniArgumentValue(native_key);
					// The attribute is passed by its existing handle, or as null when none is
					// given.
					__args[1] = new Java.Interop.JniArgumentValue((attribute == null) ? IntPtr.Zero : ((global::Java.Lang.Object)attribute).Handle);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Deletes the key string and keeps attribute reachable until after the Java
					// call.
					JNIEnv.DeleteLocalRef(native_key);
					global::System.GC.KeepAlive(attribute);
				}
			}

			[Register("withCustomAttributes", "(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithCustomAttributes(global::System.Collections.Generic.IDictionary<string, object?>? attributes)
			{
				const string __id = "withCustomAttributes.(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;";
				// Builds a Java Map local reference from the dictionary, so the Java method
				// receives a Java collection rather than the .NET one.
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, object?>.ToLocalJniHandle(attributes);
				try
				{
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
					__args[0] = new Java.Interop.JniArgumentValue(native_attributes);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Frees the temporary Map after the call, then keeps the source dictionary
					// alive until this point.
					JNIEnv.DeleteLocalRef(native_attributes);
					global::System.GC.KeepAlive(attributes);
				}
			}

			[Register("withMonthlySpend", "(Ljava/lang/Integer;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithMonthlySpend(global::Java.Lang.Integer? monthlySpend)
			{
				const string __id = "withMonthlySpend.(Ljava/lang/Integer;)Lio/intercom/android/sdk/Company$Builder;";
				try
				{
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
					// Same null-to-zero-handle mapping as WithCreatedAt, here for a boxed Java
					// Integer.
					__args[0] = new Java.Interop.JniArgumentValue((monthlySpend == null) ? IntPtr.Zero : ((global::Java.Lang.Object)monthlySpend).Handle);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					global::System.GC.KeepAlive(monthlySpend);
				}
			}

			[Register("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithName(string? name)
			{
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// Same string conversion and cleanup as WithCompanyId, for the name.
				IntPtr native_name = JNIEnv.NewString(name);
				try
				{
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
					__args[0] = new Java.Interop.JniArgumentValue(native_name);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			[Register("withPlan", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::Intercom.Binding.Android.Company.Builder WithPlan(string? plan)
			{
				const string __id = "withPlan.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// Same pattern again: the plan string is created here and deleted in the finally
				// block.
				IntPtr native_plan = JNIEnv.NewString(plan);
				try
				{
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
					__args[0] = new Java.Interop.JniArgumentValue(native_plan);
					Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Intercom.Binding.Android.Company.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_plan);
				}
			}

			/// <summary>
			/// Separate table for the nested Builder class, keyed by its $ name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/Company$Builder", typeof(Company.Builder));
		}
	}
}

namespace Intercom.Binding.Android
{
	/// <summary>
	/// Holds the Java status strings as .NET constants. The obsolete markers point callers to the
	/// interface form.
	/// </summary>
	[Register("io/intercom/android/sdk/NotificationStatuses", DoNotGenerateAcw = true)]
	[global::System.Obsolete("Use the 'Intercom.Binding.Android.INotificationStatuses' type. This class will be removed in a future release.")]
	public abstract class NotificationStatuses : Java.Lang.Object
	{
		/// <summary>
		/// Being const, each value is copied into calling code at compile time. For example, a
		/// comparison against CompleteStatus checks against "complete".
		/// </summary>
		[Register("COMPLETE_STATUS")]
		[global::System.Obsolete("Use 'Intercom.Binding.Android.INotificationStatuses.CompleteStatus'. This class will be removed in a future release.")]
		public const string CompleteStatus = "complete";

		[Register("DELIVERED_STATUS")]
		[global::System.Obsolete("Use 'Intercom.Binding.Android.INotificationStatuses.DeliveredStatus'. This class will be removed in a future release.")]
		public const string DeliveredStatus = "delivered";

		[Register("RENOTIFYING_STATUS")]
		[global::System.Obsolete("Use 'Intercom.Binding.Android.INotificationStatuses.RenotifyingStatus'. This class will be removed in a future release.")]
		public const string RenotifyingStatus = "renotifying";

		[Register("UNKNOWN_STATUS")]
		[global::System.Obsolete("Use 'Intercom.Binding.Android.INotificationStatuses.UnknownStatus'. This class will be removed in a future release.")]
		public const string UnknownStatus = "unknown";

		/// <summary>
		/// Internal, so this abstract class cannot be subclassed or created outside this assembly.
		/// </summary>
		internal NotificationStatuses()
		{
		}
	}
}
