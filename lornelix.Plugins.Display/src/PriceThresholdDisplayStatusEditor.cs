using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// One check box per price threshold: checked thresholds are drawn on the chart. Changed is
	/// raised when the user ticks or clears one.
	/// </summary>
	public class PriceThresholdDisplayStatusEditor : UserControl
	{
		private Dictionary<string, bool> _Statuses = new Dictionary<string, bool>();
		private bool _Loading;
		private CheckedListBox chklThresholds;

		public event EventHandler Changed;

		public PriceThresholdDisplayStatusEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A copy of the threshold ID to shown flag map, so the caller may keep it.
		/// </summary>
		public Dictionary<string, bool> PriceThresholdDisplayStatuses
		{
			get { return new Dictionary<string, bool>(_Statuses); }
		}

		/// <summary>
		/// Lists the thresholds, each ticked when its status is true; a threshold missing from the
		/// statuses starts cleared.
		/// </summary>
		public void SetPriceThresholdsAndThresholdDisplayStatuses(List<PriceThreshold> thresholds, Dictionary<string, bool> statuses)
		{
			_Loading = true;
			_Statuses = new Dictionary<string, bool>(statuses);
			chklThresholds.Items.Clear();
			foreach (PriceThreshold threshold in thresholds)
			{
				bool shown = _Statuses.ContainsKey(threshold.ID) && _Statuses[threshold.ID];
				_Statuses[threshold.ID] = shown;
				chklThresholds.Items.Add(new ThresholdItem(threshold), shown);
			}
			_Loading = false;
		}

		protected void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		private void chklThresholds_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck comes before the box changes, so the new state is taken from the event.
			if (_Loading)
				return;
			ThresholdItem item = (ThresholdItem)chklThresholds.Items[e.Index];
			_Statuses[item.Threshold.ID] = (e.NewValue == CheckState.Checked);
			OnChanged(EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.chklThresholds = new CheckedListBox();
			this.SuspendLayout();
			this.chklThresholds.Dock = DockStyle.Fill;
			this.chklThresholds.CheckOnClick = true;
			this.chklThresholds.Name = "chklThresholds";
			this.chklThresholds.ItemCheck += new ItemCheckEventHandler(this.chklThresholds_ItemCheck);
			this.Controls.Add(this.chklThresholds);
			this.Name = "PriceThresholdDisplayStatusEditor";
			this.Size = new System.Drawing.Size(412, 179);
			this.ResumeLayout(false);
		}

		private class ThresholdItem
		{
			public readonly PriceThreshold Threshold;

			public ThresholdItem(PriceThreshold threshold)
			{
				Threshold = threshold;
			}

			public override string ToString()
			{
				return string.Format("{0} ({1})", Threshold.Name, Threshold.Value);
			}
		}
	} // End of Class
} // End of Namespace
