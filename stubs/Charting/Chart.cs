// Stand-in for the chart control for Mono: draws the titles and a pie of the first series with points,
// with a legend of the points' legend texts and values.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public ChartColorPalette Palette { get; set; }
        public GradientStyle BackGradientStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Replaces the #VAL and #PERCENT keywords (with an optional {format}) by the point's value.
        private static string Keywords(string text, DataPoint p, double sum)
        {
            // Only #VAL and #PERCENT are known, and a {format} is applied only to #PERCENT; the
            // real Chart knows more keywords and formats #VAL too.
            return Regex.Replace(text ?? "", @"#(VAL|PERCENT)(\{(\w+)\})?", m => m.Groups[1].Value == "VAL"
                ? p.YValue.ToString()
                : (sum > 0 ? p.YValue / sum : 0).ToString(m.Groups[3].Success ? m.Groups[3].Value : "P0"));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float top = 4;
            foreach (Title t in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
            {
                Font f = t.Font ?? Font;
                SizeF sz = g.MeasureString(t.Text, f);
                g.DrawString(t.Text, f, Brushes.Black, (Width - sz.Width) / 2, top);
                top += sz.Height + 2;
            }

            // Only the first series with points is painted, always as a pie whatever its
            // ChartType. ChartAreas and Palette are ignored, unlike the real Chart.
            Series s = Series.FirstOrDefault(x => x.Points.Count > 0);
            if (s != null)
            {
                double sum = s.Points.Sum(p => Math.Max(p.YValue, 0));
                Font f = s.Font ?? Font;
                string[] legend = s.Points.Select(p => Keywords(p.LegendText, p, sum)).ToArray();
                float lw = legend.Max(l => g.MeasureString(l, f).Width) + 24, lh = f.Height + 4;
                float d = Math.Min(Width - lw - 16, Height - top - 8);
                if (d > 10)
                {
                    RectangleF r = new RectangleF((Width - lw - d) / 2, top + (Height - top - d) / 2, d, d);
                    float a = -90;
                    foreach (DataPoint p in s.Points)
                    {
                        if (p.YValue <= 0 || sum <= 0) continue;
                        float sweep = (float)(p.YValue / sum * 360);
                        using (Brush b = new SolidBrush(p.Color)) g.FillPie(b, r.X, r.Y, r.Width, r.Height, a, sweep);
                        if (s.BorderColor.A > 0) using (Pen pen = new Pen(s.BorderColor)) g.DrawPie(pen, r.X, r.Y, r.Width, r.Height, a, sweep);
                        string label = Keywords(p.Label, p, sum);
                        double mid = (a + sweep / 2) * Math.PI / 180;
                        SizeF ls = g.MeasureString(label, f);
                        g.DrawString(label, f, Brushes.Black, r.X + d / 2 + (float)Math.Cos(mid) * d / 3 - ls.Width / 2,
                            r.Y + d / 2 + (float)Math.Sin(mid) * d / 3 - ls.Height / 2);
                        a += sweep;
                    }
                    if (sum <= 0) g.DrawEllipse(Pens.Gray, r);
                }
                // This legend is drawn whether or not Legends holds an entry.
                float x = Width - lw - 4, y = top + (Height - top - lh * legend.Length) / 2;
                for (int i = 0; i < legend.Length; i++, y += lh)
                {
                    using (Brush b = new SolidBrush(s.Points[i].Color)) g.FillRectangle(b, x, y + 2, 14, lh - 6);
                    g.DrawString(legend[i], f, Brushes.Black, x + 20, y);
                }
            }

            if (BorderlineDashStyle == ChartDashStyle.Solid)
                using (Pen pen = new Pen(BorderlineColor)) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
