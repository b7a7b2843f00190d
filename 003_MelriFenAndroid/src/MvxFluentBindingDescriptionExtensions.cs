/*
 * Adds a fluent binding step that binds a target to the view model's localized text source. The
 * text is translated by a shared converter, with the given id used as the key suffix.
 */
using MvvmCross.Binding.BindingContext;
using MvvmCross.Localization;

namespace MelriFen.Android
{
    public static class MvxFluentBindingDescriptionExtensions
    {
        private static TranslationsValueConverter converter;

        public static MvxFluentBindingDescription<TTarget, TSource> ToFlyLocalizationId<TTarget, TSource>(
            this MvxFluentBindingDescription<TTarget, TSource> bindingDescription, string localizationId)
            where TTarget : class
            where TSource : IMvxLocalizedTextSourceOwner
        {
            // Created lazily on first use and then reused for every binding.
            if (converter == null)
            {
                converter = new TranslationsValueConverter();
            }

            return bindingDescription
                .To(vm => vm.LocalizedTextSource)
                .OneWay()
                .WithConversion(converter, localizationId);
        }
    }
}
