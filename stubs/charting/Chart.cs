// Заглушка (stand-in) System.Windows.Forms.DataVisualization.Charting для сборки вне Windows:
// Mono реализует эти классы исключениями NotImplementedException. Здесь только члены, которые
// вызывают main_Form и его дизайнер; диаграмма хранит то, что в нее положили, и просто рисует:
// столбцы (тип по умолчанию), маркеры с подписями для Point и Polar (X - угол в градусах,
// Y - расстояние от центра), каждую точку своим цветом, в диапазоне осей своей области.
// Легенды, анимация и оформление сверх этого не рисуются.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    #region Enums
    public enum SeriesChartType { Column, Point, Polar }
    public enum ChartDashStyle { NotSet, Dot }
    public enum MarkerStyle { None, Circle }
    public enum ChartValueType { Double }
    public enum DateTimeIntervalType { Number }
    #endregion

    #region Elements
    /// <summary>
    /// Элемент диаграммы: при изменении перерисовывает диаграмму, в которую добавлен.
    /// </summary>
    public abstract class ChartElement
    {
        internal Chart chart;

        public string Name { get; set; }

        protected void Changed()
        {
            if (chart != null) chart.Invalidate();
        }
    }

    /// <summary>
    /// Коллекция элементов диаграммы.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart _chart)
        {
            chart = _chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class Legend : ChartElement
    {
        /// <summary>
        /// Enabled starts false here, while the library's Legend is enabled by default; no legend
        /// is drawn either way in this stub.
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval = double.NaN;

        internal Axis(ChartArea _area)
        {
            area = _area;
        }

        public double Minimum { get { return minimum; } set { minimum = value; area.Update(); } }
        public double Maximum { get { return maximum; } set { maximum = value; area.Update(); } }
        public double Interval { get { return interval; } set { interval = value; area.Update(); } }
        public double Crossing { get; set; } = double.NaN;
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }

        internal void Update()
        {
            Changed();
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string Label { get; set; } = "";
        public Color Color { get; set; } = Color.Empty;
        public Color MarkerColor { get; set; } = Color.Empty;
    }

    /// <summary>
    /// Точки серии; любое изменение перерисовывает диаграмму.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series _series)
        {
            series = _series;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Update();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Update();
        }

        public int AddXY(double x, double y)
        {
            var point = new DataPoint();
            point.XValue = x;
            point.YValues[0] = y;
            Add(point);
            return Count - 1;
        }

        /// <summary>
        /// Заменяет точки серии парами значений из двух массивов.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Items.Clear();
            var y = yValues[0].GetEnumerator();
            foreach (var x in xValue)
            {
                y.MoveNext();
                var point = new DataPoint();
                point.XValue = Convert.ToDouble(x);
                point.YValues[0] = Convert.ToDouble(y.Current);
                Items.Add(point);
            }
            series.Update();
        }
    }

    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// An unset series colour is SteelBlue here, so every series and column without its own
        /// colour looks the same. In the library, an unset Series.Color is Color.Empty and the
        /// chart fills it from its palette, giving each series a different colour.
        /// </summary>
        public Color Color { get; set; } = Color.SteelBlue;
        /// <summary>
        /// CustomProperties is stored but never read by this stub, so settings passed through it
        /// have no effect on drawing. The library parses this string into per-chart-type drawing
        /// attributes.
        /// </summary>
        public string CustomProperties { get; set; } = "";
        public Font Font { get; set; }
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public Color MarkerBorderColor { get; set; } = Color.Empty;
        public int MarkerBorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; } = Color.Empty;
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }

        internal void Update()
        {
            Changed();
        }
    }
    #endregion

    /// <summary>
    /// Элемент управления диаграммы: области располагаются одна под другой.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private const int Margin_px = 24;

        public Chart()
        {
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new ChartElementCollection<Series>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }
        public ChartElementCollection<Legend> Legends { get; }
        public ChartElementCollection<Series> Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;

            var height = ClientSize.Height / ChartAreas.Count;
            for (var i = 0; i < ChartAreas.Count; i++)
            {
                var bounds = new Rectangle(0, i * height, ClientSize.Width, height);
                bounds.Inflate(-Margin_px / 2, -Margin_px / 2);
                if (bounds.Width > 0 && bounds.Height > 0)
                {
                    PaintArea(e.Graphics, ChartAreas[i], bounds);
                }
            }
        }

        private void PaintArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            var area_series = new Collection<Series>();
            foreach (var s in Series)
            {
                if (s.ChartArea == area.Name) area_series.Add(s);
            }

            var is_polar = false;
            foreach (var s in area_series)
            {
                is_polar |= s.ChartType == SeriesChartType.Polar;
            }

            if (is_polar)
            {
                PaintPolarArea(g, area, area_series, bounds);
            }
            else
            {
                PaintXYArea(g, area, area_series, bounds);
            }
        }

        /// <summary>
        /// Диапазон оси: заданные значения, иначе по данным серий.
        /// </summary>
        private static void GetRange(Axis axis, Collection<Series> series, bool is_x, ref double min, ref double max)
        {
            var data_min = double.MaxValue;
            var data_max = double.MinValue;
            foreach (var s in series)
            {
                foreach (var p in s.Points)
                {
                    var v = is_x ? p.XValue : p.YValues[0];
                    data_min = Math.Min(data_min, v);
                    data_max = Math.Max(data_max, v);
                }
            }
            if (data_min > data_max)
            {
                data_min = 0;
                data_max = 1;
            }
            if (is_x)
            {
                // Столбцы не должны ложиться на край области
                data_min -= 1;
                data_max += 1;
            }
            else
            {
                data_min = Math.Min(0, data_min);
            }

            min = double.IsNaN(axis.Minimum) ? data_min : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? data_max : axis.Maximum;
            if (max <= min) max = min + 1;
        }

        private static double GetInterval(Axis axis, double min, double max)
        {
            return (double.IsNaN(axis.Interval) || axis.Interval <= 0) ? (max - min) / 5 : axis.Interval;
        }

        private static Pen GridPen(Grid grid)
        {
            var pen = new Pen(Color.Gray);
            if (grid.LineDashStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
            return pen;
        }

        private static Color PointColor(DataPoint p, Series s)
        {
            if (!p.MarkerColor.IsEmpty) return p.MarkerColor;
            if (!p.Color.IsEmpty) return p.Color;
            return !s.MarkerColor.IsEmpty ? s.MarkerColor : s.Color;
        }

        private void PaintMarker(Graphics g, Series s, DataPoint p, PointF at)
        {
            var size = Math.Max(s.MarkerSize, 3);
            var rect = new RectangleF(at.X - size / 2f, at.Y - size / 2f, size, size);
            using (var brush = new SolidBrush(PointColor(p, s)))
            {
                g.FillEllipse(brush, rect);
            }
            if (!s.MarkerBorderColor.IsEmpty)
            {
                using (var pen = new Pen(s.MarkerBorderColor, s.MarkerBorderWidth))
                {
                    g.DrawEllipse(pen, rect);
                }
            }
            if (!string.IsNullOrEmpty(p.Label))
            {
                var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(p.Label, s.Font ?? Font, Brushes.Black, at, format);
            }
        }

        private void PaintXYArea(Graphics g, ChartArea area, Collection<Series> series, Rectangle bounds)
        {
            double x_min = 0, x_max = 0, y_min = 0, y_max = 0;
            GetRange(area.AxisX, series, true, ref x_min, ref x_max);
            GetRange(area.AxisY, series, false, ref y_min, ref y_max);

            var plot = Rectangle.FromLTRB(bounds.Left + Margin_px, bounds.Top, bounds.Right, bounds.Bottom - Margin_px / 2);
            Func<double, float> to_x = x => (float)(plot.Left + (x - x_min) * plot.Width / (x_max - x_min));
            Func<double, float> to_y = y => (float)(plot.Bottom - (y - y_min) * plot.Height / (y_max - y_min));

            // Сетка и подписи оси Y
            using (var pen = GridPen(area.AxisY.MajorGrid))
            {
                var step = GetInterval(area.AxisY, y_min, y_max);
                for (var y = y_min; y <= y_max + step / 1000; y += step)
                {
                    g.DrawLine(pen, plot.Left, to_y(y), plot.Right, to_y(y));
                    if (area.AxisY.LabelStyle.Enabled)
                    {
                        g.DrawString(y.ToString("0.##"), Font, Brushes.Black, bounds.Left, to_y(y) - Font.Height / 2);
                    }
                }
            }
            // Сетка оси X задается интервалом; у столбцов подписываются сами столбцы
            if (!double.IsNaN(area.AxisX.Interval))
            {
                // The X grid and its numeric labels are drawn only when AxisX.Interval has been
                // set to a number. The library also labels an axis whose interval is left to it,
                // choosing the step automatically.
                using (var pen = GridPen(area.AxisX.MajorGrid))
                {
                    var step = GetInterval(area.AxisX, x_min, x_max);
                    for (var x = x_min; x <= x_max + step / 1000; x += step)
                    {
                        g.DrawLine(pen, to_x(x), plot.Top, to_x(x), plot.Bottom);
                        if (area.AxisX.LabelStyle.Enabled)
                        {
                            g.DrawString(x.ToString("0.##"), Font, Brushes.Black, to_x(x), plot.Bottom);
                        }
                    }
                }
            }
            // Оси, пересекающиеся в точке Crossing, либо рамка области
            var cross_x = double.IsNaN(area.AxisY.Crossing) ? y_min : area.AxisY.Crossing;
            var cross_y = double.IsNaN(area.AxisX.Crossing) ? x_min : area.AxisX.Crossing;
            g.DrawLine(Pens.Black, plot.Left, to_y(cross_x), plot.Right, to_y(cross_x));
            g.DrawLine(Pens.Black, to_x(cross_y), plot.Top, to_x(cross_y), plot.Bottom);
            if (!string.IsNullOrEmpty(area.AxisY.Title))
            {
                g.DrawString(area.AxisY.Title, Font, Brushes.Black, plot.Left + 4, plot.Top);
            }

            var small_font = new Font(Font.FontFamily, 7f);
            foreach (var s in series)
            {
                var width = Math.Max(2f, 0.7f * plot.Width / Math.Max(1, s.Points.Count + 1));
                foreach (var p in s.Points)
                {
                    var at = new PointF(to_x(p.XValue), to_y(p.YValues[0]));
                    if (s.ChartType == SeriesChartType.Column)
                    {
                        // A column whose Y is zero or negative is skipped entirely, so neither its
                        // bar nor its label under the axis appears. The library draws negative
                        // columns downward from the zero line.
                        if (p.YValues[0] <= 0) continue;
                        var zero = to_y(Math.Max(0, y_min));
                        using (var brush = new SolidBrush(p.Color.IsEmpty ? s.Color : p.Color))
                        {
                            g.FillRectangle(brush, at.X - width / 2, at.Y, width, zero - at.Y);
                        }
                        var format = new StringFormat { Alignment = StringAlignment.Center };
                        g.DrawString(p.XValue.ToString(), small_font, Brushes.Black, at.X, plot.Bottom, format);
                    }
                    else if (plot.Contains(Point.Round(at)))
                    {
                        PaintMarker(g, s, p, at);
                    }
                }
            }
            small_font.Dispose();
        }

        private void PaintPolarArea(Graphics g, ChartArea area, Collection<Series> series, Rectangle bounds)
        {
            var radius = Math.Min(bounds.Width, bounds.Height) / 2f;
            var center = new PointF(bounds.Left + bounds.Width / 2f, bounds.Top + bounds.Height / 2f);
            double r_min = 0, r_max = 0;
            GetRange(area.AxisY, series, false, ref r_min, ref r_max);
            double a_min = double.IsNaN(area.AxisX.Minimum) ? 0 : area.AxisX.Minimum;
            double a_max = double.IsNaN(area.AxisX.Maximum) ? 360 : area.AxisX.Maximum;

            // Окружности по оси Y и лучи по оси X
            using (var pen = GridPen(area.AxisY.MajorGrid))
            {
                var step = GetInterval(area.AxisY, r_min, r_max);
                for (var r = r_min + step; r <= r_max + step / 1000; r += step)
                {
                    var pr = (float)((r - r_min) * radius / (r_max - r_min));
                    g.DrawEllipse(pen, center.X - pr, center.Y - pr, 2 * pr, 2 * pr);
                }
            }
            using (var pen = GridPen(area.AxisX.MajorGrid))
            {
                var step = double.IsNaN(area.AxisX.Interval) ? 30 : area.AxisX.Interval;
                for (var a = a_min; a < a_max; a += step)
                {
                    var rad = (a - a_min) * 2 * Math.PI / (a_max - a_min);
                    g.DrawLine(pen, center, new PointF(center.X + (float)(radius * Math.Sin(rad)), center.Y - (float)(radius * Math.Cos(rad))));
                }
            }

            foreach (var s in series)
            {
                foreach (var p in s.Points)
                {
                    var r = p.YValues[0];
                    if (r < r_min || r > r_max) continue;
                    // Угол отсчитывается от верха по часовой стрелке
                    var rad = (p.XValue - a_min) * 2 * Math.PI / (a_max - a_min);
                    var pr = (r - r_min) * radius / (r_max - r_min);
                    PaintMarker(g, s, p, new PointF(center.X + (float)(pr * Math.Sin(rad)), center.Y - (float)(pr * Math.Cos(rad))));
                }
            }
        }
        #endregion
    }
}
