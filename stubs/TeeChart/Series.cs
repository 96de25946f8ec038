// Stand-in for the charting library (no registry serves it): series that take their values from
// a DataTable or DataView through XValues/YValues.DataMember and LabelMember, so a computed result
// can be read back from XValues[i]/YValues[i] (dates as OLE automation dates).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
	public enum HorizontalAxis
	{
		Bottom,
		Top
	}

	public enum VerticalAxis
	{
		Left,
		Right,
		Custom
	}

	public enum MarksStyles
	{
		Value,
		Label,
		XY
	}

	public enum CustomStack
	{
		None,
		Stack
	}

	/// <summary>One column of a series' values, read from the DataMember column of the source.</summary>
	public class ValueList
	{
		private readonly Series _Series;
		private string _DataMember;
		private bool _DateTime;
		internal readonly List<double> Values = new List<double>();

		internal ValueList(Series series)
		{
			_Series = series;
		}

		public string DataMember
		{
			get { return _DataMember; }
			set { _DataMember = value; _Series.Rebind(); }
		}

		public bool DateTime
		{
			get { return _DateTime; }
			set { _DateTime = value; _Series.Repaint(); }
		}

		public int Count
		{
			get { return Values.Count; }
		}

		public double this[int index]
		{
			get { return Values[index]; }
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SeriesMarks
	{
		public bool Visible { get; set; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SeriesPointer
	{
		public bool Visible { get; set; } = true;
		public int HorizSize { get; set; } = 4;
		public int VertSize { get; set; } = 4;
		public ChartPen Pen { get; } = new ChartPen();
	}

	public abstract class Series
	{
		private Chart _Chart;
		private object _DataSource;
		private string _LabelMember;
		private string _Title = string.Empty;
		private Color _Color = Color.Empty;
		private bool _Active = true;
		internal readonly List<string> Labels = new List<string>();

		protected Series(Chart chart)
		{
			XValues = new ValueList(this);
			YValues = new ValueList(this);
			Chart = chart;
		}

		[Browsable(false)]
		public ValueList XValues { get; private set; }
		[Browsable(false)]
		public ValueList YValues { get; private set; }
		/// <summary>
		/// Only Bottom gives the axis its range. A Top series is still placed by the bottom axis,
		/// unlike TeeChart, which draws it against the top axis.
		/// </summary>
		public HorizontalAxis HorizAxis { get; set; }
		public VerticalAxis VertAxis { get; set; }
		[Browsable(false)]
		public ChartAxis CustomVertAxis { get; set; }
		public bool ShowInLegend { get; set; } = true;
		public string ValueFormat { get; set; } = "#,##0.###";
		/// <summary>
		/// Marks are never drawn in this stub, whatever Visible says, unlike TeeChart, which draws
		/// a label by each point.
		/// </summary>
		public SeriesMarks Marks { get; } = new SeriesMarks();
		public ChartPen LinePen { get; } = new ChartPen();

		public string Title
		{
			get { return _Title; }
			set { _Title = value ?? string.Empty; Repaint(); }
		}

		/// <summary>The colour drawn; unset, a colour of the chart's palette by position.</summary>
		public Color Color
		{
			get { return (_Color.IsEmpty && _Chart != null) ? _Chart.PaletteColour(this) : _Color; }
			set { _Color = value; Repaint(); }
		}

		/// <summary>Whether the series is drawn (the legend check box).</summary>
		public bool Active
		{
			get { return _Active; }
			set { _Active = value; Repaint(); }
		}

		[Browsable(false)]
		public Chart Chart
		{
			get { return _Chart; }
			set
			{
				if (_Chart == value)
					return;
				if (_Chart != null)
				{
					_Chart.Series.Detach(this);
					_Chart.Invalidate();
				}
				_Chart = value;
				if (_Chart != null)
				{
					_Chart.Series.Attach(this);
					_Chart.Invalidate();
				}
			}
		}

		/// <summary>A DataTable or DataView; setting it reads the values.</summary>
		[Browsable(false)]
		public object DataSource
		{
			get { return _DataSource; }
			set { _DataSource = value; Rebind(); }
		}

		public string LabelMember
		{
			get { return _LabelMember; }
			set { _LabelMember = value; Rebind(); }
		}

		public int Count
		{
			get { return YValues.Count; }
		}

		internal void Rebind()
		{
			if (_DataSource != null)
				CheckDataSource();
		}

		/// <summary>Reads the values again from the data source. A DataMember naming no column throws ArgumentException.</summary>
		public void CheckDataSource()
		{
			XValues.Values.Clear();
			YValues.Values.Clear();
			Labels.Clear();
			DataView view = _DataSource as DataView;
			if (view == null && _DataSource is DataTable)
				view = ((DataTable)_DataSource).DefaultView;
			if (view != null && !string.IsNullOrEmpty(YValues.DataMember))
			{
				int index = 0;
				foreach (DataRowView row in view)
				{
					object x = string.IsNullOrEmpty(XValues.DataMember) ? (object)index : row[XValues.DataMember];
					object y = row[YValues.DataMember];
					index++;
					if (x == DBNull.Value || y == DBNull.Value)
						continue;
					XValues.Values.Add(x is DateTime ? ((DateTime)x).ToOADate() : Convert.ToDouble(x));
					YValues.Values.Add(Convert.ToDouble(y));
					Labels.Add(string.IsNullOrEmpty(_LabelMember) ? null : Convert.ToString(row[_LabelMember]));
				}
			}
			Repaint();
		}

		public void Repaint()
		{
			if (_Chart != null)
				_Chart.Invalidate();
		}

		public override string ToString()
		{
			return _Title;
		}

		internal abstract void Draw(Graphics g, PointF[] points, float baseY, float barWidth);
	}

	public class Line : Series
	{
		public Line(Chart chart) : base(chart)
		{
		}

		/// <summary>A wider pen drawn under the line (the highlight).</summary>
		public ChartPen OutLine { get; } = new ChartPen(Color.Black, 1, false);

		internal override void Draw(Graphics g, PointF[] points, float baseY, float barWidth)
		{
			if (points.Length < 2)
			{
				SeriesDraw.Markers(g, points, Color, 2, null);
				return;
			}
			if (OutLine.Visible)
				using (Pen pen = OutLine.Create(Color))
				{
					pen.Width = LinePen.Width + 2 * OutLine.Width;
					g.DrawLines(pen, points);
				}
			if (LinePen.Visible && LinePen.Width > 0)
				using (Pen pen = new Pen(Color, LinePen.Width))
					g.DrawLines(pen, points);
		}
	}

	public class FastLine : Line
	{
		public FastLine(Chart chart) : base(chart)
		{
		}
	}

	public class Points : Series
	{
		public Points(Chart chart) : base(chart)
		{
		}

		public SeriesPointer Pointer { get; } = new SeriesPointer();

		internal override void Draw(Graphics g, PointF[] points, float baseY, float barWidth)
		{
			if (Pointer.Visible)
				SeriesDraw.Markers(g, points, Color, Pointer.HorizSize, Pointer.Pen);
		}
	}

	public class Bar : Series
	{
		public Bar(Chart chart) : base(chart)
		{
		}

		public ChartPen Pen { get; } = new ChartPen(Color.Black, 1, true);

		internal override void Draw(Graphics g, PointF[] points, float baseY, float barWidth)
		{
			using (Brush brush = new SolidBrush(Color))
			using (Pen pen = Pen.Create(Color.Black))
				foreach (PointF p in points)
				{
					RectangleF r = RectangleF.FromLTRB(p.X - barWidth / 2, Math.Min(p.Y, baseY), p.X + barWidth / 2, Math.Max(p.Y, baseY));
					g.FillRectangle(brush, r);
					if (Pen.Visible)
						g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
				}
		}
	}

	public class Area : Series
	{
		public Area(Chart chart) : base(chart)
		{
		}

		/// <summary>
		/// AreaLines is never drawn in this stub, unlike TeeChart, which draws these lines through
		/// the area when they are visible.
		/// </summary>
		public ChartPen AreaLines { get; } = new ChartPen();
		public CustomStack Stacked { get; set; }

		internal override void Draw(Graphics g, PointF[] points, float baseY, float barWidth)
		{
			if (points.Length < 2)
				return;
			PointF[] polygon = new PointF[points.Length + 2];
			points.CopyTo(polygon, 0);
			polygon[points.Length] = new PointF(points[points.Length - 1].X, baseY);
			polygon[points.Length + 1] = new PointF(points[0].X, baseY);
			using (Brush brush = new SolidBrush(Color))
				g.FillPolygon(brush, polygon);
			if (LinePen.Visible)
				using (Pen pen = LinePen.Create(Color))
					g.DrawLines(pen, points);
		}
	}

	internal static class SeriesDraw
	{
		internal static void Markers(Graphics g, PointF[] points, Color colour, int size, ChartPen border)
		{
			using (Brush brush = new SolidBrush(colour))
				foreach (PointF p in points)
				{
					g.FillRectangle(brush, p.X - size, p.Y - size, 2 * size, 2 * size);
					if (border != null && border.Visible && border.Width > 0)
						using (Pen pen = border.Create(colour))
							g.DrawRectangle(pen, p.X - size, p.Y - size, 2 * size, 2 * size);
				}
		}
	}

	/// <summary>
	/// A list of series drawn on one chart. The chart's own list (Chart.Series) holds every series
	/// on it; another list made on the chart adds its series to the chart, and Clear takes them off.
	/// </summary>
	public class SeriesCollection : IEnumerable
	{
		private readonly List<Series> _List = new List<Series>();
		private readonly Chart _Chart;
		private readonly bool _Owner;

		public SeriesCollection(Chart chart) : this(chart, false)
		{
		}

		internal SeriesCollection(Chart chart, bool owner)
		{
			_Chart = chart;
			_Owner = owner;
		}

		public int Count
		{
			get { return _List.Count; }
		}

		public Series this[int index]
		{
			get { return _List[index]; }
		}

		public Series Add(Series series)
		{
			if (_Owner)
				series.Chart = _Chart;
			else
			{
				if (!_List.Contains(series))
					_List.Add(series);
				series.Chart = _Chart;
			}
			return series;
		}

		public void Remove(Series series)
		{
			if (_Owner)
				series.Chart = null;
			else
				_List.Remove(series);
		}

		public void Clear()
		{
			foreach (Series series in _List.ToArray())
				if (_Owner || series.Chart == _Chart)
					series.Chart = null;
			_List.Clear();
		}

		public int IndexOf(Series series)
		{
			return _List.IndexOf(series);
		}

		public Series WithTitle(string title)
		{
			foreach (Series series in _List)
				if (series.Title == title)
					return series;
			return null;
		}

		internal void Attach(Series series)
		{
			if (!_List.Contains(series))
				_List.Add(series);
		}

		internal void Detach(Series series)
		{
			_List.Remove(series);
		}

		public IEnumerator GetEnumerator()
		{
			return _List.GetEnumerator();
		}
	}
}
