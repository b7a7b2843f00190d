/*
 * Translates a language binder by looking up the key TypeName.parameter; for TypeName Home and
 * parameter Title, the key is Home.Title.
 */
using System;
using System.Globalization;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MvvmCross.Converters;

namespace MelriFen.Android
{
    public class TranslationsValueConverter : MvxValueConverter<CustomLanguageBinder, string>
    {
        protected override string Convert(CustomLanguageBinder value, Type targetType, object parameter, CultureInfo culture)
        {
            return LanguageExtensions.GetTranslated($"{value.TypeName}.{parameter}");
        }
    }
}
