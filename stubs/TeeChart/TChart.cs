// Stand-in for the charting library (no registry serves it): TChart, a plain chart control. It
// draws its series (lines, points, bars, areas) with GDI+ under its titles, with a legend whose
// check boxes switch series on and off, and shows the X/Y tip of a MarksTip tool.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
	public enum LegendAlignments
	{
		Left,
		Right,
		Top,
		Bottom
	}

	public enum LegendStyles
	{
		Auto,
		Series,
		Values
	}

	public delegate void AfterDrawEventHandler(object sender, Graphics g);

	/// <summary>A header, sub header, footer or sub footer.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartTitle
	{
		private string[] _Lines = new string[0];

		public string[] Lines
		{
			get { return _Lines; }
			set { _Lines = value ?? new string[0]; }
		}

		public string Text
		{
			get { return string.Join(Environment.NewLine, _Lines); }
			set { _Lines = (value ?? string.Empty).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None); }
		}

		/// <summary>The text colour.</summary>
		public Color Color
		{
			get { return Font.Color; }
			set { Font.Color = value; }
		}

		public bool Visible { get; set; } = true;
		/// <summary>
		/// AdjustFrame, Gradient and Pen are kept but never read by this stub, which only fills the
		/// title's background with Brush.Color; TeeChart draws the title's gradient and frame when
		/// they are visible.
		/// </summary>
		public bool AdjustFrame { get; set; } = true;
		public ChartFont Font { get; } = new ChartFont();
		public ChartBrush Brush { get; } = new ChartBrush();
		public Gradient Gradient { get; } = new Gradient();
		public ChartPen Pen { get; } = new ChartPen();
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Legend
	{
		public bool Visible { get; set; } = true;
		public LegendAlignments Alignment { get; set; } = LegendAlignments.Right;
		public bool CheckBoxes { get; set; }
		public bool FontSeriesColor { get; set; }
		/// <summary>
		/// Kept but never read here: the legend always shows one item per series, whereas TeeChart
		/// lists the points' values when the style is Values.
		/// </summary>
		public LegendStyles LegendStyle { get; set; } = LegendStyles.Auto;
		/// <summary>
		/// Only this font's colour is read here, and only when FontSeriesColor is false; the legend
		/// text is drawn in the control's Font, unlike TeeChart, which draws it with this font.
		/// </summary>
		public ChartFont Font { get; } = new ChartFont();
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartPanel
	{
		/// <summary>
		/// The bevel is never drawn in this stub, which only fills the panel colour; TeeChart draws
		/// the panel's bevel around the chart.
		/// </summary>
		public Bevel Bevel { get; } = new Bevel();
		public ChartBrush Brush { get; } = new ChartBrush();

		public Color Color
		{
			get { return Brush.Color; }
			set { Brush.Color = value; }
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Aspect
	{
		/// <summary>
		/// This stub defaults to false and never reads the flag, so the chart is always drawn flat;
		/// TeeChart draws the chart in 3D when it is true.
		/// </summary>
		public bool View3D { get; set; }
	}

	/// <summary>What a chart holds and how it is drawn; TChart shows one.</summary>
	public class Chart
	{
		private static readonly Color[] Palette = { Color.Red, Color.Green, Color.Yellow, Color.Blue, Color.White, Color.Gray, Color.Fuchsia, Color.Teal, Color.Navy, Color.Maroon, Color.Lime, Color.Olive, Color.Purple, Color.Silver, Color.Aqua, Color.Black };
		private readonly TChart _Parent;
		private bool _AutoRepaint = true;
		// What the last drawing put where: legend items for the check boxes, points for the tips.
		internal readonly List<KeyValuePair<RectangleF, Series>> LegendItems = new List<KeyValuePair<RectangleF, Series>>();
		internal readonly Dictionary<Series, PointF[]> DrawnPoints = new Dictionary<Series, PointF[]>();

		internal Chart(TChart parent)
		{
			_Parent = parent;
			Series = new SeriesCollection(this, true);
		}

		[Browsable(false)]
		public SeriesCollection Series { get; private set; }
		public Axes Axes { get; } = new Axes();
		[Browsable(false)]
		public ToolsCollection Tools { get; } = new ToolsCollection();
		public ChartTitle Header { get; } = new ChartTitle();
		public ChartTitle SubHeader { get; } = new ChartTitle();
		public ChartTitle Footer { get; } = new ChartTitle();
		public ChartTitle SubFooter { get; } = new ChartTitle();
		public Legend Legend { get; } = new Legend();
		public ChartPanel Panel { get; } = new ChartPanel();
		public Aspect Aspect { get; } = new Aspect();

		/// <summary>False: changes to the series do not redraw the chart until it is true again.</summary>
		public bool AutoRepaint
		{
			get { return _AutoRepaint; }
			set { _AutoRepaint = value; Invalidate(); }
		}

		internal void Invalidate()
		{
			if (_AutoRepaint && _Parent != null && _Parent.IsHandleCreated)
				_Parent.Invalidate();
		}

		internal Color PaletteColour(Series series)
		{
			int index = Series.IndexOf(series);
			return Palette[(index < 0 ? 0 : index) % Palette.Length];
		}

		internal ChartAxis VerticalAxisOf(Series series)
		{
			if (series.VertAxis == VerticalAxis.Right)
				return Axes.Right;
			if (series.VertAxis == VerticalAxis.Custom && series.CustomVertAxis != null)
				return series.CustomVertAxis;
			return Axes.Left;
		}

		/// <summary>Draws the whole chart into bounds.</summary>
		internal void Draw(Graphics g, Rectangle bounds, Font font)
		{
			LegendItems.Clear();
			DrawnPoints.Clear();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (!Panel.Color.IsEmpty && Panel.Color.A > 0)
				using (Brush back = new SolidBrush(Panel.Color))
					g.FillRectangle(back, bounds);
			RectangleF area = bounds;
			area.Inflate(-6, -4);
			DrawTitle(g, Header, ref area, true);
			DrawTitle(g, SubHeader, ref area, true);
			DrawTitle(g, SubFooter, ref area, false);
			DrawTitle(g, Footer, ref area, false);
			DrawLegend(g, ref area, font);

			List<Series> active = new List<Series>();
			foreach (Series s in Series)
				if (s.Active)
					active.Add(s);
			List<ChartAxis> vertical = new List<ChartAxis> { Axes.Left, Axes.Right };
			vertical.AddRange(Axes.Custom.List);
			foreach (ChartAxis axis in vertical)
				axis.Used = false;
			Axes.Bottom.Used = false;
			Dictionary<Series, double[]> yValues = StackedValues(active);
			SetRange(Axes.Bottom, active, null, true);
			foreach (ChartAxis axis in vertical)
				SetRange(axis, active, yValues, false);

			// Room for the labels and titles of the axes in use.
			float labelHeight = font.GetHeight(g) + 4;
			float bottomRoom = Axes.Bottom.Labels.Angle != 0 ? 90 : labelHeight + 4;
			if (Axes.Bottom.Title.Text.Length > 0)
				bottomRoom += labelHeight;
			float leftRoom = Axes.Left.Used && Axes.Left.Visible ? 80 : 10;
			float rightRoom = 10;
			foreach (ChartAxis axis in vertical)
				if (axis != Axes.Left && axis.Used && axis.Visible)
					rightRoom += 75;
			RectangleF plot = RectangleF.FromLTRB(area.Left + leftRoom, area.Top + 6, area.Right - rightRoom, area.Bottom - bottomRoom);
			if (plot.Width < 10 || plot.Height < 10)
				return;
			Axes.Bottom.StartPos = plot.Left;
			Axes.Bottom.EndPos = plot.Right;
			foreach (ChartAxis axis in vertical)
			{
				axis.StartPos = plot.Bottom;
				axis.EndPos = plot.Top;
			}
			using (Brush text = new SolidBrush(Color.Black))
			{
				g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
				DrawBottomAxis(g, plot, active, font, text);
				float offset = plot.Right;
				foreach (ChartAxis axis in vertical)
				{
					if (!axis.Used || !axis.Visible)
						continue;
					bool left = axis == Axes.Left;
					DrawVerticalAxis(g, axis, left ? plot.Left : offset, left, font, text);
					if (!left)
						offset += 75;
				}
			}

			GraphicsState state = g.Save();
			g.SetClip(plot);
			int bars = 0;
			foreach (Series s in active)
				if (s is Bar)
					bars = Math.Max(bars, s.Count);
			float barWidth = bars > 0 ? plot.Width * 0.7f / bars : 0;
			foreach (Series s in active)
			{
				ChartAxis axis = VerticalAxisOf(s);
				double[] ys = yValues[s];
				PointF[] points = new PointF[s.Count];
				for (int i = 0; i < points.Length; i++)
					points[i] = new PointF(Axes.Bottom.CalcPosValue(s.XValues[i]), axis.CalcPosValue(ys[i]));
				DrawnPoints[s] = points;
				float baseY = axis.CalcPosValue(Math.Max(axis.Low, Math.Min(axis.High, 0)));
				s.Draw(g, points, baseY, barWidth);
			}
			g.Restore(state);
			if (AfterDraw != null)
				AfterDraw(this, g);
		}

		/// <summary>Raised after each drawing, with the axes' positions set (ChartAxis.CalcPosValue).</summary>
		public event AfterDrawEventHandler AfterDraw;

		private static Dictionary<Series, double[]> StackedValues(List<Series> active)
		{
			Dictionary<Series, double[]> result = new Dictionary<Series, double[]>();
			double[] stack = null;
			foreach (Series s in active)
			{
				double[] ys = new double[s.Count];
				bool stacked = s is Area && ((Area)s).Stacked == CustomStack.Stack;
				for (int i = 0; i < ys.Length; i++)
					ys[i] = s.YValues[i] + (stacked && stack != null && i < stack.Length ? stack[i] : 0);
				if (stacked)
					stack = ys;
				result[s] = ys;
			}
			return result;
		}

		private void SetRange(ChartAxis axis, List<Series> active, Dictionary<Series, double[]> yValues, bool horizontal)
		{
			double low = double.MaxValue, high = double.MinValue;
			axis.IsDateTime = false;
			foreach (Series s in active)
			{
				if (horizontal ? s.HorizAxis != HorizontalAxis.Bottom : VerticalAxisOf(s) != axis)
					continue;
				axis.Used = true;
				if (horizontal && s.XValues.DateTime)
					axis.IsDateTime = true;
				for (int i = 0; i < s.Count; i++)
				{
					double v = horizontal ? s.XValues[i] : yValues[s][i];
					low = Math.Min(low, v);
					high = Math.Max(high, v);
				}
				if (s is Bar && !horizontal)
				{
					low = Math.Min(low, 0);
					high = Math.Max(high, 0);
				}
				if (s is Bar && horizontal && s.Count > 0)
				{
					double half = s.Count > 1 ? (s.XValues[s.Count - 1] - s.XValues[0]) / (s.Count - 1) / 2 : 0.5;
					low -= Math.Abs(half);
					high += Math.Abs(half);
				}
			}
			if (!axis.Automatic)
			{
				low = axis.Minimum;
				high = axis.Maximum;
			}
			else if (low > high)
			{
				low = 0;
				high = 1;
			}
			else if (low == high)
			{
				low -= 1;
				high += 1;
			}
			axis.Low = low;
			axis.High = high;
		}

		private static double Step(double range, double increment, int most)
		{
			if (increment > 0 && range / increment <= most)
				return increment;
			double step = Math.Pow(10, Math.Floor(Math.Log10(range / most)));
			foreach (double factor in new double[] { 1, 2, 5, 10 })
				if (range / (step * factor) <= most)
					return step * factor;
			return step * 10;
		}

		private void DrawBottomAxis(Graphics g, RectangleF plot, List<Series> active, Font font, Brush text)
		{
			ChartAxis axis = Axes.Bottom;
			if (!axis.Used || !axis.Visible)
				return;
			List<KeyValuePair<double, string>> labels = new List<KeyValuePair<double, string>>();
			Series labelled = null;
			if (axis.Labels.Style == AxisLabelStyle.Text)
				foreach (Series s in active)
					if (s.Labels.Count > 0 && s.Labels[0] != null)
					{
						labelled = s;
						break;
					}
			if (labelled != null)
				for (int i = 0; i < labelled.Count; i++)
					labels.Add(new KeyValuePair<double, string>(labelled.XValues[i], labelled.Labels[i]));
			else
			{
				double step = Step(axis.High - axis.Low, axis.Increment, Math.Max(2, (int)(plot.Width / (axis.Labels.Angle != 0 ? 20 : 90))));
				for (double v = Math.Ceiling(axis.Low / step) * step; v <= axis.High + step * 1e-9; v += step)
					labels.Add(new KeyValuePair<double, string>(v, axis.Format(v)));
			}
			foreach (KeyValuePair<double, string> label in labels)
			{
				float x = axis.CalcPosValue(label.Key);
				if (x < plot.Left - 1 || x > plot.Right + 1)
					continue;
				g.DrawLine(Pens.Gray, x, plot.Bottom, x, plot.Bottom + 4);
				SizeF size = g.MeasureString(label.Value, font);
				if (axis.Labels.Angle != 0)
				{
					GraphicsState state = g.Save();
					g.TranslateTransform(x + size.Height / 2, plot.Bottom + 6);
					g.RotateTransform(axis.Labels.Angle);
					g.DrawString(label.Value, font, text, 0, 0);
					g.Restore(state);
				}
				else
					g.DrawString(label.Value, font, text, x - size.Width / 2, plot.Bottom + 6);
			}
			if (axis.Title.Visible && axis.Title.Text.Length > 0)
			{
				SizeF size = g.MeasureString(axis.Title.Text, font);
				float y = plot.Bottom + (axis.Labels.Angle != 0 ? 90 : font.GetHeight(g) + 8);
				g.DrawString(axis.Title.Text, font, text, plot.Left + (plot.Width - size.Width) / 2, y);
			}
		}

		private void DrawVerticalAxis(Graphics g, ChartAxis axis, float x, bool left, Font font, Brush text)
		{
			g.DrawLine(Pens.Gray, x, axis.EndPos, x, axis.StartPos);
			double step = Step(axis.High - axis.Low, axis.Increment, Math.Max(2, (int)((axis.StartPos - axis.EndPos) / 30)));
			for (double v = Math.Ceiling(axis.Low / step) * step; v <= axis.High + step * 1e-9; v += step)
			{
				float y = axis.CalcPosValue(v);
				string label = axis.Format(v);
				SizeF size = g.MeasureString(label, font);
				g.DrawLine(Pens.Gray, left ? x - 4 : x, y, left ? x : x + 4, y);
				g.DrawString(label, font, text, left ? x - 6 - size.Width : x + 6, y - size.Height / 2);
			}
			if (axis.Title.Visible && axis.Title.Text.Length > 0)
			{
				SizeF size = g.MeasureString(axis.Title.Text, font);
				GraphicsState state = g.Save();
				g.TranslateTransform(left ? x - 78 : x + 72, (axis.StartPos + axis.EndPos + (left ? size.Width : -size.Width)) / 2);
				g.RotateTransform(left ? -90 : 90);
				g.DrawString(axis.Title.Text, font, text, 0, 0);
				g.Restore(state);
			}
		}

		private static void DrawTitle(Graphics g, ChartTitle title, ref RectangleF area, bool top)
		{
			if (!title.Visible || title.Text.Length == 0)
				return;
			using (Font font = title.Font.Create())
			using (Brush brush = new SolidBrush(title.Font.Color))
			{
				SizeF size = g.MeasureString(title.Text, font, (int)area.Width);
				float y = top ? area.Top : area.Bottom - size.Height;
				if (!title.Brush.Color.IsEmpty && title.Brush.Visible)
					using (Brush back = new SolidBrush(title.Brush.Color))
						g.FillRectangle(back, area.Left, y, area.Width, size.Height);
				using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
					g.DrawString(title.Text, font, brush, new RectangleF(area.Left, y, area.Width, size.Height), centre);
				if (top)
					area = RectangleF.FromLTRB(area.Left, area.Top + size.Height + 2, area.Right, area.Bottom);
				else
					area = RectangleF.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - size.Height - 2);
			}
		}

		private void DrawLegend(Graphics g, ref RectangleF area, Font font)
		{
			List<Series> shown = new List<Series>();
			foreach (Series s in Series)
				if (s.ShowInLegend)
					shown.Add(s);
			if (!Legend.Visible || shown.Count == 0)
				return;
			float height = font.GetHeight(g) + 4;
			float box = Legend.CheckBoxes ? height : 0;
			bool across = Legend.Alignment == LegendAlignments.Top || Legend.Alignment == LegendAlignments.Bottom;
			// Lay the items out in rows (top/bottom) or one column (left/right).
			List<RectangleF> places = new List<RectangleF>();
			float widest = 0, x = 0, y = 0;
			foreach (Series s in shown)
			{
				float width = box + height + g.MeasureString(s.Title, font).Width + 8;
				widest = Math.Max(widest, width);
				if (across && x > 0 && x + width > area.Width)
				{
					x = 0;
					y += height;
				}
				places.Add(new RectangleF(x, y, width, height));
				if (across)
					x += width;
				else
					y += height;
			}
			float totalHeight = y + (across ? height : 0);
			PointF origin;
			if (Legend.Alignment == LegendAlignments.Top)
			{
				origin = new PointF(area.Left, area.Top);
				area = RectangleF.FromLTRB(area.Left, area.Top + totalHeight + 4, area.Right, area.Bottom);
			}
			else if (Legend.Alignment == LegendAlignments.Bottom)
			{
				origin = new PointF(area.Left, area.Bottom - totalHeight);
				area = RectangleF.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - totalHeight - 4);
			}
			else if (Legend.Alignment == LegendAlignments.Left)
			{
				origin = new PointF(area.Left, area.Top);
				area = RectangleF.FromLTRB(area.Left + widest + 4, area.Top, area.Right, area.Bottom);
			}
			else
			{
				origin = new PointF(area.Right - widest, area.Top);
				area = RectangleF.FromLTRB(area.Left, area.Top, area.Right - widest - 4, area.Bottom);
			}
			for (int i = 0; i < shown.Count; i++)
			{
				Series s = shown[i];
				RectangleF place = places[i];
				place.Offset(origin);
				LegendItems.Add(new KeyValuePair<RectangleF, Series>(place, s));
				float left = place.Left;
				if (Legend.CheckBoxes)
				{
					g.DrawRectangle(Pens.Black, left + 2, place.Top + 3, box - 6, box - 6);
					if (s.Active)
					{
						g.DrawLine(Pens.Black, left + 4, place.Top + box / 2, left + box / 2 - 1, place.Bottom - 5);
						g.DrawLine(Pens.Black, left + box / 2 - 1, place.Bottom - 5, left + box - 5, place.Top + 5);
					}
					left += box;
				}
				using (Brush swatch = new SolidBrush(s.Color))
					g.FillRectangle(swatch, left + 2, place.Top + 4, height - 8, height - 8);
				using (Brush text = new SolidBrush(Legend.FontSeriesColor ? s.Color : Legend.Font.Color))
					g.DrawString(s.Title, font, text, left + height, place.Top + 2);
			}
		}

		/// <summary>The tip text of the point under location, from the chart's MarksTip tools; null if none.</summary>
		internal string TipAt(Point location)
		{
			foreach (Tool tool in Tools)
			{
				MarksTip tip = tool as MarksTip;
				PointF[] points;
				if (tip == null || !tip.Active || tip.Series == null || !DrawnPoints.TryGetValue(tip.Series, out points))
					continue;
				for (int i = 0; i < points.Length; i++)
				{
					if (Math.Abs(points[i].X - location.X) > 6 || Math.Abs(points[i].Y - location.Y) > 6)
						continue;
					Series s = tip.Series;
					string y = s.YValues[i].ToString(s.ValueFormat);
					string label = s.Labels.Count > i && s.Labels[i] != null ? s.Labels[i] : y;
					string x = s.XValues.DateTime ? DateTime.FromOADate(s.XValues[i]).ToString("g") : s.XValues[i].ToString("#,##0.###");
					if (tip.Style == MarksStyles.XY)
						return x + " " + y;
					return tip.Style == MarksStyles.Label ? label : y;
				}
			}
			return null;
		}
	}

	/// <summary>The chart control: shows its Chart and forwards the Chart's members.</summary>
	public class TChart : Control
	{
		private readonly ToolTip _Tip = new ToolTip();
		private string _TipText;

		public TChart()
		{
			Chart = new Chart(this);
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		[Browsable(false)]
		public Chart Chart { get; private set; }
		[Browsable(false)]
		public SeriesCollection Series { get { return Chart.Series; } }
		public Axes Axes { get { return Chart.Axes; } }
		public Aspect Aspect { get { return Chart.Aspect; } }
		public ChartTitle Header { get { return Chart.Header; } }
		public ChartTitle SubHeader { get { return Chart.SubHeader; } }
		public ChartTitle Footer { get { return Chart.Footer; } }
		public ChartTitle SubFooter { get { return Chart.SubFooter; } }
		public Legend Legend { get { return Chart.Legend; } }
		public ChartPanel Panel { get { return Chart.Panel; } }

		/// <summary>Shows a plain dialog with the chart's settings.</summary>
		public void ShowEditor()
		{
			// This stub shows a property grid of the Chart; TeeChart opens its own chart editor
			// dialog instead.
			using (Form form = new Form())
			using (PropertyGrid grid = new PropertyGrid())
			{
				form.Text = "Chart settings";
				form.Size = new Size(420, 520);
				form.StartPosition = FormStartPosition.CenterParent;
				grid.Dock = DockStyle.Fill;
				grid.SelectedObject = Chart;
				form.Controls.Add(grid);
				form.ShowDialog(this);
			}
			Invalidate();
		}

		/// <summary>The chart drawn into a bitmap of the control's size.</summary>
		public Bitmap Bitmap()
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				Chart.Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height), Font);
			}
			return bitmap;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Chart.Draw(e.Graphics, ClientRectangle, Font);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!Chart.Legend.CheckBoxes)
				return;
			foreach (KeyValuePair<RectangleF, Series> item in Chart.LegendItems)
				if (item.Key.Contains(e.Location))
				{
					item.Value.Active = !item.Value.Active;
					Invalidate();
					return;
				}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			string text = Chart.TipAt(e.Location);
			if (text == _TipText)
				return;
			_TipText = text;
			if (text == null)
				_Tip.Hide(this);
			else
				_Tip.Show(text, this, e.X + 12, e.Y + 12);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_Tip.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace Steema.TeeChart.Themes
{
	/// <summary>Placeholder of the namespace the display plugin imports; no theme is applied.</summary>
	public abstract class Theme
	{
	}
}
