/*
 * Declares the managed face of a Java preference store: typed reads that take a fallback, paired
 * writes, removal, a whole-store snapshot, and size and emptiness checks, all keyed by string.
 * Each member's Register attribute gives three things: the Java method name, its JNI signature,
 * and a connector naming a handler on ICTPreferenceInvoker in the EvvaDor.Bindings.Android
 * assembly, through which calls are routed between the two runtimes. Java collections cross as
 * .NET interfaces: Map becomes IDictionary<string, object> and Set becomes ICollection<string>.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Store.Preference {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='ICTPreference']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/store/preference/ICTPreference", "", "Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker")]
	public partial interface ICTPreference : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The signature (Ljava/lang/String;)V takes one string and returns nothing, so the call
		/// gives callers no result to check.
		/// </summary>
		[global::Android.Runtime.Register ("changePreferenceName", "(Ljava/lang/String;)V", "GetChangePreferenceName_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void ChangePreferenceName (string prefName);

		/// <summary>
		/// The whole contents arrive as one java.util.Map. Its values are typed only as object, so
		/// callers must check or cast each value by key.
		/// </summary>
		[global::Android.Runtime.Register ("readAll", "()Ljava/util/Map;", "GetReadAllHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		global::System.Collections.Generic.IDictionary<string, object> ReadAll ();

		[global::Android.Runtime.Register ("readBoolean", "(Ljava/lang/String;Z)Z", "GetReadBoolean_Ljava_lang_String_ZHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		bool ReadBoolean (string key, bool @default);

		/// <summary>
		/// In (Ljava/lang/String;F)F, the F marks a Java float for both the fallback and the
		/// result.
		/// </summary>
		[global::Android.Runtime.Register ("readFloat", "(Ljava/lang/String;F)F", "GetReadFloat_Ljava_lang_String_FHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		float ReadFloat (string key, float @default);

		[global::Android.Runtime.Register ("readInt", "(Ljava/lang/String;I)I", "GetReadInt_Ljava_lang_String_IHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		int ReadInt (string key, int @default);

		/// <summary>
		/// J is the JNI code for a 64-bit long, so an int fallback passed here widens implicitly in
		/// C#.
		/// </summary>
		[global::Android.Runtime.Register ("readLong", "(Ljava/lang/String;J)J", "GetReadLong_Ljava_lang_String_JHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		long ReadLong (string key, long @default);

		/// <summary>
		/// The key, the fallback and the result all cross as java.lang.String.
		/// </summary>
		[global::Android.Runtime.Register ("readString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetReadString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		string ReadString (string key, string @default);

		/// <summary>
		/// The fallback and the result cross as java.util.Set but are exposed as
		/// ICollection&lt;string&gt;, a type that does not itself promise unique entries.
		/// </summary>
		[global::Android.Runtime.Register ("readStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;", "GetReadStringSet_Ljava_lang_String_Ljava_util_Set_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		global::System.Collections.Generic.ICollection<string> ReadStringSet (string key, global::System.Collections.Generic.ICollection<string> @default);

		/// <summary>
		/// Remove and RemoveImmediate share the signature (Ljava/lang/String;)V. The only
		/// difference visible here is which Java method each is bound to.
		/// </summary>
		[global::Android.Runtime.Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void Remove (string key);

		[global::Android.Runtime.Register ("removeImmediate", "(Ljava/lang/String;)V", "GetRemoveImmediate_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void RemoveImmediate (string key);

		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		int Size ();

		/// <summary>
		/// Every write comes in a pair with an Immediate twin that has the same JNI signature, and
		/// none of them returns a value. Choosing between the two selects which Java method runs.
		/// </summary>
		[global::Android.Runtime.Register ("writeBoolean", "(Ljava/lang/String;Z)V", "GetWriteBoolean_Ljava_lang_String_ZHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteBoolean (string key, bool value);

		/// <summary>
		/// Same (Ljava/lang/String;Z)V signature as WriteBoolean, bound to the
		/// writeBooleanImmediate method instead.
		/// </summary>
		[global::Android.Runtime.Register ("writeBooleanImmediate", "(Ljava/lang/String;Z)V", "GetWriteBooleanImmediate_Ljava_lang_String_ZHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteBooleanImmediate (string key, bool value);

		/// <summary>
		/// The F in (Ljava/lang/String;F)V passes a Java float value with the key.
		/// </summary>
		[global::Android.Runtime.Register ("writeFloat", "(Ljava/lang/String;F)V", "GetWriteFloat_Ljava_lang_String_FHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteFloat (string key, float value);

		[global::Android.Runtime.Register ("writeFloatImmediate", "(Ljava/lang/String;F)V", "GetWriteFloatImmediate_Ljava_lang_String_FHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteFloatImmediate (string key, float value);

		/// <summary>
		/// (Ljava/lang/String;I)V takes a key plus a 32-bit int value and returns no result.
		/// </summary>
		[global::Android.Runtime.Register ("writeInt", "(Ljava/lang/String;I)V", "GetWriteInt_Ljava_lang_String_IHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteInt (string key, int value);

		[global::Android.Runtime.Register ("writeIntImmediate", "(Ljava/lang/String;I)V", "GetWriteIntImmediate_Ljava_lang_String_IHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteIntImmediate (string key, int value);

		/// <summary>
		/// J again marks a 64-bit value, matching the long overload of ReadLong.
		/// </summary>
		[global::Android.Runtime.Register ("writeLong", "(Ljava/lang/String;J)V", "GetWriteLong_Ljava_lang_String_JHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteLong (string key, long value);

		[global::Android.Runtime.Register ("writeLongImmediate", "(Ljava/lang/String;J)V", "GetWriteLongImmediate_Ljava_lang_String_JHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteLongImmediate (string key, long value);

		/// <summary>
		/// Stores a whole map under a single key. The IDictionary&lt;string, object&gt; crosses as
		/// java.util.Map, so its object values must be convertible to Java objects for the call to
		/// marshal.
		/// </summary>
		[global::Android.Runtime.Register ("writeMap", "(Ljava/lang/String;Ljava/util/Map;)V", "GetWriteMap_Ljava_lang_String_Ljava_util_Map_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteMap (string key, global::System.Collections.Generic.IDictionary<string, object> value);

		/// <summary>
		/// The map write's Immediate twin, with the identical Map signature.
		/// </summary>
		[global::Android.Runtime.Register ("writeMapImmediate", "(Ljava/lang/String;Ljava/util/Map;)V", "GetWriteMapImmediate_Ljava_lang_String_Ljava_util_Map_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteMapImmediate (string key, global::System.Collections.Generic.IDictionary<string, object> value);

		/// <summary>
		/// String write: both the key and the value cross as java.lang.String.
		/// </summary>
		[global::Android.Runtime.Register ("writeString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWriteString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteString (string key, string value);

		[global::Android.Runtime.Register ("writeStringImmediate", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWriteStringImmediate_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteStringImmediate (string key, string value);

		/// <summary>
		/// A set-valued write that uses the same ICollection&lt;string&gt; to java.util.Set mapping
		/// as ReadStringSet.
		/// </summary>
		[global::Android.Runtime.Register ("writeStringSet", "(Ljava/lang/String;Ljava/util/Set;)V", "GetWriteStringSet_Ljava_lang_String_Ljava_util_Set_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteStringSet (string key, global::System.Collections.Generic.ICollection<string> value);

		/// <summary>
		/// The Immediate twin of WriteStringSet, with the same Set signature.
		/// </summary>
		[global::Android.Runtime.Register ("writeStringSetImmediate", "(Ljava/lang/String;Ljava/util/Set;)V", "GetWriteStringSetImmediate_Ljava_lang_String_Ljava_util_Set_Handler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
		void WriteStringSetImmediate (string key, global::System.Collections.Generic.ICollection<string> value);

		/// <summary>
		/// Emptiness is exposed as a read-only property rather than as a method.
		/// </summary>
		bool IsEmpty {
			// The Register attribute sits on the getter, not on the property, binding isEmpty with
			// signature ()Z to the property read.
			[global::Android.Runtime.Register ("isEmpty", "()Z", "GetIsEmptyHandler:Com.Evvador.Android.Sdk.Store.Preference.ICTPreferenceInvoker, EvvaDor.Bindings.Android")]
			get;
		}
	}
}
