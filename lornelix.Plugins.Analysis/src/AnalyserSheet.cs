/*
 * Hosts one tab per query, each tab stacking one or more chart controls and keeping its own list
 * of inputs that are edited through the analyser's single shared input form. The toolbar creates,
 * loads, saves and removes tabs. Buttons and context menus add, select, rename, delete and save
 * inputs on the selected tab. Every input handler reads and writes the selected ChartTabPage's
 * qlQueryInputs and aiSelectedInput and then calls FormatDisplay to bring the labels, buttons and
 * input form into line. DrawSeries runs the analyser's calculation and hands the i-th result group
 * to the i-th chart of the selected tab.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	// AnalyserSheet class

	public class AnalyserSheet : UserControl
	{
		#region Class Variables

		private System.ComponentModel.IContainer components;

		#endregion

		#region Member Variables

		/// <summary>
		/// The analyser's input form, which is the same object as theAnalyser.acInputForm. It is
		/// docked inside pnlQueryInput once in the constructor, and later methods reach it through
		/// acInputForm.
		/// </summary>
		protected AnalyserControl gui;
		private Analyser theAnalyser;
	    protected RegionMapping rm;
		private System.Windows.Forms.ToolBar analyserToolBar;
		private System.Windows.Forms.ToolBarButton newToolBarButton;
		private System.Windows.Forms.ToolBarButton deleteToolBarButton;
		private System.Windows.Forms.ImageList toolBarImageList;
		private System.Windows.Forms.Panel bodyPanel;
		private AnalysisInterface theInterface;
		private System.Windows.Forms.ToolBarButton loadToolBarButton;
		private System.Windows.Forms.ToolBarButton saveToolBarButton;
		private System.Windows.Forms.Splitter splitter;
		/// <summary>
		/// Counter behind the default query names. It starts at 0 and is advanced by NextNumber
		/// each time a tab name is proposed.
		/// </summary>
		private int next;
		private System.Windows.Forms.Panel pnlInput;
		private System.Windows.Forms.Splitter spltInputChart;
		protected System.Windows.Forms.TabControl chartsTabControl;
		private System.Windows.Forms.ContextMenu cntxChartOptions;
		private System.Windows.Forms.Label lblCurrentInputName;
		private System.Windows.Forms.Panel pnlQueryButtons;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Panel pnlInputOptions;
		private System.Windows.Forms.Panel pnlQueryInput;
		private System.Windows.Forms.Label lblInformation;
		/// <summary>
		/// A single menu item that is reused on every rebuild of the chart context menu. Its Click
		/// handler is attached once in the constructor, so the repeated Clear/Add in
		/// cntxChartOptions_Popup does not stack up handlers.
		/// </summary>
		private MenuItem cntxAddInput = new MenuItem("Add New Input...");
		private System.Windows.Forms.Button btnNewInput;
		private System.Windows.Forms.Button btnSelectInput;
		private System.Windows.Forms.Button btnRemoveInput;
		private System.Windows.Forms.Button btnCopyInput;
		private System.Windows.Forms.ContextMenu cntxInputList;

		/// <summary>
		/// Prompt that FormatDisplay writes into lblInformation and into every chart's own label
		/// while the selected tab has no inputs.
		/// </summary>
		public const string ADD_NEW_INPUT_LABEL = "Right click on the chart and select \"Add New Input...\", or use the New Input button to the right to add data to the chart(s).";
		public const string ADD_NEW_CHART_LABEL = "You currently have no charts, please click on the \"New Chart\" button to add a new chart.";
		/// <summary>
		/// LayoutCharts divides the tab height by at most this many charts. With 3 charts on a
		/// 600-pixel tab, each chart is 300 high and the third starts at y=600, so it is reached
		/// through the tab's AutoScroll.
		/// </summary>
		private const int MaxVisibleCharts = 2;

		#endregion

		#region Public Properties

		public virtual Analyser TheAnalyser
		{
			get { return this.theAnalyser; }
			set { this.theAnalyser = value; }
		}

		public TabControl ChartsTabControl
		{
			get { return this.chartsTabControl; }
		}

		#endregion

		#region Constructors
		
		/// <summary>
		/// InitializeComponent must run first because the panels, labels and buttons used below are
		/// created there. The analyser parameter is read for its input form before it is stored in
		/// the field.
		/// </summary>
		public AnalyserSheet(AnalysisInterface theInterface, Analyser theAnalyser)
		{
			InitializeComponent();

			this.theInterface = theInterface;

			this.Dock = System.Windows.Forms.DockStyle.Fill;

			this.rm = lornelix.RegionMappingAccess.Data;

			this.gui = theAnalyser.acInputForm;
			this.gui.Dock = System.Windows.Forms.DockStyle.Fill;

			this.theAnalyser = theAnalyser;

			// The input form starts hidden, with the information label and New button showing,
			// until FormatDisplay finds a selected input.
			this.pnlQueryInput.Controls.Add(this.gui);
			this.gui.Hide();

			this.lblInformation.Show();
			this.btnSave.Hide();
			this.btnNew.Show();

			this.cntxAddInput.Click += new System.EventHandler(this.Handle_AddInput_Click);

			// The tooltip hints that clicking the label opens the rename dialog through
			// lblCurrentInputName_Click.
			ToolTip ttCurInput = new ToolTip();

			ttCurInput.SetToolTip(this.lblCurrentInputName, "Click here to rename the currently selected input.");
		}


		#endregion

		#region Disposal

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		#region User Implemented
	    
		/// <summary>
		/// Every catch block in this class writes the exception message and text through this
		/// switch, and output appears only when the switch level includes errors.
		/// </summary>
		public static TraceSwitch ErrorLoggingTraceSwitch = new TraceSwitch("ErrorLoggingTraceSwitch","Errors due to Exception Handling");

		/// <summary>
		/// Post-increment, so the first call returns 0 and gives a default name such as "Query 0 -
		/// " followed by the analyser name.
		/// </summary>
		private int NextNumber()
		{
			return next++;
		}

		/// <summary>
		/// When def is true the naming dialog is skipped and the default name is used, which is how
		/// the delete path recreates a tab. A cancelled dialog adds no tab, but the number is still
		/// consumed.
		/// </summary>
		public void CreateNewChartTab(bool def)
		{

			DialogResult result = DialogResult.OK;
			frm_NameInput frmName = new frm_NameInput();
			frmName.sName = String.Format("Query {0} - {1}", NextNumber(), theAnalyser.Name);

			if (!def)
			{
				result = frmName.ShowDialog();
			}
			//only display window if asked for new tab
			if (result == DialogResult.OK)
			{
				ChartTabPage newTab = new ChartTabPage(frmName.sName, this.theAnalyser.Name);

				this.ChartsTabControl.TabPages.Add(newTab);
				newTab.AutoScroll = true;

				int numCharts = this.theAnalyser.NumCharts;

				ArrayList alCharts = new ArrayList(numCharts);

				// A NumCharts of 0 or 1 takes the else branch, so every tab made here has at least
				// one chart. With more charts the titles run "<name> - Chart 0", "<name> - Chart
				// 1", and so on.
				if (numCharts > 1) //more than 1 chart
				{
					for (int i = 0; i < numCharts; ++i)
					{
						AnalysisChartControl templateChart = new AnalysisChartControl(this);
						templateChart.ContextMenu = this.cntxChartOptions;

						alCharts.Add(templateChart);

						templateChart.ChartTitle = String.Format("{0} - Chart {1}", frmName.sName, i);
						newTab.Controls.Add(templateChart);
					}
				}
				else
				{
					AnalysisChartControl templateChart = new AnalysisChartControl(this);
					templateChart.ContextMenu = this.cntxChartOptions;

					alCharts.Add(templateChart);

					templateChart.ChartTitle = frmName.sName;
					newTab.Controls.Add(templateChart);
				}

				// The order of alCharts is the order in which DrawSeries assigns calculated series
				// groups.
				newTab.alCharts = alCharts;

				this.ChartsTabControl.SelectedTab = newTab;
				// Called directly so the display is refreshed for the new tab even when changing
				// SelectedTab raises no event.
				this.chartsTabControl_SelectedIndexChanged(null, null);

				// Runs after alCharts is assigned because LayoutCharts sizes the charts from that
				// list. Resize then keeps the stacking correct as the tab changes size.
				this.LayoutCharts(newTab);
				newTab.Resize += new EventHandler(tp_Resize);

				newTab.ContextMenu = cntxChartOptions;
				this.FormatDisplay();
			}
		}

		/// <summary>
		/// Same flow as the overload above, but the tab is built from an existing query list. Its
		/// charts get no context menu of their own, and multi-chart titles read "Input i" instead
		/// of "Chart i".
		/// </summary>
		public void CreateNewChartTab(bool def, QueryList queries)
		{

			DialogResult result = DialogResult.OK;
			frm_NameInput frmName = new frm_NameInput();
			frmName.sName = String.Format("Query {0} - {1}", NextNumber(), theAnalyser.Name);

			if (!def)
			{
				result = frmName.ShowDialog();
			}
			//only display window if asked for new tab
			if (result == DialogResult.OK)
			{
				ChartTabPage newTab = new ChartTabPage(frmName.sName, queries);

				this.ChartsTabControl.TabPages.Add(newTab);
				newTab.AutoScroll = true;

				int numCharts = this.theAnalyser.NumCharts;

				ArrayList alCharts = new ArrayList(numCharts);

				if (numCharts > 1) //more than 1 chart
				{
					for (int i = 0; i < numCharts; ++i)
					{
						AnalysisChartControl templateChart = new AnalysisChartControl(this);

						alCharts.Add(templateChart);

						templateChart.ChartTitle = String.Format("{0} - Input {1}", frmName.sName, i);
						newTab.Controls.Add(templateChart);
					}
				}
				else
				{
					AnalysisChartControl templateChart = new AnalysisChartControl(this);

					alCharts.Add(templateChart);

					templateChart.ChartTitle = frmName.sName;
					newTab.Controls.Add(templateChart);
				}

				newTab.alCharts = alCharts;

				this.ChartsTabControl.SelectedTab = newTab;
				this.chartsTabControl_SelectedIndexChanged(null, null);

				this.LayoutCharts(newTab);
				newTab.Resize += new EventHandler(tp_Resize);

				foreach (AnalysisInput query in queries)
				{
				}

				newTab.ContextMenu = cntxChartOptions;
				if (queries.Count > 0)
				{
					this.FormatDisplay();
				}
				else
				{
					this.FormatDisplay();
				}
			}

		}

		/// <summary>
		/// Calculate is expected to return one AnalysisSeriesGroup per chart, in chart order. The
		/// i-th group goes to the i-th chart of the selected tab. A null result shows a message.
		/// Any exception is swallowed and only restores the cursor.
		/// </summary>
		public void DrawSeries()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ArrayList seriesGroups = theAnalyser.Calculate();

				if (seriesGroups != null)
				{
					ChartTabPage curTab = (ChartTabPage)this.chartsTabControl.SelectedTab;

					ArrayList templateCharts = curTab.alCharts;

					int i = 0;
					foreach (AnalysisChartControl templateChart in templateCharts)
					{
						templateChart.AddSeriesGroup((AnalysisSeriesGroup)seriesGroups[i++]);
					}
				}
				else
				{
					MessageBox.Show(this.FindForm(), "Could not perform calculation.");
				}
				Cursor.Current = Cursors.Default;
			}
			catch(Exception)
			{
				Cursor.Current = Cursors.Default; // Make sure that the cursor is returned to the default
			}
		}


		/// <summary>
		/// Buttons are matched by reference against the toolbar fields. Save passes the tab's
		/// caption and its input list to the interface.
		/// </summary>
		private void analyserToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				// Evaluate the Button property to determine which button was clicked.
				if (e.Button == loadToolBarButton)
				{
					theInterface.LoadQuery();
				}
				else if (e.Button == saveToolBarButton)
				{
					ChartTabPage currentCharts = (ChartTabPage)this.chartsTabControl.SelectedTab;
					theInterface.SaveQuery(this.chartsTabControl.SelectedTab.Text, currentCharts.qlQueryInputs);
				}
				else if (e.Button == newToolBarButton)
				{
					this.CreateNewChartTab(false);
				}
				else if (e.Button == deleteToolBarButton)
				{
					// After the selected tab is removed and disposed, an empty control immediately
					// gets a default tab without a dialog. This keeps a selected tab available for
					// the handlers below, which all cast SelectedTab.
					TabPage cur = this.chartsTabControl.SelectedTab;
					this.chartsTabControl.TabPages.Remove(cur);
					cur.Dispose();

					// Need to check whether we have removed the last tab
					if (this.chartsTabControl.TabCount == 0)
					{
						this.CreateNewChartTab(true);
					}
				}
			}
			catch(Exception exAnalyserToolBar)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exAnalyserToolBar.Message, exAnalyserToolBar.ToString());
			}
		}

		/// <summary>
		/// The sender is the ChartTabPage whose Resize event was wired in CreateNewChartTab.
		/// </summary>
		private void tp_Resize(object sender, EventArgs e)
		{
			try
			{
				this.LayoutCharts((TabPage)sender);
			}
			catch(Exception exTPResize)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exTPResize.Message, exTPResize.ToString());
			}
		}

		/// <summary>
		/// Stacks the tab's charts top to bottom at the full tab width. The creation paths always
		/// add at least one chart, so the Count divisor is not zero for those tabs.
		/// </summary>
		private void LayoutCharts(TabPage tp)
		{
			ArrayList templateCharts = ((ChartTabPage)tp).alCharts;

			int chartHeight;

			if(templateCharts.Count <= MaxVisibleCharts)
			{
				chartHeight = tp.Height/templateCharts.Count;
			}
			else
			{
				chartHeight = tp.Height/MaxVisibleCharts;
			}
 
			int chartWidth = tp.Width;

			for (int i = 0; i < templateCharts.Count; ++i)
			{
				AnalysisChartControl templateChart = (AnalysisChartControl)templateCharts[i];

				templateChart.Size = new Size(chartWidth, chartHeight);
				templateChart.Location = new Point(0, i * chartHeight);
			}
		}

		#endregion


		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AnalyserSheet));
			this.analyserToolBar = new System.Windows.Forms.ToolBar();
			this.newToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.loadToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.saveToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.deleteToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.bodyPanel = new System.Windows.Forms.Panel();
			this.chartsTabControl = new System.Windows.Forms.TabControl();
			this.spltInputChart = new System.Windows.Forms.Splitter();
			this.pnlInput = new System.Windows.Forms.Panel();
			this.pnlQueryInput = new System.Windows.Forms.Panel();
			this.lblInformation = new System.Windows.Forms.Label();
			this.pnlInputOptions = new System.Windows.Forms.Panel();
			this.pnlQueryButtons = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.lblCurrentInputName = new System.Windows.Forms.Label();
			this.splitter = new System.Windows.Forms.Splitter();
			this.cntxChartOptions = new System.Windows.Forms.ContextMenu();
			this.btnNewInput = new System.Windows.Forms.Button();
			this.btnSelectInput = new System.Windows.Forms.Button();
			this.btnRemoveInput = new System.Windows.Forms.Button();
			this.btnCopyInput = new System.Windows.Forms.Button();
			this.cntxInputList = new System.Windows.Forms.ContextMenu();
			this.bodyPanel.SuspendLayout();
			this.pnlInput.SuspendLayout();
			this.pnlQueryInput.SuspendLayout();
			this.pnlInputOptions.SuspendLayout();
			this.pnlQueryButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// analyserToolBar
			// 
			this.analyserToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.newToolBarButton,
																								this.loadToolBarButton,
																								this.saveToolBarButton,
																								this.deleteToolBarButton});
			this.analyserToolBar.Divider = false;
			this.analyserToolBar.DropDownArrows = true;
			this.analyserToolBar.ImageList = this.toolBarImageList;
			this.analyserToolBar.Location = new System.Drawing.Point(0, 0);
			this.analyserToolBar.Name = "analyserToolBar";
			this.analyserToolBar.ShowToolTips = true;
			this.analyserToolBar.Size = new System.Drawing.Size(952, 40);
			this.analyserToolBar.TabIndex = 10;
			this.analyserToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.analyserToolBar_ButtonClick);
			// 
			// newToolBarButton
			// 
			this.newToolBarButton.ImageIndex = 0;
			this.newToolBarButton.Text = "New Query";
			this.newToolBarButton.ToolTipText = "Add new chart";
			// 
			// loadToolBarButton
			// 
			this.loadToolBarButton.ImageIndex = 3;
			this.loadToolBarButton.Text = "Load Query";
			// 
			// saveToolBarButton
			// 
			this.saveToolBarButton.ImageIndex = 2;
			this.saveToolBarButton.Text = "Save Query";
			// 
			// deleteToolBarButton
			// 
			this.deleteToolBarButton.ImageIndex = 1;
			this.deleteToolBarButton.Text = "Remove Query";
			this.deleteToolBarButton.ToolTipText = "Remove current chart";
			// 
			// toolBarImageList
			// 
			this.toolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.toolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolBarImageList.ImageStream")));
			this.toolBarImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// bodyPanel
			// 
			this.bodyPanel.Controls.Add(this.chartsTabControl);
			this.bodyPanel.Controls.Add(this.spltInputChart);
			this.bodyPanel.Controls.Add(this.pnlInput);
			this.bodyPanel.Controls.Add(this.splitter);
			this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyPanel.Location = new System.Drawing.Point(0, 40);
			this.bodyPanel.Name = "bodyPanel";
			this.bodyPanel.Size = new System.Drawing.Size(952, 608);
			this.bodyPanel.TabIndex = 11;
			// 
			// chartsTabControl
			// 
			this.chartsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartsTabControl.Location = new System.Drawing.Point(4, 131);
			this.chartsTabControl.Name = "chartsTabControl";
			this.chartsTabControl.SelectedIndex = 0;
			this.chartsTabControl.Size = new System.Drawing.Size(948, 477);
			this.chartsTabControl.TabIndex = 7;
			this.chartsTabControl.SelectedIndexChanged += new System.EventHandler(this.chartsTabControl_SelectedIndexChanged);
			// 
			// spltInputChart
			// 
			this.spltInputChart.Dock = System.Windows.Forms.DockStyle.Top;
			this.spltInputChart.Location = new System.Drawing.Point(4, 128);
			this.spltInputChart.Name = "spltInputChart";
			this.spltInputChart.Size = new System.Drawing.Size(948, 3);
			this.spltInputChart.TabIndex = 6;
			this.spltInputChart.TabStop = false;
			// 
			// pnlInput
			// 
			this.pnlInput.Controls.Add(this.pnlQueryInput);
			this.pnlInput.Controls.Add(this.pnlInputOptions);
			this.pnlInput.Controls.Add(this.pnlQueryButtons);
			this.pnlInput.Controls.Add(this.lblCurrentInputName);
			this.pnlInput.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlInput.Location = new System.Drawing.Point(4, 0);
			this.pnlInput.Name = "pnlInput";
			this.pnlInput.Size = new System.Drawing.Size(948, 128);
			this.pnlInput.TabIndex = 5;
			// 
			// pnlQueryInput
			// 
			this.pnlQueryInput.Controls.Add(this.lblInformation);
			this.pnlQueryInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlQueryInput.Location = new System.Drawing.Point(0, 64);
			this.pnlQueryInput.Name = "pnlQueryInput";
			this.pnlQueryInput.Size = new System.Drawing.Size(836, 64);
			this.pnlQueryInput.TabIndex = 5;
			// 
			// lblInformation
			// 
			this.lblInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInformation.Location = new System.Drawing.Point(0, 0);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(836, 64);
			this.lblInformation.TabIndex = 1;
			this.lblInformation.Text = "Right click on the chart and select \"Add New Input...\", or use the New Input butt" +
				"on to the right to add data to the to the chart(s).";
			this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlInputOptions
			// 
			this.pnlInputOptions.Controls.Add(this.btnCopyInput);
			this.pnlInputOptions.Controls.Add(this.btnRemoveInput);
			this.pnlInputOptions.Controls.Add(this.btnSelectInput);
			this.pnlInputOptions.Controls.Add(this.btnNewInput);
			this.pnlInputOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlInputOptions.Location = new System.Drawing.Point(0, 23);
			this.pnlInputOptions.Name = "pnlInputOptions";
			this.pnlInputOptions.Size = new System.Drawing.Size(836, 41);
			this.pnlInputOptions.TabIndex = 4;
			// 
			// pnlQueryButtons
			// 
			this.pnlQueryButtons.Controls.Add(this.btnSave);
			this.pnlQueryButtons.Controls.Add(this.btnNew);
			this.pnlQueryButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlQueryButtons.Location = new System.Drawing.Point(836, 23);
			this.pnlQueryButtons.Name = "pnlQueryButtons";
			this.pnlQueryButtons.Size = new System.Drawing.Size(112, 105);
			this.pnlQueryButtons.TabIndex = 2;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(8, 32);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 40);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save Changes";
			this.btnSave.Click += new System.EventHandler(this.Handle_Save_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(8, 32);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(96, 40);
			this.btnNew.TabIndex = 8;
			this.btnNew.Text = "New Input";
			this.btnNew.Click += new System.EventHandler(this.Handle_AddInput_Click);
			// 
			// lblCurrentInputName
			// 
			this.lblCurrentInputName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblCurrentInputName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCurrentInputName.Location = new System.Drawing.Point(0, 0);
			this.lblCurrentInputName.Name = "lblCurrentInputName";
			this.lblCurrentInputName.Size = new System.Drawing.Size(948, 23);
			this.lblCurrentInputName.TabIndex = 0;
			this.lblCurrentInputName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCurrentInputName.Click += new System.EventHandler(this.lblCurrentInputName_Click);
			// 
			// splitter
			// 
			this.splitter.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter.Location = new System.Drawing.Point(0, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(4, 608);
			this.splitter.TabIndex = 4;
			this.splitter.TabStop = false;
			// 
			// cntxChartOptions
			// 
			this.cntxChartOptions.Popup += new System.EventHandler(this.cntxChartOptions_Popup);
			// 
			// btnNewInput
			// 
			this.btnNewInput.Location = new System.Drawing.Point(8, 8);
			this.btnNewInput.Name = "btnNewInput";
			this.btnNewInput.Size = new System.Drawing.Size(136, 23);
			this.btnNewInput.TabIndex = 0;
			this.btnNewInput.Text = "New Input";
			this.btnNewInput.Click += new System.EventHandler(this.Handle_AddInput_Click);
			// 
			// btnSelectInput
			// 
			this.btnSelectInput.Location = new System.Drawing.Point(152, 8);
			this.btnSelectInput.Name = "btnSelectInput";
			this.btnSelectInput.Size = new System.Drawing.Size(136, 23);
			this.btnSelectInput.TabIndex = 1;
			this.btnSelectInput.Text = "Select Input";
			this.btnSelectInput.Click += new System.EventHandler(this.btnSelectInput_Click);
			// 
			// btnRemoveInput
			// 
			this.btnRemoveInput.Location = new System.Drawing.Point(296, 8);
			this.btnRemoveInput.Name = "btnRemoveInput";
			this.btnRemoveInput.Size = new System.Drawing.Size(136, 23);
			this.btnRemoveInput.TabIndex = 2;
			this.btnRemoveInput.Text = "Remove Input";
			this.btnRemoveInput.Click += new System.EventHandler(this.btnRemoveInput_Click);
			// 
			// btnCopyInput
			// 
			this.btnCopyInput.Location = new System.Drawing.Point(440, 8);
			this.btnCopyInput.Name = "btnCopyInput";
			this.btnCopyInput.Size = new System.Drawing.Size(136, 23);
			this.btnCopyInput.TabIndex = 3;
			this.btnCopyInput.Text = "Copy Input";
			this.btnCopyInput.Visible = false;
			// 
			// cntxInputList
			// 
			this.cntxInputList.Popup += new System.EventHandler(this.cntxInputList_Popup);
			// 
			// AnalyserSheet
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.bodyPanel,
																		   this.analyserToolBar});
			this.Name = "AnalyserSheet";
			this.Size = new System.Drawing.Size(952, 648);
			this.bodyPanel.ResumeLayout(false);
			this.pnlInput.ResumeLayout(false);
			this.pnlQueryInput.ResumeLayout(false);
			this.pnlInputOptions.ResumeLayout(false);
			this.pnlQueryButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Input form specific methods and variables

		/// <summary>
		/// SelectedTab is null when no tab exists, and in that case nothing is refreshed. Both
		/// inner branches end in FormatDisplay, and the form is filled first only when the tab has
		/// inputs or a selection.
		/// </summary>
		private void chartsTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.chartsTabControl.SelectedTab != null)
				{
					QueryList qlInputs = ((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs;

					if ((qlInputs.Count > 0) || (((ChartTabPage)chartsTabControl.SelectedTab).aiSelectedInput != null))
					{
						this.theAnalyser.acInputForm.FillInputForm(((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput);
						this.FormatDisplay();
					}
					else
					{
						this.FormatDisplay();
					}
				}
			}
			catch(Exception exChartSelect)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exChartSelect.Message, exChartSelect.ToString());
			}
		}

		/// <summary>
		/// Precondition is that a tab is selected, since SelectedTab is cast without a null check.
		/// With no selection but a non-empty list, the first input is selected and the method calls
		/// itself once; the second call then takes the selected branch. With an empty list, the
		/// form is reset and hidden, and prompts are shown on the sheet and on every chart.
		/// </summary>
		public void FormatDisplay()
		{
			AnalysisInput selected = ((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput;

			if (selected != null)
			{
				this.theAnalyser.acInputForm.Show();
				this.btnSave.Show();
				this.lblInformation.Hide();
				this.btnNew.Hide();
				foreach (AnalysisChartControl current in ((ChartTabPage)(chartsTabControl.SelectedTab)).alCharts)
				{
					current.lblInformation.Hide();
				}
				this.lblCurrentInputName.Text = "Currently selected input is: "+selected.sName;
			}
			else
			{
				if (((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs.Count > 0)
				{
					((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput = ((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs[0];
					this.theAnalyser.acInputForm.FillInputForm(((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput);
					this.FormatDisplay();
				}
				else
				{
					this.theAnalyser.acInputForm.ResetInputForm();
					this.lblInformation.Text = ADD_NEW_INPUT_LABEL;
					this.lblInformation.Show();
					this.btnNew.Show();
					foreach (AnalysisChartControl current in ((ChartTabPage)(chartsTabControl.SelectedTab)).alCharts)
					{
						current.lblInformation.Text = ADD_NEW_INPUT_LABEL;
						current.lblInformation.Show();
					}
					this.theAnalyser.acInputForm.Hide();
					this.btnSave.Hide();
				}
				lblCurrentInputName.Text = String.Empty;
			}
		}

		/// <summary>
		/// The menu is rebuilt on every popup from the selected tab's current inputs. Each input
		/// gets Select/Save/Delete/Rename items that carry the input itself. Only the input that is
		/// currently selected, compared by reference, gets Select checked and Save enabled.
		/// </summary>
		private void cntxChartOptions_Popup(object sender, System.EventArgs e)
		{
			try
			{
				cntxChartOptions.MenuItems.Clear();
				cntxChartOptions.MenuItems.Add(this.cntxAddInput);

				foreach (AnalysisInput aiQueryInput in ((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs)
				{
					AnalyserContextMenuItem[] amiInputSubItems = 
						new AnalyserContextMenuItem[]{new AnalyserContextMenuItem("Select", new System.EventHandler(this.Handle_Select_Click), aiQueryInput),
													  new AnalyserContextMenuItem("Save", new System.EventHandler(this.Handle_Save_Click), aiQueryInput),
													  new AnalyserContextMenuItem("Delete", new System.EventHandler(this.Handle_Delete_Click), aiQueryInput),
													  new AnalyserContextMenuItem("Rename", new System.EventHandler(this.Handle_Rename_Click), aiQueryInput)};

					amiInputSubItems[1].Enabled = false;

					AnalyserContextMenuItem amiInputItem = new AnalyserContextMenuItem(aiQueryInput.sName, amiInputSubItems, aiQueryInput);

					if (((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput != null)
					{
						if (aiQueryInput == ((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput)
						{
							amiInputSubItems[0].Checked = true;
							amiInputSubItems[1].Enabled = true;
						}
					}

					cntxChartOptions.MenuItems.Add(amiInputItem);
				}
			}
			catch(Exception exPopup)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exPopup.Message, exPopup.ToString());
			}
		}

		/// <summary>
		/// The proposed name is "[Input n]" glued directly to the tab caption. For example,
		/// iInputNumber 2 on tab "Query 0 - X" gives "[Input 2]Query 0 - X". The form is reset
		/// before GetInput, so the new input captures a blank form. It is then appended to the list
		/// and made the selection.
		/// </summary>
		private void Handle_AddInput_Click(object sender, System.EventArgs e)
		{
			try
			{
				frm_NameInput frmName = new frm_NameInput();
				frmName.sName = String.Format("[Input {0}]", ((ChartTabPage)(chartsTabControl.SelectedTab)).iInputNumber) + this.ChartsTabControl.SelectedTab.Text;

				if (frmName.ShowDialog() == DialogResult.OK)
				{
		
					this.theAnalyser.acInputForm.ResetInputForm();

					AnalysisInput aiInput = this.theAnalyser.acInputForm.GetInput();
					aiInput.sName = frmName.sName;
					((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs.Add(aiInput);
					((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput = aiInput;
					this.FormatDisplay();
				}
			}
			catch(Exception exInputAdd)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exInputAdd.Message, exInputAdd.ToString());
				// Resynchronises the display after a failure partway through, when the list or
				// selection may already have changed.
				this.FormatDisplay();
			}
		}

		/// <summary>
		/// The sender must be an AnalyserContextMenuItem, which is how the chosen input arrives
		/// from either context menu.
		/// </summary>
		private void Handle_Select_Click(object sender, System.EventArgs e)
		{
			try
			{
				((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput = ((AnalyserContextMenuItem)sender).aiInput;
				this.theAnalyser.acInputForm.FillInputForm(((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput);
				this.FormatDisplay();
			}
			catch(Exception exSelectInputClick)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exSelectInputClick.Message, exSelectInputClick.ToString());
			}
		}

		/// <summary>
		/// After the removal, FormatDisplay re-evaluates the tab. It falls back to the first
		/// remaining input or to the empty-tab prompts when nothing is selected.
		/// </summary>
		private void Handle_Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				AnalysisInput aiToRemove = ((AnalyserContextMenuItem)sender).aiInput;

				((ChartTabPage)(chartsTabControl.SelectedTab)).RemoveInput(aiToRemove);

				this.FormatDisplay();
			}
			catch(Exception exInputDelete)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exInputDelete.Message, exInputDelete.ToString());
			}
		}

		/// <summary>
		/// The name is changed on the existing object, so the list and any selection see it without
		/// reinsertion. Menus are rebuilt on their next popup. lblCurrentInputName_Click also calls
		/// this with a temporary menu item that wraps the selected input.
		/// </summary>
		private void Handle_Rename_Click(object sender, System.EventArgs e)
		{
			try
			{
				AnalysisInput refInput = ((AnalyserContextMenuItem)sender).aiInput;
				frm_NameInput frmName = new frm_NameInput();
				frmName.sName = refInput.sName;

				if (frmName.ShowDialog() == DialogResult.OK)
				{
					refInput.sName = frmName.sName;
				}

				this.FormatDisplay();
			}
			catch(Exception exInputRename)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exInputRename.Message, exInputRename.ToString());
			}
		}

		/// <summary>
		/// With no selection, this falls back like FormatDisplay does. Otherwise the selected input
		/// is replaced by a new snapshot from the form under the same name.
		/// </summary>
		private void Handle_Save_Click(object sender, System.EventArgs e)
		{
			try
			{
				AnalysisInput refInput = ((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput;

				if (refInput == null)
				{
					if (((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs.Count > 0)
					{
						((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput = ((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs[0];
						this.theAnalyser.acInputForm.FillInputForm(((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput);
						this.FormatDisplay();
					}
					else
					{
						this.theAnalyser.acInputForm.ResetInputForm();
						this.FormatDisplay();
					}
				}
				else
				{
					// The position is read before RemoveInput so the replacement keeps its slot.
					// For example, an input at index 1 of 3 is removed and the new one is inserted
					// back at index 1.
					int index = ((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs.IndexOf(refInput);

					((ChartTabPage)(chartsTabControl.SelectedTab)).RemoveInput(refInput);

					AnalysisInput aiNewInput = this.theAnalyser.acInputForm.GetInput();
					aiNewInput.sName = refInput.sName;
					((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs.Insert(index, aiNewInput);
					((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput = aiNewInput;

					Cursor oldCursor = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;

					Cursor.Current = oldCursor;
				}
			}
			catch(Exception exInputSave)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exInputSave.Message, exInputSave.ToString());
				this.FormatDisplay();
			}
		}

		/// <summary>
		/// Select Input and Remove Input both open the same cntxInputList at the cursor, and its
		/// popup handler uses SourceControl to decide what a click does.
		/// </summary>
		private void btnSelectInput_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.cntxInputList.Show(this.btnSelectInput, this.btnSelectInput.PointToClient(System.Windows.Forms.Cursor.Position));
			}
			catch(Exception exSelectInput)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exSelectInput.Message, exSelectInput.ToString());
				this.FormatDisplay();
			}
		}

		private void btnRemoveInput_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.cntxInputList.Show(this.btnRemoveInput, this.btnRemoveInput.PointToClient(System.Windows.Forms.Cursor.Position));
			}
			catch(Exception exDeleteInput)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exDeleteInput.Message, exDeleteInput.ToString());
				this.FormatDisplay();
			}
		}

		/// <summary>
		/// Each popup rebuilds one item per input, each carrying its input. Clicks select the input
		/// when opened from btnSelectInput or delete it when opened from btnRemoveInput. The
		/// current selection is checked by reference.
		/// </summary>
		private void cntxInputList_Popup(object sender, System.EventArgs e)
		{
			try
			{
				cntxInputList.MenuItems.Clear();
        
				foreach (AnalysisInput aiQueryInput in ((ChartTabPage)(chartsTabControl.SelectedTab)).qlQueryInputs)
				{
					AnalyserContextMenuItem amiInputItem = new AnalyserContextMenuItem(aiQueryInput.sName, aiQueryInput);

					if (this.cntxInputList.SourceControl == this.btnSelectInput)
					{
						amiInputItem.Click += new System.EventHandler(this.Handle_Select_Click);
					}
					else if (this.cntxInputList.SourceControl == this.btnRemoveInput)
					{
						amiInputItem.Click += new System.EventHandler(this.Handle_Delete_Click);
					}

					if (((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput != null)
					{
						if (aiQueryInput == ((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput)
						{
							amiInputItem.Checked = true;
						}
					}

					cntxInputList.MenuItems.Add(amiInputItem);
				}
			}
			catch(Exception exContextPopup)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exContextPopup.Message, exContextPopup.ToString());
				this.FormatDisplay();
			}
		}

		/// <summary>
		/// Wraps the current selection in a menu item with an empty caption, because
		/// Handle_Rename_Click reads the input from its sender's aiInput.
		/// </summary>
		private void lblCurrentInputName_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Handle_Rename_Click(new AnalyserContextMenuItem(string.Empty, ((ChartTabPage)(chartsTabControl.SelectedTab)).aiSelectedInput), new System.EventArgs());
			}
			catch (Exception exRenameInput)
			{
				Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, exRenameInput.Message, exRenameInput.ToString());
				this.FormatDisplay();
			}
		}

		#endregion
	}
}
