// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.widget.Toolbar): the shell that
// AppCompatActivity.SetSupportActionBar names; the widget itself stands beside this file.
namespace AndroidX.AppCompat.Widget
{
	public partial class Toolbar
	{
	}
}
