// Stand-in for the Android host's Mono.Android surface (android.util.AttributeSet), and AttributeSetStandIn,
// the stand-in-only attribute set that the device fills from a layout element's attributes (namespace URI,
// name, value) and hands to the view's constructor and to an inflater's factory.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public partial interface IAttributeSet : IJavaObject, IJavaPeerable
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespace_, string name);
	}

	public partial class AttributeSetStandIn : Java.Lang.Object, IAttributeSet
	{
		readonly List<(string Namespace, string Name, string Value)> attributes = new List<(string, string, string)> ();

		public AttributeSetStandIn ()
		{
		}

		public AttributeSetStandIn (IEnumerable<(string Namespace, string Name, string Value)> attributes)
		{
			this.attributes.AddRange (attributes);
		}

		public void Add (string namespace_, string name, string value) => attributes.Add ((namespace_, name, value));

		public int AttributeCount => attributes.Count;

		public string GetAttributeName (int index) => attributes [index].Name;

		public string GetAttributeValue (int index) => attributes [index].Value;

		public string GetAttributeNamespace (int index) => attributes [index].Namespace;

		// A null namespace asks for the name in any namespace.
		public string GetAttributeValue (string namespace_, string name)
		{
			foreach (var a in attributes)
				if (a.Name == name && (namespace_ == null || a.Namespace == namespace_))
					return a.Value;
			return null;
		}
	}
}
