// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): one bindable list item.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public interface IMvxListItemView
    {
        int TemplateId { get; }

        View Content { get; }

        object DataContext { get; set; }
    }

    /// <summary>
    /// A frame holding the item template's views (Content), inflated and bound with a binding
    /// context of its own whose data context is the item.
    /// </summary>
    public class MvxListItemView : FrameLayout, IMvxListItemView, IMvxBindingContextOwner
    {
        private readonly IMvxAndroidBindingContext _bindingContext;

        public MvxListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId)
            : base(context)
        {
            TemplateId = templateId;
            _bindingContext = new MvxAndroidBindingContext(context, layoutInflaterHolder, dataContext);
            Content = _bindingContext.BindingInflate(templateId, parent, false);
            if (Content != null)
                AddView(Content);
        }

        protected MvxListItemView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int TemplateId { get; }

        public View Content { get; }

        protected IMvxAndroidBindingContext AndroidBindingContext => _bindingContext;

        public IMvxBindingContext BindingContext
        {
            get => _bindingContext;
            set => throw new NotSupportedException("The binding context of a list item is fixed");
        }

        public object DataContext
        {
            get => _bindingContext.DataContext;
            set => _bindingContext.DataContext = value;
        }
    }
}
