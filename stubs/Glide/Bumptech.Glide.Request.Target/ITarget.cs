// Stand-in for the Glide binding (com.bumptech.glide.request.target.Target): what a load delivers into.
using System;
using Android.Runtime;

namespace Bumptech.Glide.Request.Target
{
	[Register ("com/bumptech/glide/request/target/Target", "", "Bumptech.Glide.Request.Target.ITargetInvoker")]
	public partial interface ITarget : IJavaObject, Java.Interop.IJavaPeerable
	{
	}
}
