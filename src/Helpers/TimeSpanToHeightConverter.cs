/*
 * Returns a TimeSpan's total minutes as a double, one unit per minute, so 1 h 30 min gives 90.0.
 */
using System.Globalization;

namespace Chrono.Helpers;

public class TimeSpanToHeightConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => ((TimeSpan)value!).TotalMinutes;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
