#pragma warning disable 1591

namespace MelriFen.Android {
	
	
	/// <summary>
	///  Contains definitions for application resources.
	///  Otherwise, there should be no case-sensitive name collisions between resource
	///  types regardless of the directory the resource was placed in.
	/// 
	///  Resource identifiers in the application package may be accessed in code using
	/// the syntax <pre>Resource.<i>type</i>.<i>resource_L_name</i></pre>, for example:
	///                      <pre>Resource.Layout.main_page</pre>
	///  If the resource is located in a library project, the resource identifier accessor
	///  must contain the library's Android package name
	/// with underscores instead of periods, and the library name followed by an underscore.
	/// For example, the main_page layout used in a library project named com.mylib.library
	/// would be accessed as
	///  <pre>Com.Mylib.Library.Resource.Layout.main_page</pre>
	/// 
	/// If the library project identifiers are accessed from an application project,
	/// the compiler will follow the <a href="http://msdn.microsoft.com/en-us/library/ms228508.aspx">C# using directive</a> rules.
	///
	/// For example to be able to access <c>Com.Mylib.Library.Resource.Layout.library_main</c>
	/// from application package <c>Com.Test.App1</c>, add this using directive:
	///                      <pre>using library_main = Com.Mylib.Library.Resource.Layout;</pre>
	/// </summary>
	public partial class Resource {
		
		public partial class Dimension {
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
#pragma warning restore 1591
