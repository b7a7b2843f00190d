// Stand-in for MvvmCross (package MvvmCross): binding helpers on binding-context owners.
using System;
using System.Reflection;
using MvvmCross.Binding.Attributes;

namespace MvvmCross.Binding.BindingContext
{
    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TTarget, TSource> CreateBindingSet<TTarget, TSource>(this TTarget self)
            where TTarget : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TTarget, TSource>(self);
        }

        public static void DelayBind(this IMvxBindingContextOwner owner, Action action)
        {
            owner.BindingContext.DelayBind(action);
        }

        /// <summary>
        /// Disposes the owner's bindings, then sets its [MvxSetToNullAfterBinding] properties to null.
        /// </summary>
        public static void ClearAllBindings(this IMvxBindingContextOwner owner)
        {
            owner.BindingContext?.ClearAllBindings();
            foreach (var property in owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanWrite && property.GetCustomAttribute<MvxSetToNullAfterBindingAttribute>() != null)
                    property.SetValue(owner, null);
            }
        }
    }
}
