namespace ComplementosInterfaz;

/// <summary>
/// Hue slider of ColorSel: its value (0–360) picks the hue, shown at full saturation and
/// brightness in SelectedColor; the track shows the hue spectrum.
/// </summary>
public class SliderColor : Slider
{
    /// <summary>
    /// A colour as hue (degrees, 0–360), saturation and value (both 0–1).
    /// </summary>
    public struct HsvColor
    {
        public double H { get; set; }
        public double S { get; set; }
        public double V { get; set; }

        public HsvColor(double h, double s, double v)
        {
            H = h;
            S = s;
            V = v;
        }
    }

    public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
        nameof(SelectedColor), typeof(Color), typeof(SliderColor), new PropertyMetadata(Colors.Red));

    public Color SelectedColor
    {
        get => (Color)GetValue(SelectedColorProperty);
        set => SetValue(SelectedColorProperty, value);
    }

    public SliderColor()
    {
        // The hue at a point of the track is the one SelectedColor takes there: 360 minus the
        // value, so a vertical track runs from hue 0 at the top to 360 at the bottom.
        LinearGradientBrush espectro = new() { StartPoint = new Point(0.5, 0), EndPoint = new Point(0.5, 1) };
        for (int h = 0; h <= 360; h += 60)
            espectro.GradientStops.Add(new GradientStop(ConvertHsvToRgb(h, 1, 1), h / 360d));
        Background = espectro;
    }

    protected override void OnValueChanged(double oldValue, double newValue)
    {
        base.OnValueChanged(oldValue, newValue);

        SelectedColor = ConvertHsvToRgb(360 - newValue, 1, 1);
    }

    /// <summary>
    /// Opaque colour for hue h (degrees; 360 is the same as 0), saturation s and value v (0–1).
    /// </summary>
    public static Color ConvertHsvToRgb(double h, double s, double v)
    {
        double r, g, b;
        if (s == 0)
        {
            r = g = b = v;
        }
        else
        {
            h = (h % 360 + 360) % 360 / 60;
            int sector = (int)Math.Floor(h);
            double f = h - sector;
            double p = v * (1 - s);
            double q = v * (1 - s * f);
            double t = v * (1 - s * (1 - f));
            (r, g, b) = sector switch
            {
                0 => (v, t, p),
                1 => (q, v, p),
                2 => (p, v, t),
                3 => (p, q, v),
                4 => (t, p, v),
                _ => (v, p, q)
            };
        }
        return Color.FromArgb(255, (byte)Math.Round(r * 255), (byte)Math.Round(g * 255), (byte)Math.Round(b * 255));
    }
}
