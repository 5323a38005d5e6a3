/*
 * Lets the user pick an ARGB colour through four channel sliders, an eight-digit hex box, a
 * saturation/value area with a marker, a hue slider and a preset list, and publishes the result in
 * ColorARGB. Each input handler updates the other inputs, then writes ColorARGB with SetValue,
 * fills the swatch and sets the backdrop opacity. The sinEventos flag is raised while one handler
 * changes another input, so the slider, text and hue handlers skip the changes this triggers. The
 * marker and the colour meet in CogerColor, which turns a normalised point and the hue slider into
 * a colour.
 */
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using ComplementosInterfaz;

namespace ComplementosInterfaz;

public partial class ColorSel : UserControl
{
    /// <summary>
    /// Re-entrancy guard: it is true while a handler is changing other inputs, so their change
    /// handlers return without acting.
    /// </summary>
    bool sinEventos;
    /// <summary>
    /// Last point given to the marker, in PART_ColorDetail coordinates, stored before clamping; it
    /// is reused when only the hue changes.
    /// </summary>
    Point ultimaPos;
    /// <summary>
    /// Set once the detail area has loaded and the marker transform is attached; preset selections
    /// are ignored until then.
    /// </summary>
    bool cargado;
    /// <summary>
    /// A single transform instance: once it is attached to the marker, changing its X and Y moves
    /// the marker.
    /// </summary>
    readonly TranslateTransform markerTransform = new();

    public bool SinCanalAlfa { get; set; }

    public static DependencyProperty ColorARGBProperty = DependencyProperty.Register("ColorARGB", typeof(Color), typeof(ColorSel), null);
    public Color ColorARGB
    {
        get { return (Color)GetValue(ColorARGBProperty); }
        // Only calls through this wrapper push the channels into the sliders, because bindings and
        // SetValue reach the property directly. Each slider assignment runs Sld_ValueChanged,
        // which writes the property as well, before the final SetValue.
        set
        {
            if (IsLoaded)
            {
                sldA.Value = value.A;
                sldR.Value = value.R;
                sldG.Value = value.G;
                sldB.Value = value.B;
            }
            SetValue(ColorARGBProperty, value);
        }
    }

