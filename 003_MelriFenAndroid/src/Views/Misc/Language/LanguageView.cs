/*
 * Shows the language-selection screen as a portrait activity: it inflates its layout, sets a
 * translated header with a back button, and binds a custom linear layout to the view model's list
 * of languages.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Misc.Language
{
    [Activity(Theme = "@style/CollapsingTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    [MvxActivityPresentation]
    public class LanguageView : BaseActivity<LanguageViewModel>
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            // The layout is inflated and the header set up before base.OnCreate runs, so these
            // views already exist by then.
            SetContentView(Resource.Layout.activity_language);

            this.SetupNavigationBar(Resource.Id.languageHeaderTitle, Resource.Id.languageHeaderBar, "LanguageViewModel.ChangeLanguage".GetTranslated(), Resource.Id.languageHeaderBackbutton);

            base.OnCreate(savedInstanceState);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<LanguageView, LanguageViewModel>();

            LanguageItemLinearLayout itemsLayout = FindViewById<LanguageItemLinearLayout>(Resource.Id.items);
            // The item template is set before the binding is applied, so it is in place when the
            // first LanguageItems value arrives.
            itemsLayout.ItemTemplateId = Resource.Layout.Item_Language;

            set.Bind(itemsLayout).For(i => i.ItemsSource).To(vm => vm.LanguageItems);
            set.Apply();
        }
    }
}
