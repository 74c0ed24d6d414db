// Stand-in for the chart control for Mono: the chart elements, collections and enums the tool uses.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Each enum has only a few of the real members, so their numeric values differ from the
    /// library's.
    /// </summary>
    public enum ChartDashStyle { NotSet, Solid }
    public enum ChartColorPalette { None }
    public enum GradientStyle { None, LeftRight }
    public enum SeriesChartType { Column, Pie }
    public enum LegendSeparatorStyle { None, ThickLine }

    public class ChartNamedElement
    {
        public string Name { get; set; }
        internal Chart Chart;
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;
        internal ChartNamedElementCollection(Chart chart) { this.chart = chart; }

        public T this[string name]
        {
            get
            {
                T e = this.FirstOrDefault(x => x.Name == name);
                if (e == null) throw new ArgumentException("Chart element '" + name + "' not found.");
                return e;
            }
        }

        protected override void InsertItem(int index, T item) { item.Chart = chart; base.InsertItem(index, item); chart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
    }

    /// <summary>
    /// Nothing reads these settings, so margins and 3D have no effect here, unlike the real Chart.
    /// </summary>
    public class Axis { public bool IsMarginVisible { get; set; } }
    public class ChartArea3DStyle { public bool Enable3D { get; set; } }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { }
        public Legend(string name) { Name = name; }
        public StringAlignment Alignment { get; set; }
        public LegendSeparatorStyle HeaderSeparator { get; set; }
        public Color BackColor { get; set; }
    }

    public class Title : ChartNamedElement
    {
        private string text = "";
        public Font Font { get; set; }
        public string Text { get { return text; } set { text = value; Chart?.Invalidate(); } }
    }

    public class DataPoint
    {
        /// <summary>
        /// Each point holds a single internal Y value, where the real DataPoint has an X value and
        /// a YValues array.
        /// </summary>
        internal double YValue;
        public string LegendText { get; set; }
        public string Label { get; set; }
        public Color Color { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public int AddY(double yValue) { Add(new DataPoint { YValue = yValue }); return Count - 1; }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Chart?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); series.Chart?.Invalidate(); }
    }

    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }

        public DataPointCollection Points { get; }
        public string this[string name] { get { custom.TryGetValue(name, out string v); return v; } set { custom[name] = value; } }
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string ToolTip { get; set; }
        public Color BorderColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color LabelBackColor { get; set; }
        public Font Font { get; set; }
    }
}