    public ColorSel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Writes two uppercase hex digits per channel in A, R, G, B order. For example, (255, 0, 128,
    /// 16) gives FF008010, and the readers take the pairs back at offsets 0, 2, 4 and 6.
    /// </summary>
    private static string ARGB2String(byte a, byte r, byte g, byte b)
    {
        string sA, sR, sG, sB;
        string sResultado;
        sA = string.Format("{0:X2}", a);
        sR = string.Format("{0:X2}", r);
        sG = string.Format("{0:X2}", g);
        sB = string.Format("{0:X2}", b);

        sResultado = sA + sR + sG + sB;
        return sResultado;
    }

    /// <summary>
    /// Returns the hue in degrees from 0 to 360, the saturation from 0 to 1, and the value scaled
    /// from 0–255 down to 0–1. Pure red (255, 0, 0) gives min 0, v 255, delta 255, s 1 and h 0. Any
    /// grey has s 0 and keeps hue 0.
    /// </summary>
    private static SliderColor.HsvColor ConvertRgbToHsv(int r, int b, int g)
    {
        double delta;
        double min;
        double h = 0;
        min = Math.Min(Math.Min(r, g), b);
        double v = Math.Max(Math.Max(r, g), b);
        delta = v - min;

        double s;
        if (v == 0.0) s = 0; else s = delta / v;

        if (s != 0)
        {
            if (r == v) h = (g - b) / delta;
            else if (g == v) h = 2 + (b - r) / delta;
            else if (b == v) h = 4 + (r - g) / delta;
            h *= 60;
            if (h < 0.0) h += 360;
        }

        return new SliderColor.HsvColor(h, s, v / 255d);
    }

    /// <summary>
    /// Maps saturation to X and inverted value to Y over the area's Width and Height. S 0.5 and V
    /// 0.25 on a 200 by 100 area put the marker at (100, 75). This only moves the marker and does
    /// not recompute the colour.
    /// </summary>
    private void UpdateMarkerPosition(Color c)
    {
        SliderColor.HsvColor hsv = ConvertRgbToHsv(c.R, c.G, c.B);

        Point p = new(hsv.S, 1 - hsv.V);
        p.X *= PART_ColorDetail.Width;
        p.Y *= PART_ColorDetail.Height;

        markerTransform.X = p.X;
        markerTransform.Y = p.Y;
        ultimaPos = p;
    }

    /// <summary>
    /// Saves the raw point, clamps a copy so that dragging outside the area pins the marker to the
    /// edge, then scales it to 0–1 on both axes for CogerColor.
    /// </summary>
    private void UpdateMarkerPosition(Point p)
    {
        ultimaPos = p;
        if (p.X > PART_ColorDetail.Width) p.X = PART_ColorDetail.Width;
        if (p.Y > PART_ColorDetail.Height) p.Y = PART_ColorDetail.Height;

        if (p.X < 0) p.X = 0;
        if (p.Y < 0) p.Y = 0;

        markerTransform.X = p.X;
        markerTransform.Y = p.Y;

        p.X /= PART_ColorDetail.Width;
        p.Y /= PART_ColorDetail.Height;

        CogerColor(p);
    }

    private void CogerColor(Point p)
    {
        // The hue is read as 360 minus the slider value. X becomes saturation and 1 − Y becomes
        // value, so the top-left corner is white and the bottom edge is black.
        SliderColor.HsvColor hsvColorSel = new(360 - PART_ColorSlider.Value, 1, 1)
        {
            S = p.X,
            V = (1 - p.Y)
        };

        Color c = SliderColor.ConvertHsvToRgb(hsvColorSel.H, hsvColorSel.S, hsvColorSel.V);
        // HSV holds no alpha, so alpha comes from the alpha slider.
        c.A = (byte)sldA.Value;

        // SetValue is used instead of the ColorARGB setter, so the sliders are not pushed back
        // while the marker drives the colour.
        SetValue(ColorARGBProperty, c);
        rSeleccionado.Fill = new SolidColorBrush(c);
        dbFondo.Opacity = sldA.Value / 255;
        txtColor.Text = ARGB2String(c.A, c.R, c.G, c.B);

        // The channel fields are refilled from the hex text just built, pair by pair in A, R, G, B
        // order.
        try
        {
            txtA.Cantidad = Convert.ToByte(txtColor.Text.Substring(0, 2), 16);
        }
        catch { }
        try
        {
            txtR.Cantidad = Convert.ToByte(txtColor.Text.Substring(2, 2), 16);
        }
        catch { }
        try
        {
            txtG.Cantidad = Convert.ToByte(txtColor.Text.Substring(4, 2), 16);
        }
        catch { }
        try
        {
            txtB.Cantidad = Convert.ToByte(txtColor.Text.Substring(6, 2), 16);
        }
        catch { }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (SinCanalAlfa)
            alfa.Visibility = Visibility.Hidden;
        else
            alfa.Visibility = Visibility.Visible;


        Color c = ColorARGB;

        // Setting 1 first makes the slider raise ValueChanged even when it already holds the
        // channel value. A slider at 0 for channel 0 goes 0→1→0 and fires twice, so every view is
        // filled on load.
        sldA.Value = 1;
        sldA.Value = c.A;

        sldR.Value = 1;
        sldR.Value = c.R;

        sldG.Value = 1;
        sldG.Value = c.G;

        sldB.Value = 1;
        sldB.Value = c.B;
    }

    private void PART_ColorDetail_Loaded(object sender, RoutedEventArgs e)
    {
        // Attaching the transform here lets every X/Y update move the marker.
        PART_ColorMarker.RenderTransform = markerTransform;
        PART_ColorMarker.RenderTransformOrigin = new Point(.5, .5);

        cargado = true;
    }

    private void Sld_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        // Returns when another handler is already changing inputs, which stops loops between the
        // sliders, the hex text and the hue slider.
        if (sinEventos) return;
        sinEventos = true;

        txtColor.Text = ARGB2String((byte)sldA.Value, (byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value);
        PART_ColorSlider.Value = ConvertRgbToHsv((byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value).H;

        sinEventos = false;

        SetValue(ColorARGBProperty, Color.FromArgb((byte)sldA.Value, (byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value));
        rSeleccionado.Fill = new SolidColorBrush(ColorARGB);
        // Backdrop opacity follows alpha; for example, alpha 128 gives about 0.5.
        dbFondo.Opacity = sldA.Value / 255;


        UpdateMarkerPosition(Color.FromRgb((byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value));
    }

    private void TxtColor_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sinEventos == false)
        {
            // Only a complete eight-digit AARRGGBB string is applied, so shorter text entered
            // while typing is ignored.
            if (txtColor.Text.Length == 8)
            {
                sinEventos = true;
                // Each pair is parsed on its own, so a non-hex pair throws and leaves only that
                // channel field unchanged.
                try
                {
                    txtA.Cantidad = Convert.ToByte(txtColor.Text.Substring(0, 2), 16);
                }
                catch { }
                try
                {
                    txtR.Cantidad = Convert.ToByte(txtColor.Text.Substring(2, 2), 16);
                }
                catch { }
                try
                {
                    txtG.Cantidad = Convert.ToByte(txtColor.Text.Substring(4, 2), 16);
                }
                catch { }
                try
                {
                    txtB.Cantidad = Convert.ToByte(txtColor.Text.Substring(6, 2), 16);
                }
                catch { }

                PART_ColorSlider.Value = ConvertRgbToHsv((byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value).H;

                sinEventos = false;

                SetValue(ColorARGBProperty, Color.FromArgb((byte)sldA.Value, (byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value));
                rSeleccionado.Fill = new SolidColorBrush(ColorARGB);
                dbFondo.Opacity = sldA.Value / 255;


                UpdateMarkerPosition(Color.FromRgb((byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value));
            }
        }
    }

    private void PART_ColorDetail_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // The guard keeps the hex text written by CogerColor from re-entering
        // TxtColor_TextChanged.
        sinEventos = true;
        UpdateMarkerPosition(e.GetPosition(PART_ColorDetail));
        sinEventos = false;
    }

    private void PART_ColorDetail_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            sinEventos = true;
            UpdateMarkerPosition(e.GetPosition(PART_ColorDetail));
            sinEventos = false;
        }
    }

    private void PART_ColorSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        // Recomputes the colour at the last marker position under the new hue, once the area has
        // loaded and when the change did not come from another handler.
        if (PART_ColorDetail.IsLoaded == true)
            if (sinEventos == false)
                UpdateMarkerPosition(ultimaPos);
    }

    private void RectR_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            // Pointer X is scaled over the strip's rendered width to 0–255 and truncated; x 50 on
            // a 200-wide strip gives 63.
            sldR.Value = (int)(e.GetPosition(rectR).X * 255 / rectR.ActualWidth);
        }
    }

    private void RectR_MouseUp(object sender, MouseButtonEventArgs e)
    {
        sldR.Value = (int)(e.GetPosition(rectR).X * 255 / rectR.ActualWidth);
    }

    private void RectG_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            sldG.Value = (int)(e.GetPosition(rectG).X * 255 / rectG.ActualWidth);
        }
    }

    private void RectG_MouseUp(object sender, MouseButtonEventArgs e)
    {
        sldG.Value = (int)(e.GetPosition(rectG).X * 255 / rectG.ActualWidth);
    }

    private void RectB_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            sldB.Value = (int)(e.GetPosition(rectB).X * 255 / rectB.ActualWidth);
        }
    }

    private void RectB_MouseUp(object sender, MouseButtonEventArgs e)
    {
        sldB.Value = (int)(e.GetPosition(rectB).X * 255 / rectB.ActualWidth);
    }

    private void RectA_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            sldA.Value = (int)(e.GetPosition(rectA).X * 255 / rectA.ActualWidth);
        }
    }

    private void RectA_MouseUp(object sender, MouseButtonEventArgs e)
    {
        sldA.Value = (int)(e.GetPosition(rectA).X * 255 / rectA.ActualWidth);
    }

    private void CbPredefinidos_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Selections made before the detail area has loaded are skipped.
        if (cargado == true)
        {
            sinEventos = true;
            try
            {
                // The item's Tag is read as AARRGGBB hex and parsed pair by pair, like the hex
                // box.
                txtA.Cantidad = Convert.ToByte(((string)((ComboBoxItem)cbPredefinidos.SelectedItem).Tag).Substring(0, 2), 16);
            }
            catch { }
            try
            {
                txtR.Cantidad = Convert.ToByte(((string)((ComboBoxItem)cbPredefinidos.SelectedItem).Tag).Substring(2, 2), 16);
            }
            catch { }
            try
            {
                txtG.Cantidad = Convert.ToByte(((string)((ComboBoxItem)cbPredefinidos.SelectedItem).Tag).Substring(4, 2), 16);
            }
            catch { }
            try
            {
                txtB.Cantidad = Convert.ToByte(((string)((ComboBoxItem)cbPredefinidos.SelectedItem).Tag).Substring(6, 2), 16);
            }
            catch { }

            // The hex text is rebuilt from the sliders while the guard is up, so
            // TxtColor_TextChanged does not act on it.
            txtColor.Text = ARGB2String((byte)sldA.Value, (byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value);
            PART_ColorSlider.Value = ConvertRgbToHsv((byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value).H;

            sinEventos = false;

            SetValue(ColorARGBProperty, Color.FromArgb((byte)sldA.Value, (byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value));
            rSeleccionado.Fill = new SolidColorBrush(ColorARGB);
            dbFondo.Opacity = sldA.Value / 255;

            UpdateMarkerPosition(Color.FromRgb((byte)sldR.Value, (byte)sldG.Value, (byte)sldB.Value));
        }
    }
}
