// Stand-in for the charting library (no registry serves it): the chart's axes. Each axis takes
// its range from the series drawn on it (or Minimum/Maximum when not Automatic) and maps values
// to pixels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Steema.TeeChart.Axis;

namespace Steema.TeeChart
{
	public enum AxisLabelStyle
	{
		Auto,
		None,
		Value,
		Text
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartAxis
	{
		internal double Low;
		internal double High;
		internal float StartPos;
		internal float EndPos;
		internal bool Used;
		internal bool IsDateTime;

		public ChartAxis(bool horizontal)
		{
			Horizontal = horizontal;
		}

		public bool Horizontal { get; private set; }
		public AxisTitle Title { get; } = new AxisTitle();
		public AxisLabels Labels { get; } = new AxisLabels();
		/// <summary>Step between labels (days on a date axis); 0 chooses one.</summary>
		public double Increment { get; set; }
		public bool Visible { get; set; } = true;
		/// <summary>False: the axis shows Minimum to Maximum.</summary>
		public bool Automatic { get; set; } = true;
		public double Minimum { get; set; }
		public double Maximum { get; set; }

		public void SetMinMax(double min, double max)
		{
			Automatic = false;
			Minimum = min;
			Maximum = max;
		}

		/// <summary>The pixel position of a value on this axis, as last drawn.</summary>
		public float CalcPosValue(double value)
		{
			if (High == Low)
				return StartPos;
			return (float)(StartPos + (value - Low) * (EndPos - StartPos) / (High - Low));
		}

		internal string Format(double value)
		{
			try
			{
				if (IsDateTime)
					// To the nearest minute: a step such as 0.0833333333 days drifts by seconds.
					return new DateTime((DateTime.FromOADate(value).Ticks + TimeSpan.TicksPerMinute / 2) / TimeSpan.TicksPerMinute * TimeSpan.TicksPerMinute).ToString(string.IsNullOrEmpty(Labels.DateTimeFormat) ? "g" : Labels.DateTimeFormat);
				return value.ToString(Labels.ValueFormat);
			}
			catch (Exception)
			{
				return value.ToString();
			}
		}
	}

	public class CustomAxes
	{
		private readonly List<ChartAxis> _List = new List<ChartAxis>();

		public int Count
		{
			get { return _List.Count; }
		}

		public ChartAxis this[int index]
		{
			get { return _List[index]; }
		}

		public ChartAxis Add(ChartAxis axis)
		{
			_List.Add(axis);
			return axis;
		}

		internal List<ChartAxis> List
		{
			get { return _List; }
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Axes
	{
		public ChartAxis Bottom { get; } = new ChartAxis(true);
		public ChartAxis Left { get; } = new ChartAxis(false);
		public ChartAxis Right { get; } = new ChartAxis(false);
		[Browsable(false)]
		public CustomAxes Custom { get; } = new CustomAxes();
	}
}

namespace Steema.TeeChart.Axis
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AxisTitle
	{
		public string Text { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AxisLabels
	{
		public string ValueFormat { get; set; } = "#,##0.###";
		public string DateTimeFormat { get; set; } = string.Empty;
		public int Angle { get; set; }
		public AxisLabelStyle Style { get; set; } = AxisLabelStyle.Auto;
	}
}
