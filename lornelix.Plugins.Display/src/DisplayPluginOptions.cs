/*
 * Ties three editors to the manager interfaces. The constructor reads an editable copy from each
 * manager into its editor, and btnOK_Click hands the editors' current data back to the same
 * managers. InitializeComponent must run before that filling, because it creates the editors.
 * Cancel has no handler of its own; its DialogResult alone closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// The Display options: one tab each for the price thresholds, the colour scales and the chart
	/// settings. The editors work on editable copies from the managers; OK applies them (which
	/// saves them), Cancel drops them.
	/// </summary>
	internal class DisplayPluginOptions : Form
	{
		/// <summary>
		/// Held from construction until OK, when each manager gets back the edited data it gave
		/// out.
		/// </summary>
		private IPriceThresholdManager _PriceThresholdManager;
		private IColourScaleManager _ColourScaleManager;
		private IChartSettingsManager _ChartSettingsManager;

		private TabControl tabcOptions;
		private TabPage tabpPriceThresholds;
		private TabPage tabpColourScales;
		private TabPage tabpChartSettings;
		private PriceThresholdsEditor priceThresholdsEditor;
		private ColourScaleEditor colourScaleEditor;
		private ChartSettingsEditor chartSettingsEditor;
		private Button btnOK;
		private Button btnCancel;

		internal DisplayPluginOptions(IPriceThresholdManager priceThresholdManager, IColourScaleManager colourScaleManager,
			IChartSettingsManager chartSettingsManager, ChartSettings defaultChartSettings)
		{
			_PriceThresholdManager = priceThresholdManager;
			_ColourScaleManager = colourScaleManager;
			_ChartSettingsManager = chartSettingsManager;
			InitializeComponent();

			// Both editors share one threshold list, so thresholds created on the first tab can be
			// shown on charts on the last.
			List<PriceThreshold> thresholds = _PriceThresholdManager.GetEditablePriceThresholds();
			priceThresholdsEditor.PriceThresholds = thresholds;
			colourScaleEditor.ColourScales = _ColourScaleManager.GetEditableColourScales();
			chartSettingsEditor.PriceThresholds = thresholds;
			// The defaults come from the caller, not from the chart settings manager.
			chartSettingsEditor.DefaultChartSettings = defaultChartSettings;
			chartSettingsEditor.ChartToChartSettingsMappings = _ChartSettingsManager.GetEditableChartSettings();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Thresholds first, so the charts take the saved thresholds with their settings.
			_PriceThresholdManager.ApplyEditedPriceThresholds(priceThresholdsEditor.PriceThresholds);
			_ColourScaleManager.ApplyEditedColourScales(colourScaleEditor.ColourScales);
			_ChartSettingsManager.ApplyChartSettings(chartSettingsEditor.ChartToChartSettingsMappings);
			// If one of the apply calls above throws, these lines are skipped and the form stays
			// open.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.tabcOptions = new TabControl();
			this.tabpPriceThresholds = new TabPage();
			this.tabpColourScales = new TabPage();
			this.tabpChartSettings = new TabPage();
			this.priceThresholdsEditor = new PriceThresholdsEditor();
			this.colourScaleEditor = new ColourScaleEditor();
			this.chartSettingsEditor = new ChartSettingsEditor();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.tabcOptions.SuspendLayout();
			this.SuspendLayout();
			this.tabcOptions.Name = "tabcOptions";
			this.tabcOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabcOptions.Location = new System.Drawing.Point(3, 3);
			this.tabcOptions.Size = new System.Drawing.Size(658, 385);
			this.tabcOptions.Controls.Add(this.tabpPriceThresholds);
			this.tabcOptions.Controls.Add(this.tabpColourScales);
			this.tabcOptions.Controls.Add(this.tabpChartSettings);
			this.tabpPriceThresholds.Text = "Price Thresholds";
			this.tabpPriceThresholds.Controls.Add(this.priceThresholdsEditor);
			this.tabpColourScales.Text = "Colour Scales";
			this.tabpColourScales.Controls.Add(this.colourScaleEditor);
			this.tabpChartSettings.Text = "Chart Settings";
			this.tabpChartSettings.Controls.Add(this.chartSettingsEditor);
			this.priceThresholdsEditor.Dock = DockStyle.Fill;
			this.priceThresholdsEditor.Name = "priceThresholdsEditor";
			this.colourScaleEditor.Dock = DockStyle.Fill;
			this.colourScaleEditor.Name = "colourScaleEditor";
			this.chartSettingsEditor.Dock = DockStyle.Fill;
			this.chartSettingsEditor.Name = "chartSettingsEditor";
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(505, 394);
			this.btnOK.Size = new System.Drawing.Size(74, 24);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(585, 394);
			this.btnCancel.Size = new System.Drawing.Size(74, 24);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(664, 424);
			this.Controls.Add(this.tabcOptions);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Display Options";
			this.tabcOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	} // End of Class
} // End of Namespace
