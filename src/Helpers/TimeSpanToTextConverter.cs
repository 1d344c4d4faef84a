/*
 * Formats a TimeSpan as hours and minutes, dropping days and seconds: 1 h 5 min gives "01:05", 25
 * h gives "01:00".
 */
using System.Globalization;

namespace Chrono.Helpers;

public class TimeSpanToTextConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => ((TimeSpan)value!).ToString(@"hh\:mm");

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
