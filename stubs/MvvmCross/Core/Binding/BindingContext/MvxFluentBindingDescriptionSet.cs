// Stand-in for MvvmCross (package MvvmCross): a set of fluent binding descriptions on one owner.
using System.Collections.Generic;

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>
    /// Bind(...) starts a description; Apply binds every description made since the last
    /// Apply against the owner's data context and registers it with the owner's binding context.
    /// </summary>
    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource>
        where TOwningTarget : class, IMvxBindingContextOwner
    {
        private readonly TOwningTarget _owner;
        private readonly List<IMvxApplicableBinding> _pending = new List<IMvxApplicableBinding>();

        public MvxFluentBindingDescriptionSet(TOwningTarget bindingContextOwner)
        {
            _owner = bindingContextOwner;
        }

        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget)
            where TChildTarget : class
        {
            var description = new MvxFluentBindingDescription<TChildTarget, TSource>(childTarget);
            _pending.Add(description);
            return description;
        }

        public void Apply()
        {
            var descriptions = new List<IMvxApplicableBinding>(_pending);
            _pending.Clear();
            foreach (var description in descriptions)
                description.Apply(_owner.BindingContext);
        }
    }

    internal interface IMvxApplicableBinding
    {
        void Apply(IMvxBindingContext context);
    }
}
