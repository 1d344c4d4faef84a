/*
 * Picks one of two texts from a pipe-separated parameter: "On|Off" gives "On" for true and "Off"
 * for anything else, null included.
 */
using System.Globalization;

namespace Chrono.Helpers;

public class BoolToStringConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => ((string)parameter!).Split('|')[value is true ? 0 : 1];

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
