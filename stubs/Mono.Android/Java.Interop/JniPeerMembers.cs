// Stand-in for the Android host's Mono.Android surface (Java.Interop): the members of a bound Java type.
// The Java side is not here, so every JNI call returns the type's default and creates nothing.
using System;

namespace Java.Interop
{
	public class JniPeerMembers
	{
		JniType jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: this (jniPeerTypeName, managedPeerType, isInterface: false)
		{
		}

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			if (jniPeerTypeName == null)
				throw new ArgumentNullException (nameof (jniPeerTypeName));
			JniPeerTypeName = jniPeerTypeName;
			// A null managedPeerType is stored as given here. Java.Interop rejects it with
			// ArgumentNullException.
			ManagedPeerType = managedPeerType;
			IsInterface = isInterface;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public bool IsInterface { get; }

		public JniType JniPeerType => jniPeerType ??= new JniType (JniPeerTypeName);

		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public override string ToString () => JniPeerTypeName;

		public sealed class JniInstanceMethods
		{
			internal JniInstanceMethods (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			/// <summary>
			/// This returns an invalid reference with a zero handle, so a peer built through it
			/// keeps no handle. Java.Interop allocates the Java object and returns its reference.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
			/// <summary>
			/// Here self and encodedMember are never checked. A null or disposed self, or a name
			/// matching no Java method, passes silently. Java.Interop rejects a null or disposed
			/// self and fails when the method ID lookup finds nothing.
			/// </summary>
			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public unsafe sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => '\0';
			public unsafe short InvokeVirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public unsafe sbyte InvokeNonvirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe char InvokeNonvirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => '\0';
			public unsafe short InvokeNonvirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public unsafe sbyte InvokeAbstractSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe char InvokeAbstractCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => '\0';
			public unsafe short InvokeAbstractInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		}

		public sealed class JniStaticMethods
		{
			internal JniStaticMethods (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			/// <summary>
			/// As with the instance methods, encodedMember is never looked up, so a name matching
			/// no Java static method is accepted here.
			/// </summary>
			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => false;
			public unsafe sbyte InvokeSByteMethod (string encodedMember, JniArgumentValue* parameters) => 0;
			public unsafe char InvokeCharMethod (string encodedMember, JniArgumentValue* parameters) => '\0';
			public unsafe short InvokeInt16Method (string encodedMember, JniArgumentValue* parameters) => 0;
			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => 0;
			public unsafe long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => 0;
			public unsafe float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) => 0;
			public unsafe double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) => 0;
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
		}

		public sealed class JniInstanceFields
		{
			internal JniInstanceFields (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => false;
			public sbyte GetSByteValue (string encodedMember, IJavaPeerable self) => 0;
			public char GetCharValue (string encodedMember, IJavaPeerable self) => '\0';
			public short GetInt16Value (string encodedMember, IJavaPeerable self) => 0;
			public int GetInt32Value (string encodedMember, IJavaPeerable self) => 0;
			public long GetInt64Value (string encodedMember, IJavaPeerable self) => 0;
			public float GetSingleValue (string encodedMember, IJavaPeerable self) => 0;
			public double GetDoubleValue (string encodedMember, IJavaPeerable self) => 0;
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;
			/// <summary>
			/// Each setter discards its value, so a later get of the same field still returns the
			/// type's default. For example, SetValue with 5 followed by GetInt32Value gives 0.
			/// </summary>
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, sbyte value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, char value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, short value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, int value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, long value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, float value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, double value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}

		public sealed class JniStaticFields
		{
			internal JniStaticFields (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public bool GetBooleanValue (string encodedMember) => false;
			public sbyte GetSByteValue (string encodedMember) => 0;
			public char GetCharValue (string encodedMember) => '\0';
			public short GetInt16Value (string encodedMember) => 0;
			public int GetInt32Value (string encodedMember) => 0;
			public long GetInt64Value (string encodedMember) => 0;
			public float GetSingleValue (string encodedMember) => 0;
			public double GetDoubleValue (string encodedMember) => 0;
			public JniObjectReference GetObjectValue (string encodedMember) => default;
			/// <summary>
			/// Static setters also discard the value, so reading the field back always gives the
			/// default, unlike a real Java static field.
			/// </summary>
			public void SetValue (string encodedMember, bool value) { }
			public void SetValue (string encodedMember, sbyte value) { }
			public void SetValue (string encodedMember, char value) { }
			public void SetValue (string encodedMember, short value) { }
			public void SetValue (string encodedMember, int value) { }
			public void SetValue (string encodedMember, long value) { }
			public void SetValue (string encodedMember, float value) { }
			public void SetValue (string encodedMember, double value) { }
			public void SetValue (string encodedMember, JniObjectReference value) { }
		}
	}
}
