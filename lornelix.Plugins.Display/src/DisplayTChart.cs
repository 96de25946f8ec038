using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// A chart of the layout (a TeeCharts row) with the user's settings for it: the price axis
	/// range and which price thresholds are drawn across the chart as lines. Its context menu
	/// edits the chart (ChartChanged, after SeriesNeedRebinding) or resets it to the layout's
	/// defaults (ResetButtonClicked).
	/// </summary>
	public class DisplayTChart : Control
	{
		private const string PRICE_AXIS_CUSTOM = "Custom";
		private const string PRICE_AXIS_RIGHT = "Right";

		private DisplayPluginConfig.TeeChartsRow _ChartsRow;
		private ChartSettings _UserSettings;
		private List<PriceThreshold> _PriceThresholds;
		private TChart _TChart;
		private ContextMenu _ContextMenu;

		public event EventHandler ChartChanged;
		public event EventHandler ResetButtonClicked;
		public event EventHandler SeriesNeedRebinding;

		public DisplayTChart(DisplayPluginConfig.TeeChartsRow chartsRow, ChartSettings settings, List<PriceThreshold> priceThresholds)
		{
			_TChart = new TChart();
			_TChart.Dock = DockStyle.Fill;
			_TChart.Chart.AfterDraw += new AfterDrawEventHandler(Chart_AfterDraw);
			// One custom axis for the series that the layout puts on the Custom axis.
			_TChart.Axes.Custom.Add(new Steema.TeeChart.ChartAxis(false));
			Controls.Add(_TChart);

			_ContextMenu = new ContextMenu();
			_ContextMenu.MenuItems.Add("&Edit Chart...", new EventHandler(EditChart_Click));
			_ContextMenu.MenuItems.Add("&Reset Chart", new EventHandler(ResetChart_Click));
			_TChart.ContextMenu = _ContextMenu;

			resetTChart(chartsRow, settings, priceThresholds);
		}

		#region Public Properties  /////////////////////////////////////////////////////////
		public TChart TChart
		{
			get { return _TChart; }
		}

		public DisplayPluginConfig.TeeChartsRow ChartsRow
		{
			get { return _ChartsRow; }
		}

		/// <summary>
		/// The layout's chart title, the key of the chart's settings.
		/// </summary>
		public string Title
		{
			get { return _ChartsRow.Title; }
		}

		public string ShortDisplayName
		{
			get { return _ChartsRow.IsShortDisplayNameNull() ? _ChartsRow.DisplayTitle : _ChartsRow.ShortDisplayName; }
		}

		/// <summary>
		/// The group the chart is listed under in the chart settings; its display title when the
		/// layout names none.
		/// </summary>
		public string ParentTab
		{
			get { return _ChartsRow.IsParentTabNull() ? _ChartsRow.DisplayTitle : _ChartsRow.ParentTab; }
		}

		/// <summary>
		/// True once every series of the layout is on the chart, so that binding finds them
		/// instead of creating them again.
		/// </summary>
		public bool SeriesAlreadyCreated
		{
			get
			{
				foreach (DisplayPluginConfig.SeriesRow seriesRow in _ChartsRow.GetSeriesRows())
					if (_TChart.Series.WithTitle(seriesRow.Title) == null)
						return false;
				return true;
			}
		}

		public List<PriceThreshold> PriceThresholds
		{
			set
			{
				_PriceThresholds = value;
				RefreshPriceThresholds();
			}
		}

		public ChartSettings UserSettings
		{
			get { return _UserSettings; }
			set
			{
				_UserSettings = value;
				ApplyUserSettings();
			}
		}
		#endregion

		#region Public Methods  ////////////////////////////////////////////////////////////
		public bool HasPriceAxis()
		{
			return !_ChartsRow.IsPriceAxisNull();
		}

		/// <summary>
		/// Redraws the chart, and with it the price threshold lines.
		/// </summary>
		public void RefreshPriceThresholds()
		{
			_TChart.Invalidate();
		}

		/// <summary>
		/// Takes the chart back to the layout row: no series (they are created again by the
		/// caller), the row's titles, legend and axes, then the given settings and thresholds.
		/// </summary>
		public void resetTChart(DisplayPluginConfig.TeeChartsRow chartsRow, ChartSettings settings, List<PriceThreshold> priceThresholds)
		{
			_ChartsRow = chartsRow;
			_TChart.Series.Clear();
			while (_TChart.Chart.Tools.Count > 0)
				_TChart.Chart.Tools.Remove(_TChart.Chart.Tools[0]);

			_TChart.Header.Text = chartsRow.DisplayTitle;
			_TChart.Header.Visible = chartsRow.ShowTitle;
			if (!chartsRow.IsTitleForeColourNull())
				_TChart.Header.Color = Color.FromName(chartsRow.TitleForeColour);
			if (!chartsRow.IsTitleBackColourNull())
				_TChart.Header.Brush.Color = Color.FromName(chartsRow.TitleBackColour);
			_TChart.Legend.Visible = !chartsRow.IsLegendNull() && chartsRow.Legend;
			_TChart.Legend.CheckBoxes = !chartsRow.IsCheckboxesNull() && chartsRow.Checkboxes;
			if (!chartsRow.IsLegendPositionNull())
				_TChart.Legend.Alignment = (LegendAlignments)Enum.Parse(typeof(LegendAlignments), chartsRow.LegendPosition, true);
			if (!chartsRow.IsLeftAxisFormatNull())
				_TChart.Axes.Left.Labels.ValueFormat = chartsRow.LeftAxisFormat;
			if (!chartsRow.IsRightAxisFormatNull())
				_TChart.Axes.Right.Labels.ValueFormat = chartsRow.RightAxisFormat;
			if (!chartsRow.IsBottomAxisFormatNull())
				_TChart.Axes.Bottom.Labels.ValueFormat = chartsRow.BottomAxisFormat;
			if (!chartsRow.IsBottomAxisDateTimeFormatNull())
				_TChart.Axes.Bottom.Labels.DateTimeFormat = chartsRow.BottomAxisDateTimeFormat;
			_TChart.Axes.Left.Visible = chartsRow.IsLeftAxisVisibleNull() || chartsRow.LeftAxisVisible;
			_TChart.Axes.Right.Visible = chartsRow.IsRightAxisVisibleNull() || chartsRow.RightAxisVisible;
			_TChart.Axes.Bottom.Visible = chartsRow.IsBottomAxisVisibleNull() || chartsRow.BottomAxisVisible;

			_PriceThresholds = priceThresholds;
			UserSettings = settings;
		}
		#endregion

		#region Private Methods  ///////////////////////////////////////////////////////////
		private ChartAxis PriceAxis
		{
			get
			{
				if (_ChartsRow.PriceAxis == PRICE_AXIS_CUSTOM)
					return _TChart.Axes.Custom[0];
				if (_ChartsRow.PriceAxis == PRICE_AXIS_RIGHT)
					return _TChart.Axes.Right;
				return _TChart.Axes.Left;
			}
		}

		private void ApplyUserSettings()
		{
			if (HasPriceAxis() && _UserSettings != null && _UserSettings.PriceAxis != null)
			{
				if (_UserSettings.PriceAxis.Mode == ChartAxisMode.Static)
					PriceAxis.SetMinMax((double)_UserSettings.PriceAxis.Min, (double)_UserSettings.PriceAxis.Max);
				else
					PriceAxis.Automatic = true;
			}
			RefreshPriceThresholds();
		}

		/// <summary>
		/// Draws each threshold that the settings show as a line at its value on the price axis,
		/// with its name at the left end.
		/// </summary>
		private void Chart_AfterDraw(object sender, Graphics g)
		{
			if (!HasPriceAxis() || _PriceThresholds == null || _UserSettings == null || _UserSettings.PriceThresholdDisplayStatuses == null)
				return;
			Rectangle bounds = _TChart.ClientRectangle;
			foreach (PriceThreshold threshold in _PriceThresholds)
			{
				bool shown;
				if (!_UserSettings.PriceThresholdDisplayStatuses.TryGetValue(threshold.ID, out shown) || !shown)
					continue;
				float y = PriceAxis.CalcPosValue((double)threshold.Value);
				if (y < bounds.Top || y > bounds.Bottom)
					continue;
				using (Pen pen = new Pen(threshold.Colour, 2))
				using (Brush brush = new SolidBrush(threshold.Colour))
				{
					g.DrawLine(pen, bounds.Left, y, bounds.Right, y);
					g.DrawString(threshold.Name, Font, brush, bounds.Left + 2, y - Font.Height);
				}
			}
		}

		private void EditChart_Click(object sender, EventArgs e)
		{
			_TChart.ShowEditor();
			if (SeriesNeedRebinding != null)
				SeriesNeedRebinding(this, EventArgs.Empty);
			if (ChartChanged != null)
				ChartChanged(this, EventArgs.Empty);
		}

		private void ResetChart_Click(object sender, EventArgs e)
		{
			if (ResetButtonClicked != null)
				ResetButtonClicked(this, EventArgs.Empty);
		}
		#endregion
	} // End of Class
} // End of Namespace
