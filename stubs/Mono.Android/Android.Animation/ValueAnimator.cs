// Stand-in for the Android host's Mono.Android surface (android.animation.ValueAnimator, ObjectAnimator,
// PropertyValuesHolder, TypeEvaluator, ArgbEvaluator). A value animator goes from its first value to its last
// (see Animator: the first at the start, the last at the end), telling its update listeners each time; an
// object animator also sets the animated property on its target (TranslationY, Alpha, textColor …).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Android.Animation
{
	[Register ("android/animation/TypeEvaluator", "", "Android.Animation.ITypeEvaluatorInvoker")]
	public partial interface ITypeEvaluator : IJavaObject, IJavaPeerable
	{
		Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue);
	}

	[Register ("android/animation/ArgbEvaluator", DoNotGenerateAcw = true)]
	public partial class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
	{
		public ArgbEvaluator ()
		{
		}

		protected ArgbEvaluator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue)
		{
			int s = (int) startValue, e = (int) endValue;
			// Mixes each 8-bit channel directly and rounds the result; Android's ArgbEvaluator
			// converts red, green and blue to linear light before mixing, so the colours in
			// between differ.
			int Channel (int shift) => (int) Math.Round (((s >> shift) & 0xff) + fraction * (((e >> shift) & 0xff) - ((s >> shift) & 0xff)));
			return (Channel (24) << 24) | (Channel (16) << 16) | (Channel (8) << 8) | Channel (0);
		}
	}

	// The values one property goes through.
	[Register ("android/animation/PropertyValuesHolder", DoNotGenerateAcw = true)]
	public partial class PropertyValuesHolder : Java.Lang.Object
	{
		internal readonly Java.Lang.Object [] values;
		internal ITypeEvaluator evaluator;

		PropertyValuesHolder (string propertyName, Java.Lang.Object [] values)
		{
			PropertyName = propertyName;
			this.values = values;
		}

		protected PropertyValuesHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static PropertyValuesHolder OfFloat (string propertyName, params float [] values) =>
			new PropertyValuesHolder (propertyName, values.Select (v => (Java.Lang.Object) v).ToArray ());

		public static PropertyValuesHolder OfInt (string propertyName, params int [] values) =>
			new PropertyValuesHolder (propertyName, values.Select (v => (Java.Lang.Object) v).ToArray ());

		public string PropertyName { get; set; }

		public void SetEvaluator (ITypeEvaluator evaluator) => this.evaluator = evaluator;

		internal Java.Lang.Object ValueAt (float fraction)
		{
			if (values.Length == 0)
				return null;
			// A single value is held from the very start. Android treats a lone value as the end
			// value only, and an object animator then starts from the property's current value,
			// which it reads through the getter.
			if (values.Length == 1 || fraction <= 0)
				return fraction <= 0 && values.Length > 1 ? values [0] : values [values.Length - 1];
			if (fraction >= 1)
				return values [values.Length - 1];
			// Only the first and last values count, so any values in between are skipped. Android
			// passes through each value at equal steps of the fraction. For the values 0, 10, 0 at
			// fraction 0.5, this gives 0 where Android gives 10.
			var start = values [0];
			var end = values [values.Length - 1];
			if (evaluator != null)
				return evaluator.Evaluate (fraction, start, end);
			if (start is Java.Lang.Integer)
				return (int) Math.Round ((int) start + fraction * ((int) end - (int) start));
			return (float) start + fraction * ((float) end - (float) start);
		}
	}

	[Register ("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
	public partial class ValueAnimator : Animator
	{
		public const int Infinite = -1;

		readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener> ();
		PropertyValuesHolder [] holders = new PropertyValuesHolder [0];

		public ValueAnimator ()
		{
		}

		protected ValueAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static ValueAnimator OfFloat (params float [] values) => new ValueAnimator { Values = new [] { PropertyValuesHolder.OfFloat (string.Empty, values) } };

		public static ValueAnimator OfInt (params int [] values) => new ValueAnimator { Values = new [] { PropertyValuesHolder.OfInt (string.Empty, values) } };

		public static ValueAnimator OfArgb (params int [] values)
		{
			var animator = OfInt (values);
			animator.SetEvaluator (new ArgbEvaluator ());
			return animator;
		}

		internal PropertyValuesHolder [] Values {
			get => holders;
			set => holders = value ?? new PropertyValuesHolder [0];
		}

		public override ValueAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public void SetEvaluator (ITypeEvaluator value)
		{
			foreach (var h in holders)
				h.SetEvaluator (value);
		}

		public virtual int RepeatCount { get; set; }

		public virtual int RepeatMode { get; set; } = 1;

		public float AnimatedFraction { get; private set; }

		public Java.Lang.Object AnimatedValue => holders.Length == 0 ? null : holders [0].ValueAt (AnimatedFraction);

		public Java.Lang.Object GetAnimatedValue (string propertyName) =>
			holders.FirstOrDefault (h => h.PropertyName == propertyName)?.ValueAt (AnimatedFraction);

		public void AddUpdateListener (IAnimatorUpdateListener listener)
		{
			if (listener != null)
				updateListeners.Add (listener);
		}

		public void RemoveAllUpdateListeners ()
		{
			updateListeners.Clear ();
			Update = null;
		}

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		private protected override bool RunsForever => RepeatCount == Infinite;

		private protected override void OnStarted () => AnimateTo (0f);

		private protected override void OnFinished () => AnimateTo (1f);

		void AnimateTo (float fraction)
		{
			AnimatedFraction = fraction;
			AnimateValue (fraction);
			foreach (var l in updateListeners.ToArray ())
				l.OnAnimationUpdate (this);
			Update?.Invoke (this, new AnimatorUpdateEventArgs (this));
		}

		private protected virtual void AnimateValue (float fraction)
		{
		}

		[Register ("android/animation/ValueAnimator$AnimatorUpdateListener", "", "Android.Animation.ValueAnimator/IAnimatorUpdateListenerInvoker")]
		public partial interface IAnimatorUpdateListener : IJavaObject, IJavaPeerable
		{
			void OnAnimationUpdate (ValueAnimator animation);
		}

		public partial class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation)
			{
				Animation = animation;
			}

			public ValueAnimator Animation { get; }
		}
	}

	[Register ("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
	public sealed partial class ObjectAnimator : ValueAnimator
	{
		Java.Lang.Object target;

		public ObjectAnimator ()
		{
		}

		internal ObjectAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float [] values) =>
			new ObjectAnimator { target = target, Values = new [] { PropertyValuesHolder.OfFloat (propertyName, values) } };

		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int [] values) =>
			new ObjectAnimator { target = target, Values = new [] { PropertyValuesHolder.OfInt (propertyName, values) } };

		public static ObjectAnimator OfPropertyValuesHolder (Java.Lang.Object target, params PropertyValuesHolder [] values) =>
			new ObjectAnimator { target = target, Values = values };

		public override ObjectAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public override void SetTarget (Java.Lang.Object target) => this.target = target;

		public Java.Lang.Object Target => target;

		// Sets each property on the target: a settable property of that name, else a Set<Name> method.
		private protected override void AnimateValue (float fraction)
		{
			if (target == null)
				return;
			foreach (var holder in Values) {
				var value = holder.ValueAt (fraction);
				if (value != null && !string.IsNullOrEmpty (holder.PropertyName))
					SetProperty (target, holder.PropertyName, value);
			}
		}

		static void SetProperty (object target, string name, Java.Lang.Object value)
		{
			string member = char.ToUpperInvariant (name [0]) + name.Substring (1);
			var type = target.GetType ();
			var property = type.GetProperty (member, BindingFlags.Public | BindingFlags.Instance);
			if (property != null && property.CanWrite) {
				property.SetValue (target, Convert (value, property.PropertyType));
				return;
			}
			foreach (var method in type.GetMethods (BindingFlags.Public | BindingFlags.Instance)) {
				if (method.Name != "Set" + member)
					continue;
				var parameters = method.GetParameters ();
				if (parameters.Length != 1)
					continue;
				var converted = Convert (value, parameters [0].ParameterType);
				if (converted != null) {
					method.Invoke (target, new [] { converted });
					return;
				}
			}
		}

		static object Convert (Java.Lang.Object value, Type type)
		{
			if (type == typeof (float))
				return (float) value;
			if (type == typeof (int))
				return (int) value;
			if (type == typeof (double))
				return (double) value;
			if (type == typeof (Graphics.Color))
				return new Graphics.Color ((int) value);
			return type.IsInstanceOfType (value) ? value : null;
		}
	}
}
