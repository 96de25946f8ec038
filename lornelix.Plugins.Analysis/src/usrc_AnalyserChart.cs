/*
 * Hosts a chart with a trimmed command toolbar and a second, table-based view of the same data,
 * switching between them from two toolbar buttons added by the constructor. Choosing the table
 * view rebuilds a drop-down of the chart's current series. Picking a series binds the grid to that
 * series' own data source or, failing that, to a two-column table built from its X and Y values.
 * The last picked series is kept in a field so each rebuild of the list can select it again.
 * Errors in the handlers are written to trace output under a switch rather than shown to the user.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

namespace lornelix.Plugins.Analysis
{
    public class usrc_AnalyserChart : System.Windows.Forms.UserControl
    {
        #region Fields
        // Designer Controls
        private System.Windows.Forms.DataGrid               dgridDataTable;
        private System.Windows.Forms.Panel                  pnlTableSeriesSelect;
        private System.Windows.Forms.Panel                  pnlTableView;
        private System.Windows.Forms.Label                  lblSeriesSelectInfo;
        private System.Windows.Forms.ComboBox               cmbSeriesSelect;
        /// <summary>
        /// Created here rather than in InitializeComponent; the constructor appends these two to
        /// the toolbar and the click handler tells them apart by reference.
        /// </summary>
        private System.Windows.Forms.ToolBarButton          btnTableView            = new ToolBarButton();
        private System.Windows.Forms.ToolBarButton          btnChartView            = new ToolBarButton();

        private Steema.TeeChart.Commander                   chtcommToolbar;
        private Steema.TeeChart.TChart                      chtMain;
        private Steema.TeeChart.Editor                      chtedMain;
        private Steema.TeeChart.Editor                      chartEditor;
        private System.Windows.Forms.DataGridTableStyle     dgridtsCurrentSeries;
        private System.Windows.Forms.DataGridTextBoxColumn  dgridtbcXValueFormat;
        private System.Windows.Forms.DataGridTextBoxColumn  dgridtcbYValueFormat;
        private System.Windows.Forms.ImageList              imglButtons;

        private System.ComponentModel.IContainer components;

        // Member variables
        private string _sChartTitle;
        private string _sChartFooter;
        /// <summary>
        /// A TraceSwitch takes its level from the application's configuration under this name; the
        /// handlers below write only when that level includes errors.
        /// </summary>
        private System.Diagnostics.TraceSwitch  traswErrorLogging = new TraceSwitch("ErrorLoggingTraceSwitch","Errors logged as a result of base Exception Handling.");
        /// <summary>
        /// Series last shown in the table view, kept across list rebuilds so the same series is
        /// selected again when it still exists in the chart.
        /// </summary>
        private Steema.TeeChart.Styles.Series   _seSelected;

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The chart and the table panel both fill the same area below the toolbar; the panel
        /// starts hidden, so the chart view is what shows first.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(usrc_AnalyserChart));
            this.chartEditor = new Steema.TeeChart.Editor(this.components);
            this.chtMain = new Steema.TeeChart.TChart();
            this.chtcommToolbar = new Steema.TeeChart.Commander();
            this.pnlTableView = new System.Windows.Forms.Panel();
            this.dgridDataTable = new System.Windows.Forms.DataGrid();
            this.dgridtsCurrentSeries = new System.Windows.Forms.DataGridTableStyle();
            this.dgridtbcXValueFormat = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgridtcbYValueFormat = new System.Windows.Forms.DataGridTextBoxColumn();
            this.pnlTableSeriesSelect = new System.Windows.Forms.Panel();
            this.lblSeriesSelectInfo = new System.Windows.Forms.Label();
            this.cmbSeriesSelect = new System.Windows.Forms.ComboBox();
            this.imglButtons = new System.Windows.Forms.ImageList(this.components);
            this.pnlTableView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridDataTable)).BeginInit();
            this.pnlTableSeriesSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartEditor
            // 
            this.chartEditor.Chart = this.chtMain;
            this.chartEditor.Location = new System.Drawing.Point(17, 17);
            this.chartEditor.Name = "chartEditor";
            this.chartEditor.TabIndex = 0;
            // 
            // chtMain
            // 
            this.chtMain.Aspect.View3D = false;
            this.chtMain.BackColor = System.Drawing.Color.Transparent;
            this.chtMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.chtMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtMain.Footer.Font.Brush.Color = System.Drawing.Color.Blue;
            this.chtMain.Footer.Font.Size = 9;
            this.chtMain.Footer.Font.Underline = true;
            this.chtMain.Footer.Lines = new string[] {
                                                         "http://www.product-site.example"};
            this.chtMain.Header.Brush.Color = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.chtMain.Header.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.chtMain.Header.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.chtMain.Header.Brush.Gradient.Transparency = ((System.Byte)(40));
            this.chtMain.Header.Brush.Gradient.UseMiddle = true;
            this.chtMain.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.chtMain.Header.Font.Size = 15;
            this.chtMain.Header.Gradient.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.chtMain.Header.Gradient.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.chtMain.Header.Gradient.Transparency = ((System.Byte)(40));
            this.chtMain.Header.Gradient.UseMiddle = true;
            this.chtMain.Header.Lines = new string[] {
                                                         "Analysis of National Electricity Market Data"};
            this.chtMain.Header.Pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.chtMain.Header.Pen.Visible = false;
            this.chtMain.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chtMain.Legend.CheckBoxes = true;
            this.chtMain.Legend.FontSeriesColor = true;
            this.chtMain.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.chtMain.Location = new System.Drawing.Point(5, 40);
            this.chtMain.Name = "chtMain";
            this.chtMain.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.chtMain.Panel.Brush.Color = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.chtMain.Size = new System.Drawing.Size(590, 555);
            this.chtMain.SubFooter.Font.Brush.Color = System.Drawing.Color.Silver;
            this.chtMain.SubFooter.Font.Italic = true;
            this.chtMain.SubFooter.Lines = new string[] {
                                                            "Analysis produced through the use of the deSide software package"};
            this.chtMain.SubHeader.AdjustFrame = false;
            this.chtMain.SubHeader.Lines = new string[] {
                                                            ""};
            this.chtMain.SubHeader.Visible = false;
            this.chtMain.TabIndex = 10;
            // 
            // chtcommToolbar
            // 
            this.chtcommToolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.chtcommToolbar.Chart = this.chtMain;
            this.chtcommToolbar.Divider = false;
            this.chtcommToolbar.DropDownArrows = true;
            this.chtcommToolbar.Location = new System.Drawing.Point(5, 5);
            this.chtcommToolbar.Name = "chtcommToolbar";
            this.chtcommToolbar.ShowToolTips = true;
            this.chtcommToolbar.Size = new System.Drawing.Size(590, 35);
            this.chtcommToolbar.TabIndex = 5;
            this.chtcommToolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.chtcommCommander_ButtonClick);
            // 
            // pnlTableView
            // 
            this.pnlTableView.Controls.Add(this.dgridDataTable);
            this.pnlTableView.Controls.Add(this.pnlTableSeriesSelect);
            this.pnlTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableView.Location = new System.Drawing.Point(5, 40);
            this.pnlTableView.Name = "pnlTableView";
            this.pnlTableView.Size = new System.Drawing.Size(590, 555);
            this.pnlTableView.TabIndex = 9;
            this.pnlTableView.Visible = false;
            // 
            // dgridDataTable
            // 
            this.dgridDataTable.DataMember = "";
            this.dgridDataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridDataTable.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridDataTable.Location = new System.Drawing.Point(0, 64);
            this.dgridDataTable.Name = "dgridDataTable";
            this.dgridDataTable.Size = new System.Drawing.Size(590, 491);
            this.dgridDataTable.TabIndex = 11;
            this.dgridDataTable.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                        this.dgridtsCurrentSeries});
            // 
            // dgridtsCurrentSeries
            // 
            this.dgridtsCurrentSeries.DataGrid = this.dgridDataTable;
            this.dgridtsCurrentSeries.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                                    this.dgridtbcXValueFormat,
                                                                                                                    this.dgridtcbYValueFormat});
            this.dgridtsCurrentSeries.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridtsCurrentSeries.MappingName = "DateTime";
            // 
            // dgridtbcXValueFormat
            // 
            this.dgridtbcXValueFormat.Format = "ddd, dd/MM/yyyy HH:mm";
            this.dgridtbcXValueFormat.FormatInfo = null;
            this.dgridtbcXValueFormat.HeaderText = "X-Axis Values";
            this.dgridtbcXValueFormat.MappingName = "XValue";
            this.dgridtbcXValueFormat.Width = 85;
            // 
            // dgridtcbYValueFormat
            // 
            this.dgridtcbYValueFormat.Format = "";
            this.dgridtcbYValueFormat.FormatInfo = null;
            this.dgridtcbYValueFormat.HeaderText = "Y-Axis Values";
            this.dgridtcbYValueFormat.MappingName = "YValue";
            this.dgridtcbYValueFormat.Width = 85;
            // 
            // pnlTableSeriesSelect
            // 
            this.pnlTableSeriesSelect.Controls.Add(this.lblSeriesSelectInfo);
            this.pnlTableSeriesSelect.Controls.Add(this.cmbSeriesSelect);
            this.pnlTableSeriesSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTableSeriesSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlTableSeriesSelect.Name = "pnlTableSeriesSelect";
            this.pnlTableSeriesSelect.Size = new System.Drawing.Size(590, 64);
            this.pnlTableSeriesSelect.TabIndex = 10;
            // 
            // lblSeriesSelectInfo
            // 
            this.lblSeriesSelectInfo.Location = new System.Drawing.Point(8, 8);
            this.lblSeriesSelectInfo.Name = "lblSeriesSelectInfo";
            this.lblSeriesSelectInfo.Size = new System.Drawing.Size(576, 24);
            this.lblSeriesSelectInfo.TabIndex = 1;
            this.lblSeriesSelectInfo.Text = "Select a series from the list below to display in table format.";
            // 
            // cmbSeriesSelect
            // 
            this.cmbSeriesSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSeriesSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeriesSelect.Location = new System.Drawing.Point(8, 32);
            this.cmbSeriesSelect.Name = "cmbSeriesSelect";
            this.cmbSeriesSelect.Size = new System.Drawing.Size(576, 21);
            this.cmbSeriesSelect.TabIndex = 0;
            this.cmbSeriesSelect.SelectedIndexChanged += new System.EventHandler(this.cmbSeriesSelect_SelectedIndexChanged);
            // 
            // imglButtons
            // 
            this.imglButtons.ImageSize = new System.Drawing.Size(25, 25);
            this.imglButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglButtons.ImageStream")));
            this.imglButtons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // usrc_AnalyserChart
            // 
            this.Controls.Add(this.chtMain);
            this.Controls.Add(this.pnlTableView);
            this.Controls.Add(this.chtcommToolbar);
            this.Name = "usrc_AnalyserChart";
            this.DockPadding.All = 5;
            this.Size = new System.Drawing.Size(600, 600);
            this.pnlTableView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridDataTable)).EndInit();
            this.pnlTableSeriesSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        #region Constructor and Co
        public usrc_AnalyserChart() {
            InitializeComponent();
            btnTableView.ToolTipText    = "View the Data in Tabulated Form";
            btnChartView.ToolTipText    = "View the Data in Chart Form";

            // Keeps only the toolbar's default buttons at positions 8 to 11 and appends the two
            // view buttons, so after the rebuild those four sit at 0 to 3, table view at 4 and
            // chart view at 5.
            System.Windows.Forms.ToolBarButton[] keptButtons = new System.Windows.Forms.ToolBarButton[] {  chtcommToolbar.Buttons[8],
                                                                                    chtcommToolbar.Buttons[9],
                                                                                    chtcommToolbar.Buttons[10],
                                                                                    chtcommToolbar.Buttons[11],
                                                                                    btnTableView,
                                                                                    btnChartView    };
            chtcommToolbar.Buttons.Clear();
            chtcommToolbar.Buttons.AddRange(keptButtons);
            // Position 2 is the button that was at 10 before the rebuild.
            chtcommToolbar.Buttons[2].ToolTipText="Copy to clipboard";          // 2 = copy
            chtcommToolbar.ImageList.Images.Add(imglButtons.Images[0]);
            chtcommToolbar.ImageList.Images.Add(imglButtons.Images[1]);
            // Indices 10 and 11 point at the two images just appended, which holds only if the
            // toolbar's list had exactly ten images before them.
            chtcommToolbar.Buttons[4].ImageIndex    = 10;
            chtcommToolbar.Buttons[5].ImageIndex    = 11;

            // Matches the starting state, where the chart is visible and the table panel hidden.
            btnTableView.Pushed         = false;
            btnChartView.Pushed         = true;
            
            // Subheading defaults
            chtMain.SubHeader.Text      = string.Format("Created by {0} on {1} (PC Time).", SystemInformation.UserName, DateTime.Now.ToString("ddd, dd/MM/yyyy HH:mm"));
            chtMain.SubHeader.Font.Italic   = true;
            chtMain.SubHeader.Font.Size     = 10;
            chtMain.SubHeader.Color         = Color.FromArgb(169,169,169);
            chtMain.SubHeader.Visible       = true;
        }
        #endregion

        #region Override Functions
        // Overrides
        protected override void Dispose( bool disposing )
        {
            // Only the container disposal is guarded; base.Dispose runs on every call.
            if( disposing && components != null )
              components.Dispose();
                base.Dispose( disposing );
        }
        #endregion

        #region Properties

        /// <summary>
        /// Exposes the inner chart so callers can add and style series directly.
        /// </summary>
        public Steema.TeeChart.TChart chtChart {
            get {
                return chtMain;
            }
        }
        
        public string sChartTitle {
            get {
                return _sChartTitle;
            }
            set {
                _sChartTitle                = value;
                // Replaces every header line with this single one.
                chtMain.Header.Lines        = new string[] {_sChartTitle};
            }
        }
        public string sChartFooter {
            get {
                return _sChartFooter;
            }
            set {
                _sChartFooter               = value;
                // Replaces every footer line with this single one.
                chtMain.Footer.Lines        = new string[] {_sChartFooter};
            }
        }

        #endregion

        #region Event Handlers
        private void cmbSeriesSelect_SelectedIndexChanged(object sender, System.EventArgs e) {
            try {
                // If nothing is selected, the cast yields null, the field becomes null, and the
                // next line throws into the outer catch with the grid left unchanged.
                _seSelected = (Steema.TeeChart.Styles.Series)cmbSeriesSelect.SelectedItem;

                // A series with its own data source is shown as that source; otherwise its values
                // are copied into a new table.
                if (_seSelected.DataSource != null) {
                    dgridDataTable.DataSource = _seSelected.DataSource;
                }
                else {
                    Steema.TeeChart.Styles.ValueList XVals = _seSelected.XValues;
                    Steema.TeeChart.Styles.ValueList YVals = _seSelected.YValues;
                    try {
                        dgridDataTable.DataSource   = ConvertValueListsToDataTable(XVals, YVals);
                    }
                    catch (ArgumentException argex) {
                        System.Diagnostics.Trace.WriteLineIf(this.traswErrorLogging.TraceError, argex.Message, argex.ToString());
                    }
                }
            }
            catch (Exception except) {
                System.Diagnostics.Trace.WriteLineIf(this.traswErrorLogging.TraceError, except.Message, except.ToString());
            }
        }

        private void chtcommCommander_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
            try {
                // Only the two view buttons are handled here; clicks on the other kept buttons
                // fall through both branches.
                if (e.Button == this.btnTableView) {
                    // Rebuilt before the panel is shown so the list reflects series added to or
                    // removed from the chart since the last visit.
                    RefreshSeriesList();
                    pnlTableView.Visible    = true;
                    chtMain.Visible         = false;
                    btnTableView.Pushed     = true;
                    btnChartView.Pushed     = false;
                }
                else if (e.Button == this.btnChartView) {
                    pnlTableView.Visible    = false;
                    chtMain.Visible         = true;
                    btnTableView.Pushed     = false;
                    btnChartView.Pushed     = true;
                }
            } 
            catch (Exception except) {
		    	System.Diagnostics.Trace.WriteLineIf(this.traswErrorLogging.TraceError, except.Message, except.ToString());
	        }
        }

        /// <summary>
        /// Opens the chart's own editor dialog; any failure is logged, not raised.
        /// </summary>
        private void editChart_Button_Click(object sender, System.EventArgs e) {
            try {
                chtMain.ShowEditor();
            }
            catch (Exception except) {
                System.Diagnostics.Trace.WriteLineIf(this.traswErrorLogging.TraceError, except.Message, except.ToString());
            }
        }

        #endregion

        #region Methods

        #region public void EnableDisplayButtons(bool enable)

        /// <summary>
        /// Enables and disables Chart Display Buttons.
        /// </summary>
        /// <param name="enable">Selects enable or disable.</param>
        public void EnableDisplayButtons(bool enable) {
            // Disables the whole toolbar, the view buttons included, so the user cannot switch
            // views while it is off.
            chtcommToolbar.Enabled = enable;
        }
        #endregion

        #region RefreshSeriesList()

        /// <summary>
        /// Refreshes the series list displayed in the Table View; called everytime the table view button
        /// is toggled on.  Basically everytime the user wants to switch to table view they refresh the list
        /// to account for the case that they may have changed the chart.
        /// </summary>
        public void RefreshSeriesList() {
            cmbSeriesSelect.Items.Clear();
            foreach (Steema.TeeChart.Styles.Series ser in chtMain.Series) {
                cmbSeriesSelect.Items.Add(ser);
            }
            // Selects the remembered series again; if it is no longer in the list, the selection
            // stays empty.
            cmbSeriesSelect.SelectedItem        = _seSelected;

            // Nothing is currently selected, because all the series may have been removed from chart.
            if (cmbSeriesSelect.SelectedItem == null) {
                if (cmbSeriesSelect.Items.Count > 0) {
                    // Falls back to the first series; the handler is then also called directly so
                    // the grid is loaded for it.
                    cmbSeriesSelect.SelectedIndex   = 0;
                    cmbSeriesSelect_SelectedIndexChanged(null, null);
                }
                else {
                    // With no series left the grid is cleared, though the remembered series field
                    // keeps its old value.
                    dgridDataTable.DataSource = null;
                }
            }
        }
        #endregion

		#region ConvertValueListsToDataTable(Steema.TeeChart.Stlyes.ValueList XVals, Steema.TeeChart.Stlyes.ValueList YVals)

        /// <summary> 
        /// Converts the two ValueLists from a TeeList object into a single two column DataTable.
        /// </summary>
        /// <param name="XVals">ValueList to be the first column</param>
        /// <param name="YVals">ValueList to be the second column</param>
        /// <returns></returns>
        private DataTable ConvertValueListsToDataTable(Steema.TeeChart.Styles.ValueList XVals, Steema.TeeChart.Styles.ValueList YVals) {
            // Columns made from a name alone hold strings, so each value is stored as text.
            DataTable ansTable  = new DataTable();      // Table to return

		    ansTable.Columns.Add(new DataColumn("XValue")  );
            ansTable.Columns.Add(new DataColumn("YValue")  );

            // Rows pair the lists by index, e.g. X values 1, 2, 3 and Y values 10, 20, 30 give
            // rows (1,10), (2,20), (3,30); counts of 3 and 2 throw instead, and the selection
            // handler catches that.
            if (XVals.Count == YVals.Count) {
			    for(int i=0;i<XVals.Count;i++) {
                    ansTable.Rows.Add(new object[] {XVals[i],YVals[i]});
			    }
                return ansTable;
            }
            else {
                throw new ArgumentException("The argument YVals was not the same size as the argument XVals, could not convert to DataTable.");
            }

	    }
        #endregion

		#endregion

    }
}
