// Stand-in for the charting library (no registry serves it): Commander, a plain toolbar bound to
// a chart (its stock buttons switch the titles, legend and axes on and off, open the settings
// dialog, print, copy and save the chart), and Editor, the component that opens the chart's
// settings dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Steema.TeeChart
{
	public class Commander : ToolBar
	{
		private static readonly string[] Stock = { "Legend", "Header", "Sub header", "Footer", "Sub footer", "Left axis", "Right axis", "Bottom axis", "Edit...", "Print...", "Copy", "Save..." };

		public Commander()
		{
			// One blank image per stock button that has one (ten), so images added later follow them.
			ImageList images = new ImageList();
			for (int i = 0; i < 10; i++)
				images.Images.Add(new Bitmap(16, 16));
			ImageList = images;
			for (int i = 0; i < Stock.Length; i++)
			{
				ToolBarButton button = new ToolBarButton();
				button.ToolTipText = Stock[i];
				button.Tag = i;
				button.ImageIndex = i < 10 ? i : -1;
				if (i >= 10)
					button.Text = Stock[i];
				Buttons.Add(button);
			}
		}

		public TChart Chart { get; set; }

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			if (Chart != null && e.Button.Tag is int)
				Run((int)e.Button.Tag);
			base.OnButtonClick(e);
		}

		private void Run(int action)
		{
			Chart chart = Chart.Chart;
			switch (action)
			{
				case 0: chart.Legend.Visible = !chart.Legend.Visible; break;
				case 1: chart.Header.Visible = !chart.Header.Visible; break;
				case 2: chart.SubHeader.Visible = !chart.SubHeader.Visible; break;
				case 3: chart.Footer.Visible = !chart.Footer.Visible; break;
				case 4: chart.SubFooter.Visible = !chart.SubFooter.Visible; break;
				case 5: chart.Axes.Left.Visible = !chart.Axes.Left.Visible; break;
				case 6: chart.Axes.Right.Visible = !chart.Axes.Right.Visible; break;
				case 7: chart.Axes.Bottom.Visible = !chart.Axes.Bottom.Visible; break;
				case 8: Chart.ShowEditor(); break;
				case 9:
					using (PrintDocument document = new PrintDocument())
					using (PrintDialog dialog = new PrintDialog())
					{
						dialog.Document = document;
						document.PrintPage += delegate (object sender, PrintPageEventArgs e)
						{
							chart.Draw(e.Graphics, e.MarginBounds, Chart.Font);
						};
						if (dialog.ShowDialog(this) == DialogResult.OK)
							document.Print();
					}
					break;
				case 10:
					using (Bitmap bitmap = Chart.Bitmap())
						Clipboard.SetImage(bitmap);
					break;
				case 11:
					using (SaveFileDialog dialog = new SaveFileDialog())
					{
						dialog.Filter = "PNG image (*.png)|*.png";
						if (dialog.ShowDialog(this) == DialogResult.OK)
							using (Bitmap bitmap = Chart.Bitmap())
								bitmap.Save(dialog.FileName, ImageFormat.Png);
					}
					break;
			}
			Chart.Invalidate();
		}
	}

	/// <summary>Opens the chart's settings dialog (TChart.ShowEditor).</summary>
	public class Editor : Component
	{
		public Editor()
		{
		}

		public Editor(IContainer container)
		{
			container.Add(this);
		}

		public TChart Chart { get; set; }
		public Point Location { get; set; }
		public string Name { get; set; }
		public int TabIndex { get; set; }

		public void ShowModal()
		{
			if (Chart != null)
				Chart.ShowEditor();
		}
	}
}
