// Stand-in for the charting library (no registry serves it): the pens, brushes, fonts and
// gradients that the plugins set on titles, panels and series.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
	public enum BevelStyles
	{
		None,
		Raised,
		Lowered
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartPen
	{
		public Color Color { get; set; } = Color.Black;
		public int Width { get; set; } = 1;
		public bool Visible { get; set; } = true;
		public LineCap EndCap { get; set; } = LineCap.Flat;

		public ChartPen()
		{
		}

		public ChartPen(Color color, int width, bool visible)
		{
			Color = color;
			Width = width;
			Visible = visible;
		}

		internal Pen Create(Color fallback)
		{
			Pen pen = new Pen(Color.IsEmpty ? fallback : Color, Width);
			pen.EndCap = EndCap;
			return pen;
		}
	}

	/// <summary>
	/// No drawing in this stub reads a gradient, so a visible one paints nothing, unlike TeeChart,
	/// which fills with it.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Gradient
	{
		public Color StartColor { get; set; } = Color.White;
		public Color EndColor { get; set; } = Color.White;
		public int Transparency { get; set; }
		public bool UseMiddle { get; set; }
		public bool Visible { get; set; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartBrush
	{
		public Color Color { get; set; } = Color.Empty;
		public bool Visible { get; set; } = true;
		public Gradient Gradient { get; } = new Gradient();
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartFont
	{
		public ChartBrush Brush { get; } = new ChartBrush();
		public string Name { get; set; } = "Arial";
		public int Size { get; set; } = 8;
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Underline { get; set; }

		public ChartFont()
		{
			Brush.Color = Color.Black;
		}

		public Color Color
		{
			get { return Brush.Color; }
			set { Brush.Color = value; }
		}

		internal Font Create()
		{
			FontStyle style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0);
			return new Font(Name, Size, style);
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Bevel
	{
		public BevelStyles Inner { get; set; } = BevelStyles.None;
		public BevelStyles Outer { get; set; } = BevelStyles.Raised;
	}
}
