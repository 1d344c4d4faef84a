/*
 * Maps a TimeSpan to a fill colour: exactly zero gives transparent, and any other length, negative
 * included, gives gray.
 */
using System.Globalization;

namespace Chrono.Helpers;

public class TimeSpanToBreakFillConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => (TimeSpan)value! == TimeSpan.Zero ? Colors.Transparent : Colors.Gray;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
