// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting),
// written for Aire. It holds the titles, areas, series, points and legends the chart report sets
// and saves an image of the chart's size in the format asked; it draws nothing, so the image is
// blank.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, BrightPastel }

    /// <summary>
    /// Only Png and Bmp are defined here; the library's ChartImageFormat also has Jpeg, Gif, Tiff,
    /// Emf and other formats.
    /// </summary>
    public enum ChartImageFormat { Png, Bmp }

    public enum ChartDashStyle { Solid, Dot }

    public enum AxisEnabled { Auto, True, False }

    public enum Docking { Right, Bottom }

    public enum SeriesChartType { Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Pie }

    public enum LabelCalloutStyle { Underlined }

    public enum LineAnchorCapStyle { Arrow, Round }

    /// <summary>
    /// The flag values match the library's, but Top (1), Bottom (2) and Center (256) are missing
    /// here.
    /// </summary>
    [Flags]
    public enum LabelAlignmentStyles
    {
        Right = 4,
        Left = 8,
        TopLeft = 16,
        TopRight = 32,
        BottomLeft = 64,
        BottomRight = 128
    }

    public class Chart : Control
    {
        public Collection<Title> Titles { get; } = new();
        public Collection<ChartArea> ChartAreas { get; } = new();
        public Collection<Series> Series { get; } = new();
        public Collection<Legend> Legends { get; } = new();
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;
        public Color[] PaletteCustomColors { get; set; } = Array.Empty<Color>();

        protected override Size DefaultSize => new Size(300, 300);

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using FileStream fs = new FileStream(imageFileName, FileMode.Create, FileAccess.Write);
            SaveImage(fs, format);
        }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.White);
            bmp.Save(imageStream, format == ChartImageFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
        }
    }

    public class Title
    {
        public Title(string text) { Text = text; }
        public string Text { get; set; }
        public Font? Font { get; set; }
    }

    public class Legend
    {
        public Docking Docking { get; set; } = Docking.Right;
    }

    public class ChartArea
    {
        public Axis AxisX { get; } = new();
        public Axis AxisY { get; } = new();
        public ChartArea3DStyle Area3DStyle { get; } = new();
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; }
        public int Rotation { get; set; }
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new();
        public LabelStyle LabelStyle { get; } = new();
        public bool IsLabelAutoFit { get; set; } = true;
        public double Interval { get; set; }
        public float MaximumAutoSize { get; set; } = 75;
        public string Title { get; set; } = "";
        public Font? TitleFont { get; set; }
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public bool IsMarginVisible { get; set; } = true;
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class LabelStyle
    {
        public Font? Font { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class Series
    {
        public string LegendText { get; set; } = "";
        public Collection<DataPoint> Points { get; } = new();
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Font? Font { get; set; }
        public string CustomProperties { get; set; } = "";
        public SmartLabelStyle SmartLabelStyle { get; } = new();
    }

    public class SmartLabelStyle
    {
        public LabelCalloutStyle CalloutStyle { get; set; } = LabelCalloutStyle.Underlined;
        public LineAnchorCapStyle CalloutLineAnchorCapStyle { get; set; } = LineAnchorCapStyle.Arrow;
        public double MinMovingDistance { get; set; }
        public double MaxMovingDistance { get; set; } = 30;
        public LabelAlignmentStyles MovingDirection { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string Label { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string AxisLabel { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public string LabelFormat { get; set; } = "";
    }
}
