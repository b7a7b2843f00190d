// Stand-in for MvvmCross (package MvvmCross): makes live bindings from descriptions or MvxBind text.
using System.Collections.Generic;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Binding.Binders
{
    public interface IMvxBinder
    {
        /// <summary>
        /// One binding per description in the text ("Text Name; Click SaveCommand"); those whose
        /// target has nothing of that name are left out.
        /// </summary>
        IEnumerable<IMvxUpdateableBinding> Bind(object source, object target, string bindingText);

        /// <summary>
        /// Null when the target has nothing of the description's name to bind.
        /// </summary>
        IMvxUpdateableBinding BindSingle(object source, object target, MvxBindingDescription description);
    }
}
