/*
 * Gives true when the value, read as a double with the given culture, is above zero; zero,
 * negatives and null give false.
 */
using System.Globalization;

namespace Chrono.Helpers;

public class ZeroGreaterThanLittleConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => System.Convert.ToDouble(value, culture) > 0;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
