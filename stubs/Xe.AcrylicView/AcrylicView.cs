// Stand-in for the Xe.AcrylicView package (not served here): a blur effect that holds its values and draws nothing.

namespace Xe.AcrylicView;

public enum EffectStyle
{
    Dark
}

public class AcrylicView : View
{
    public Color? TintColor { get; set; }

    public double TintOpacity { get; set; }

    public CornerRadius CornerRadius { get; set; }

    public EffectStyle EffectStyle { get; set; }

    public double BorderThickness { get; set; }

    public Color? BorderColor { get; set; }
}
