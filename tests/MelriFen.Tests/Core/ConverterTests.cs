/*
 * Calls each value converter directly with the invariant culture and checks the branch that each
 * input takes.
 */
using System.Globalization;
using MelriFen.Api.Dto;
using MelriFen.Core.Converters;
using MvvmCross.Converters;
using Xunit;

namespace MelriFen.Tests.Core;

public class ConverterTests
{
    /// <summary>
    /// Wraps the converter call with a fixed object target type and the invariant culture, so each
    /// assertion shows only the value and the parameter.
    /// </summary>
    private static object Convert(IMvxValueConverter converter, object value, object parameter = null) =>
        converter.Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);

    private static object ConvertBack(IMvxValueConverter converter, object value, object parameter = null) =>
        converter.ConvertBack(value, typeof(object), parameter, CultureInfo.InvariantCulture);

    [Fact]
    public void Converters_take_their_branches()
    {
        var alpha = new BooleanToFloatValueConverter();
        Assert.Equal(1.0f, Convert(alpha, true, 0.2f));
        // True always gives 1; false gives the parameter when one is passed and FalseAlphaValue
        // otherwise.
        Assert.Equal(BooleanToFloatValueConverter.FalseAlphaValue, Convert(alpha, false));
        Assert.Equal(0.2f, Convert(alpha, false, 0.2f));

        var image = new BooleanToImageConverter("on", "off");
        Assert.Equal("off", Convert(image, false));
        Assert.Equal(false, ConvertBack(image, "off"));
        // ConvertBack returns false only for the "off" image; any other value reads as true.
        Assert.Equal(true, ConvertBack(image, "anything else"));

        var name = new ReservationTypeToNameConverter();
        Assert.Equal(string.Empty, Convert(name, null));
        // A reservation with no number plate converts to an empty string, the same as null.
        Assert.Equal(string.Empty, Convert(name, new ReservationDto { Make = "Toyota", Model = "Yaris" }));
        Assert.Equal("Toyota Yaris", Convert(name, new ReservationDto { Make = "Toyota", Model = "Yaris", NumberPlate = "ABC123" }));

        var date = new DateTimeToFormattedStringConverter();
        Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 0), ConvertBack(date, "2026-03-04 05:06", "yyyy-MM-dd HH:mm"));
        var fallback = (DateTime)ConvertBack(date, "not a date", "yyyy-MM-dd HH:mm");
        // An unparsable string converts back to about an hour from now, so the window allows a
        // minute either side.
        Assert.InRange(fallback, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));
    }
}
