/*
 * Hosts a work sheet where a user keeps a list of named analysis inputs for one query. The sheet
 * runs each input through the owning Analyser and shows the resulting series on a fixed set of
 * charts. The analyser's single input form is shared by every input: selecting an input loads its
 * values into the form, and Calculate or Copy read the form back. Most edits follow the same
 * chain: change the input list, rebuild the combo box, load the affected input, then
 * CheckDisplayStatus. Loading an input also outlines its series on the charts and removes the
 * outline from the series of the input selected before it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using Steema.TeeChart.Styles;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// User control that owns the input list, the current selection and the chart controls. It
	/// needs a live Analyser for its whole life, because its input form and chart count are read on
	/// every layout and display update.
	/// </summary>
	public class usrc_AnalyserSheet : UserControl
    {
        #region AnalysisInputInfo Class Definition

        /// <summary>
        /// Pairs one AnalysisInput with whether it has been calculated and the SeriesCollections
        /// that calculation placed on the charts. Instances are the combo box items themselves, so
        /// selection compares these objects by reference.
        /// </summary>
        private class AnalysisInputInfo
        {
            #region Private Members

            /// <summary>
            /// The input this entry describes; SaveAnalysisInputInfo swaps it for a new object
            /// while the entry itself stays in the list.
            /// </summary>
            private AnalysisInput _aiInput;
            private bool _bCalculated;
            /// <summary>
            /// SeriesCollections returned by Analyser.Calculate; it stays null until a calculation
            /// succeeds and is set back to null when one fails.
            /// </summary>
            private ArrayList _alSeries;

            #endregion

            #region Initialisation

            public AnalysisInputInfo(AnalysisInput input)
            {
                _aiInput = input;
                _bCalculated = false;
                _alSeries = null;
            }

            #endregion

            #region Public Properties

            public AnalysisInput aiInput
            {
                get { return _aiInput; }
                set { _aiInput = value; }
            }

            public bool bCalculated
            {
                get { return _bCalculated; }
                set { _bCalculated = value; }
            }

            public ArrayList alSeries
            {
                get { return _alSeries; }
                set { _alSeries = value; }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Supplies the combo box text, so a pending entry shows as, for example, "Input 1 - Q
            /// *Not Yet Calculated*" and a calculated one as just "Input 1 - Q".
            /// </summary>
            public override string ToString()
            {
                string sCalculated;

                if (_bCalculated)
                {
                    sCalculated = String.Empty;
                }
                else
                {
                    sCalculated = " *Not Yet Calculated*";
                }

                return _aiInput.sName + sCalculated;
            }

            #endregion
        }

        #endregion

        #region Constants and Declarations

        /// <summary>
        /// Error traces below are written only when this switch's configured level includes errors.
        /// </summary>
        private System.Diagnostics.TraceSwitch traswErrorLogging = new System.Diagnostics.TraceSwitch("ErrorLoggingTraceSwitch","Errors logged as a result of base Exception Handling.");

        #region Toolbar and SelectedInput Components
        private System.Windows.Forms.ToolBar tlbrInputCommands;
		private System.Windows.Forms.ToolBarButton tlbbNewInput;
		private System.Windows.Forms.ToolBarButton tlbbDeleteInput;
        private System.Windows.Forms.ToolBarButton tlbbCopyInput;
        private System.Windows.Forms.Label lblSelectedInput;
		private System.Windows.Forms.ComboBox cmbSelectedInput;
        #endregion

        #region Panel Display Components
        private System.Windows.Forms.Panel pnlSelectedInput;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel pnlCalculate;
	    private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Panel pnlInputInterface;
        private System.Windows.Forms.Panel pnlCharts;
        #endregion

        #region Other Display Components
        private System.Windows.Forms.ImageList imglToolbar;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ToolBarButton tlbbRenameInput;
        private System.Windows.Forms.CheckBox chkHighlight;
        private IContainer components;
        #endregion

        #region Private Members
        /// <summary>
        /// Counter used to suggest default names for new inputs; it starts at 1 and only grows,
        /// except when creating an input fails.
        /// </summary>
        private int _iInputNumber = 1;
        private string _sQueryName;
        private Analyser _aAnalyser;
        private ArrayList _alCharts;
        private ArrayList _alInputs;
        /// <summary>
        /// Current selection; LoadAnalysisInputInfo is the one place that sets it to a non-null
        /// entry, and the outlined series on the charts belong to it.
        /// </summary>
        private AnalysisInputInfo _aiSelected;
        /// <summary>
        /// Kept in step with chkHighlight; when false, MarkSeries hides every outline, even for the
        /// selected input.
        /// </summary>
        private bool bHighlight = true;
        #endregion
        #endregion

        #region Initialisation

        public usrc_AnalyserSheet(Analyser analyser, string queryName)
		{
			// The designer controls must exist before Initialise adds the input form and charts to
			// their panels.
			InitializeComponent();
			
			_aAnalyser = analyser;
			_sQueryName = queryName;

			Initialise();
		}

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Only managed child components are released here; the analyser's input form is hosted
            // in a panel but not created here.
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        #region Constructor
        // Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usrc_AnalyserSheet));
            this.tlbrInputCommands = new System.Windows.Forms.ToolBar();
            this.tlbbNewInput = new System.Windows.Forms.ToolBarButton();
            this.tlbbDeleteInput = new System.Windows.Forms.ToolBarButton();
            this.tlbbCopyInput = new System.Windows.Forms.ToolBarButton();
            this.tlbbRenameInput = new System.Windows.Forms.ToolBarButton();
            this.imglToolbar = new System.Windows.Forms.ImageList(this.components);
            this.pnlSelectedInput = new System.Windows.Forms.Panel();
            this.cmbSelectedInput = new System.Windows.Forms.ComboBox();
            this.lblSelectedInput = new System.Windows.Forms.Label();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.pnlInputInterface = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlCalculate = new System.Windows.Forms.Panel();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.pnlCharts = new System.Windows.Forms.Panel();
            this.chkHighlight = new System.Windows.Forms.CheckBox();
            this.pnlSelectedInput.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.pnlInputInterface.SuspendLayout();
            this.pnlCalculate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlbrInputCommands
            // 
            this.tlbrInputCommands.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbbNewInput,
            this.tlbbDeleteInput,
            this.tlbbCopyInput,
            this.tlbbRenameInput});
            this.tlbrInputCommands.DropDownArrows = true;
            this.tlbrInputCommands.ImageList = this.imglToolbar;
            this.tlbrInputCommands.Location = new System.Drawing.Point(0, 0);
            this.tlbrInputCommands.Name = "tlbrInputCommands";
            this.tlbrInputCommands.ShowToolTips = true;
            this.tlbrInputCommands.Size = new System.Drawing.Size(824, 38);
            this.tlbrInputCommands.TabIndex = 0;
            this.tlbrInputCommands.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbrInputCommands_ButtonClick);
            // 
            // tlbbNewInput
            // 
            this.tlbbNewInput.ImageIndex = 0;
            this.tlbbNewInput.Name = "tlbbNewInput";
            this.tlbbNewInput.Text = "New Input";
            this.tlbbNewInput.ToolTipText = "Create a new Input.";
            // 
            // tlbbDeleteInput
            // 
            this.tlbbDeleteInput.ImageIndex = 1;
            this.tlbbDeleteInput.Name = "tlbbDeleteInput";
            this.tlbbDeleteInput.Text = "Delete Input";
            this.tlbbDeleteInput.ToolTipText = "Delete the currently selected Input.";
            // 
            // tlbbCopyInput
            // 
            this.tlbbCopyInput.ImageIndex = 2;
            this.tlbbCopyInput.Name = "tlbbCopyInput";
            this.tlbbCopyInput.Text = "Copy Input";
            this.tlbbCopyInput.ToolTipText = "Copy the currently selected Input.";
            // 
            // tlbbRenameInput
            // 
            this.tlbbRenameInput.ImageIndex = 3;
            this.tlbbRenameInput.Name = "tlbbRenameInput";
            this.tlbbRenameInput.Text = "Rename Input";
            this.tlbbRenameInput.ToolTipText = "Rename the currently selected Input.";
            // 
            // imglToolbar
            // 
            this.imglToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglToolbar.ImageStream")));
            this.imglToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.imglToolbar.Images.SetKeyName(0, "");
            this.imglToolbar.Images.SetKeyName(1, "");
            this.imglToolbar.Images.SetKeyName(2, "");
            this.imglToolbar.Images.SetKeyName(3, "");
            // 
            // pnlSelectedInput
            // 
            this.pnlSelectedInput.Controls.Add(this.cmbSelectedInput);
            this.pnlSelectedInput.Controls.Add(this.lblSelectedInput);
            this.pnlSelectedInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectedInput.Location = new System.Drawing.Point(0, 38);
            this.pnlSelectedInput.Name = "pnlSelectedInput";
            this.pnlSelectedInput.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pnlSelectedInput.Size = new System.Drawing.Size(824, 24);
            this.pnlSelectedInput.TabIndex = 1;
            // 
            // cmbSelectedInput
            // 
            this.cmbSelectedInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSelectedInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectedInput.Location = new System.Drawing.Point(168, 0);
            this.cmbSelectedInput.Name = "cmbSelectedInput";
            this.cmbSelectedInput.Size = new System.Drawing.Size(648, 21);
            this.cmbSelectedInput.TabIndex = 1;
            this.cmbSelectedInput.SelectedIndexChanged += new System.EventHandler(this.cmbSelectedInput_SelectedIndexChanged);
            // 
            // lblSelectedInput
            // 
            this.lblSelectedInput.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelectedInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedInput.Location = new System.Drawing.Point(8, 0);
            this.lblSelectedInput.Name = "lblSelectedInput";
            this.lblSelectedInput.Size = new System.Drawing.Size(160, 24);
            this.lblSelectedInput.TabIndex = 0;
            this.lblSelectedInput.Text = "Currently Selected Input :";
            this.lblSelectedInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.pnlInputInterface);
            this.pnlInput.Controls.Add(this.pnlCalculate);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInput.Location = new System.Drawing.Point(0, 62);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(824, 70);
            this.pnlInput.TabIndex = 2;
            // 
            // pnlInputInterface
            // 
            this.pnlInputInterface.AutoScroll = true;
            this.pnlInputInterface.Controls.Add(this.lblInfo);
            this.pnlInputInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInputInterface.Location = new System.Drawing.Point(0, 0);
            this.pnlInputInterface.Name = "pnlInputInterface";
            this.pnlInputInterface.Padding = new System.Windows.Forms.Padding(8);
            this.pnlInputInterface.Size = new System.Drawing.Size(712, 70);
            this.pnlInputInterface.TabIndex = 5;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Location = new System.Drawing.Point(8, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(696, 54);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "To get started, click the New Input button above.";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCalculate
            // 
            this.pnlCalculate.Controls.Add(this.btnCalculate);
            this.pnlCalculate.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCalculate.Location = new System.Drawing.Point(712, 0);
            this.pnlCalculate.Name = "pnlCalculate";
            this.pnlCalculate.Padding = new System.Windows.Forms.Padding(8);
            this.pnlCalculate.Size = new System.Drawing.Size(112, 70);
            this.pnlCalculate.TabIndex = 4;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCalculate.Location = new System.Drawing.Point(8, 8);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(96, 54);
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // pnlCharts
            // 
            this.pnlCharts.AutoScroll = true;
            this.pnlCharts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCharts.Location = new System.Drawing.Point(0, 132);
            this.pnlCharts.Name = "pnlCharts";
            this.pnlCharts.Size = new System.Drawing.Size(824, 268);
            this.pnlCharts.TabIndex = 3;
            // 
            // chkHighlight
            // 
            this.chkHighlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkHighlight.Checked = true;
            this.chkHighlight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHighlight.Location = new System.Drawing.Point(656, 8);
            this.chkHighlight.Name = "chkHighlight";
            this.chkHighlight.Size = new System.Drawing.Size(160, 24);
            this.chkHighlight.TabIndex = 0;
            this.chkHighlight.Text = "Highlight Selected Series?";
            this.chkHighlight.CheckedChanged += new System.EventHandler(this.chkHighlight_CheckedChanged);
            // 
            // usrc_AnalyserSheet
            // 
            this.Controls.Add(this.chkHighlight);
            this.Controls.Add(this.pnlCharts);
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.pnlSelectedInput);
            this.Controls.Add(this.tlbrInputCommands);
            this.Name = "usrc_AnalyserSheet";
            this.Size = new System.Drawing.Size(824, 400);
            this.Resize += new System.EventHandler(this.usc_AnalyserSheet_Resize);
            this.pnlSelectedInput.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.pnlInputInterface.ResumeLayout(false);
            this.pnlCalculate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #endregion

        #region Private Procedures

        #region Public Properties

        /// <summary>
        /// Setting this also retitles every chart, so a chart's title stays "Chart n - query" with
        /// n counted from 1.
        /// </summary>
        public string sQueryName
        {
            get { return _sQueryName; }
            set 
            { 
                _sQueryName = value;

                for (int i = 0; i < _aAnalyser.NumCharts; i++)
                {
                    ((usrc_AnalyserChart)_alCharts[i]).sChartTitle = String.Format("Chart {0} - {1}", i + 1, _sQueryName);
                }
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Counts non-overlapping matches by moving past each match, so counting "aa" in "aaaa"
        /// gives 2 and in "aaa" gives 1.
        /// </summary>
        protected int CountOccurencesOfStringInString(string toCount, string countIn)
        {
            int count = 0;
            int index = 0;

            while((index = countIn.IndexOf(toCount, index)) != -1)
            {
               index += toCount.Length;
               count++;
            }

            return count;
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Resets the shared input form, docks it into the input panel, and creates one chart per
        /// Analyser.NumCharts. Each chart is stored in _alCharts in the same order as the panel,
        /// and calculation and retitling index that list.
        /// </summary>
        private void Initialise()
        {
            _aAnalyser.acInputForm.ResetInputForm();
            pnlInputInterface.Controls.Add(_aAnalyser.acInputForm);
            _aAnalyser.acInputForm.Dock = DockStyle.Fill;

            if (_alCharts == null)
            {
                _alCharts = new ArrayList();
            }

            for (int i = 0; i < _aAnalyser.NumCharts; i++)
            {
                usrc_AnalyserChart newChart = new usrc_AnalyserChart();
                newChart.sChartTitle = String.Format("Chart {0} - {1}", i + 1, _sQueryName);
                _alCharts.Add(newChart);
                pnlCharts.Controls.Add(newChart);
            }

            if (_alInputs == null)
            {
                _alInputs = new ArrayList();
            }

            // Sizing happens here once and again on each resize; CheckDisplayStatus then hides the
            // form behind the info label while there are no inputs.
            LayoutCharts();

            CheckDisplayStatus();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Errors while laying out charts during a resize are traced instead of being raised from
        /// the event.
        /// </summary>
        private void usc_AnalyserSheet_Resize(object sender, EventArgs e)
        {
            try
            {
                LayoutCharts();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(traswErrorLogging.TraceError, ex.Message, ex.ToString());
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Gives each chart the full panel width and either an equal share of the height or, for
        /// three or more, half of it, minus a 5 pixel gap. For example, a 268 pixel panel gives 263
        /// for one chart, 129 for two, and 129 for each of three, with the auto-scrolling panel
        /// showing the rest. Docking to the top stacks the charts.
        /// </summary>
        private void LayoutCharts()
        {
            if (_alCharts != null)
            {
                int iChartAreaWidth = this.pnlCharts.Width;
                int iChartAreaHeight;

                if (_alCharts.Count <= 2)
                {
                    iChartAreaHeight = this.pnlCharts.Height / _alCharts.Count;
                }
                else
                {
                    iChartAreaHeight = this.pnlCharts.Height / 2;
                }

                iChartAreaHeight -= 5;

                for (int i = 0; i < _alCharts.Count; i++)
                {
                    usrc_AnalyserChart chart = (usrc_AnalyserChart)_alCharts[i];

                    chart.Size = new Size(iChartAreaWidth, iChartAreaHeight);
                    chart.Dock = DockStyle.Top;
                }
            }
        }

        #endregion

        #region Control Management

        /// <summary>
        /// Makes the buttons match the list. With no inputs it hides the form and shows the hint;
        /// with inputs and nothing selected it picks the first combo item. This relies on
        /// RefreshInputComboBox having filled the combo before it is called.
        /// </summary>
        private void CheckDisplayStatus()
        {
            if (_alInputs != null)
            {
                if (_alInputs.Count <= 0)
                {
                    this.tlbbDeleteInput.Enabled = false;
                    this.tlbbCopyInput.Enabled = false;
                    this.tlbbRenameInput.Enabled = false;
                    this.btnCalculate.Enabled = false;

                    this._aAnalyser.acInputForm.Visible = false;
                    this.lblInfo.Show();
                }
                else
                {
                    if (_aiSelected == null)
                    {
                        cmbSelectedInput.SelectedItem = cmbSelectedInput.Items[0];
                        // Called directly so the selection is loaded even where setting
                        // SelectedItem raised no change event.
                        cmbSelectedInput_SelectedIndexChanged(null, null);
                    }

                    this.tlbbDeleteInput.Enabled = true;
                    this.tlbbCopyInput.Enabled = true;
                    this.tlbbRenameInput.Enabled = true;
                    this.btnCalculate.Enabled = true;

                    this._aAnalyser.acInputForm.Show();
                    this.lblInfo.Hide();
                }
            }
        }

         /// <summary>
         /// Turns the whole sheet off or on, for example while work runs elsewhere. On enable, the
         /// per-input buttons are not switched on blindly; CheckDisplayStatus decides them from the
         /// current input count.
         /// </summary>
         public void EnableDisplayButtons(bool enable)
        {
            this.tlbbNewInput.Enabled = enable;
            this.chkHighlight.Enabled = enable;
            this.cmbSelectedInput.Enabled = enable;

            this._aAnalyser.acInputForm.Enabled = enable;

            // Display Buttons
            if (enable)
            {
                CheckDisplayStatus();
            }
            else
            {
                this.tlbbNewInput.Enabled = enable;
                this.tlbbDeleteInput.Enabled = enable;
                this.tlbbCopyInput.Enabled = enable;
                this.tlbbRenameInput.Enabled = enable;
                this.btnCalculate.Enabled = enable;
            }

            // Each chart's own buttons follow the same switch.
            for (int i = 0; i < _alCharts.Count; i++)
            {
                usrc_AnalyserChart chart = (usrc_AnalyserChart)_alCharts[i];

                chart.chtChart.Enabled = enable;
                chart.EnableDisplayButtons(enable);
            }
        }

        #endregion

        #region Input Management

        /// <summary>
        /// Rebuilds the combo from _alInputs so item text from ToString shows new names and
        /// calculated states. Clearing can leave no selected item, and LoadAnalysisInputInfo
        /// ignores a null item, so any change event raised here does nothing.
        /// </summary>
        private void RefreshInputComboBox()
        {
            cmbSelectedInput.Items.Clear();

            if (_alInputs != null)
            {
                foreach (AnalysisInputInfo aiInfo in _alInputs)
                {
                    cmbSelectedInput.Items.Add(aiInfo);
                }
            }
        }

        /// <summary>
        /// Makes an entry the selection; null entries and entries no longer in the list are
        /// ignored. Setting SelectedItem can raise SelectedIndexChanged, which calls back here, but
        /// on that nested call the combo already matches _aiSelected, so the nesting stops after
        /// one level.
        /// </summary>
        private void LoadAnalysisInputInfo(AnalysisInputInfo inputInfo)
        {
            if (inputInfo != null && _alInputs.Contains(inputInfo))
            {
                // Unselect the last selected Input...
                if ((_aiSelected != null) && (_aiSelected.alSeries != null))
                {
                    foreach (SeriesCollection scoll in this._aiSelected.alSeries)
                    {
                        MarkSeries(scoll, false);
                    }
                }

                // Select the passed in Input...
                _aiSelected = inputInfo;

                if (_aiSelected.alSeries != null)
                {
                    foreach (SeriesCollection scoll in this._aiSelected.alSeries)
                    {
                        MarkSeries(scoll, true);
                    }
                }

                // Update the Input Form...
                _aAnalyser.acInputForm.FillInputForm(_aiSelected.aiInput);

                if (_aiSelected != cmbSelectedInput.SelectedItem)
                {
                    cmbSelectedInput.SelectedItem = _aiSelected;

                    // need to fire the Index Changed event if we select this item for the first time...
                    // if we have selected an item already, then this will have been fired anyway.
                    cmbSelectedInput_SelectedIndexChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Applies the mark to every Series in one collection through the Series overload.
        /// </summary>
        private void MarkSeries(SeriesCollection seriesCollection, bool selected)
        {
            // recursive call to handle SeriesItems...
            foreach (Series series in seriesCollection)
            {
                MarkSeries(series, selected);
            }
        }

        /// <summary>
        /// Outlines a Bar, Line or Points series with a 5 pixel yellow pen when it is selected and
        /// highlighting is on, and hides that pen otherwise. Series of any other type are left as
        /// they are.
        /// </summary>
        private void MarkSeries(Series series, bool selected)
        {
            // Check that the bHighlight bool is true.  If not we just want to set the OutLine/ Pen Visible = false.
            bool selectedOrOutline = selected;

            if (!bHighlight)
            {
                selectedOrOutline = bHighlight;
            }

            if (series is Bar)
            {
                if (selectedOrOutline)
                {
                    ((Bar)series).Pen.Width = 5;
                    ((Bar)series).Pen.Color = Color.Yellow;
                    ((Bar)series).Pen.Visible = true;
                }
                else
                {
                    ((Bar)series).Pen.Visible = false;
                }
            }
            
            if (series is Line)
            {
                if (selectedOrOutline)
                {
                    ((Line)series).OutLine.Width = 5;
                    ((Line)series).OutLine.Color = Color.Yellow;
                    ((Line)series).OutLine.Visible = true;
                }
                else
                {
                    ((Line)series).OutLine.Visible = false;
                }
            }
            
            if (series is Points)
            {
                if (selectedOrOutline)
                {
                    ((Points)series).Pointer.Pen.Width = 5;
                    ((Points)series).Pointer.Pen.Color = Color.Yellow;
                    ((Points)series).Pointer.Pen.Visible = true;
                }
                else
                {
                    ((Points)series).Pointer.Pen.Visible = false;
                }
            }
        }

        /// <summary>
        /// Appends the entry, shows it in the combo and selects it; the entry stays uncalculated
        /// until Calculate runs.
        /// </summary>
        private void AddAnalysisInputInfo(AnalysisInputInfo inputInfo)
        {
            _alInputs.Add(inputInfo);

            RefreshInputComboBox();

            LoadAnalysisInputInfo(inputInfo);

            CheckDisplayStatus();
        }
        
        /// <summary>
        /// Replaces the entry's input with newInput but keeps the old name, because the form's
        /// values carry no name of their own. Renaming calls this with the entry's own input, which
        /// makes the name copy a no-op.
        /// </summary>
        private void SaveAnalysisInputInfo(AnalysisInputInfo inputInfo, AnalysisInput newInput)
        {
            newInput.sName = inputInfo.aiInput.sName;
            inputInfo.aiInput = newInput;
            
            RefreshInputComboBox();

            LoadAnalysisInputInfo(inputInfo);

            CheckDisplayStatus();
        }

        /// <summary>
        /// Clearing each collection takes the deleted input's series off the charts. After that the
        /// deleted entry is no longer in the list, so it cannot be selected again.
        /// </summary>
        private void DeleteAnalysisInputInfo(AnalysisInputInfo inputInfo)
        {
            // Remove from the internal collection, and from any SeriesCollections
            _alInputs.Remove(inputInfo);
            if (inputInfo.alSeries != null)
            {
                foreach (SeriesCollection scoll in inputInfo.alSeries)
                {
                    scoll.Clear();
                }
            }

            // Change the currently selected _aiSelected...
            RefreshInputComboBox();
            if (_aiSelected == inputInfo)
            {
                if (_alInputs.Count > 0)
                {
                    // _aiSelected is changed before loading, so the unmark step acts on the new
                    // selection instead of on the deleted entry's series, which are already
                    // cleared.
                    _aiSelected = (AnalysisInputInfo)cmbSelectedInput.Items[0];
                    LoadAnalysisInputInfo(_aiSelected);
                }
                else
                {
                    _aiSelected = null;
                }
            }

            CheckDisplayStatus();

            // Now delete from the other charts...
            foreach (usrc_AnalyserChart chart in _alCharts)
            {
                // Each chart rebuilds its series list so the cleared series disappear from it.
                chart.RefreshSeriesList();
            }
        }

        /// <summary>
        /// Renames the input and tries to update the titles of its series in place. A title that
        /// holds the old name once is edited directly. If any title holds it more than once, the
        /// replacement is unclear, so the whole input is recalculated instead: with old name "A"
        /// and title "A vs A" the count is 2.
        /// </summary>
        private void RenameAnalysisInputInfo(AnalysisInputInfo inputInfo, string newInputName)
        {
            #region Local Variable Declarations
            
            bool bRecalculate = false;
            // The old name is captured before it is overwritten, so titles can still be searched
            // for it.
            string sInputName = inputInfo.aiInput.sName;
            
            #endregion

            if (inputInfo.aiInput != null)
            {
                inputInfo.aiInput.sName = newInputName;
            }

            if (inputInfo.alSeries != null)
            {
                foreach (SeriesCollection scoll in inputInfo.alSeries)
                {
                    foreach (Series series in scoll)
                    {
                        int iOccurenceOfStringInString = CountOccurencesOfStringInString(sInputName, series.Title);

                        if (iOccurenceOfStringInString > 0)
                        {
                            if (iOccurenceOfStringInString == 1)
                            {
                                series.Title = series.Title.Replace(sInputName, newInputName);
                            }
                            else
                            {
                                bRecalculate = true;
                                // One unclear title is enough; both loops stop and the
                                // recalculation rebuilds every title.
                                break;
                            }
                        }
                    }

                    if (bRecalculate)
                    {
                        break;
                    }
                }
            }

            // if the selected Input name occurs multiple times in the series titles, we will need to recalculate...
            if (bRecalculate)
            {
                this.CalculateAnalysisInputInfo(inputInfo);
            }
            else
            {
                // Refreshes the combo text with the new name and re-selects the entry.
                SaveAnalysisInputInfo(inputInfo, inputInfo.aiInput);
                LoadAnalysisInputInfo(inputInfo);
            }

            CheckDisplayStatus();
        }

        /// <summary>
        /// Replaces the input's series on the charts with a fresh calculation and shows a wait
        /// cursor meanwhile. Old collections are cleared first so the charts don't show stale
        /// series next to new ones. If calculation fails, the user is told and the entry goes back
        /// to uncalculated with no series.
        /// </summary>
        private void CalculateAnalysisInputInfo(AnalysisInputInfo inputInfo)
        {
            Cursor crPrevious = System.Windows.Forms.Cursor.Current;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Clear the current series if any before recalculating...
            if (inputInfo.alSeries != null)
            {
                foreach(SeriesCollection scoll in inputInfo.alSeries)
                {
                    scoll.Clear();
                }
            } 

            // Now create new SeriesCollections and add to the respective Charts, then update our internal list of series collections...
            try
            {
                // The Analyser receives the charts list and returns the collections it created, so
                // the same list can later clear or highlight them.
                inputInfo.alSeries = _aAnalyser.Calculate(inputInfo.aiInput, _alCharts);
                
                inputInfo.bCalculated = true;
            } 
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Could not calculate selected Input. The following error occurred:\n\nException:\n{0}", ex.Message), "Calculate Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Clear any series that may have been added...
                if (inputInfo.alSeries != null)
                {
                    foreach(SeriesCollection scoll in inputInfo.alSeries)
                    {
                        scoll.Clear();
                    }
                }
                inputInfo.alSeries = null;

                inputInfo.bCalculated = false;
            }
            
            // may as well refresh just in case a new Item has been added to the charts.
            foreach (usrc_AnalyserChart chart in _alCharts)
            {
                chart.RefreshSeriesList();
            }

            // The combo is rebuilt so the "Not Yet Calculated" suffix matches the outcome, and
            // loading the entry again applies the highlight to the new series.
            RefreshInputComboBox();

            LoadAnalysisInputInfo(inputInfo);

            CheckDisplayStatus();

            System.Windows.Forms.Cursor.Current = crPrevious;
        }
        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the current inputs, in list order, under the analyser's name; it returns null
        /// only if the list was never created.
        /// </summary>
        public AnalysisInputList GetInputs()
        {
            if (_alInputs != null)
            {
                AnalysisInputList listInputs = new AnalysisInputList(this._aAnalyser.Name);
                
                foreach (AnalysisInputInfo aiInfo in _alInputs)
                {
                    listInputs.Add(aiInfo.aiInput);
                }

                return listInputs;
            }

            return null;
        }

        /// <summary>
        /// Replaces all inputs with the given ones. It deletes the current entries from a copy of
        /// the list, since DeleteAnalysisInputInfo removes from _alInputs while the loop runs. Each
        /// given input is then added, saved, calculated and reported to a progress window, one at a
        /// time.
        /// </summary>
        public void SetInputs(AnalysisInputList ailInputs)
        {
            Cursor crPrevious = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (_alInputs != null)
            {
                // Clear the Current List...
                foreach (AnalysisInputInfo aiI in new ArrayList(_alInputs))
                {
                    DeleteAnalysisInputInfo(aiI);
                }

                // Now take the set of Inputs and create them so...
                using (frm_Progress frm = new frm_Progress(ailInputs.Count))
                {
                    AnalysisInputInfo aiNew;
                    int i = 1;
                    
                    foreach (AnalysisInput input in ailInputs)
                    {
                        aiNew = new AnalysisInputInfo(input);

                        AddAnalysisInputInfo(aiNew);
                        // Saving with the entry's own input keeps its name and refreshes the combo
                        // and selection before the calculation runs.
                        SaveAnalysisInputInfo(aiNew, aiNew.aiInput);
                        CalculateAnalysisInputInfo(aiNew);

                        frm.UpdateProgress(String.Format("Loading Input: {0}", input.sName), i++);
                    }
                }
            }
            
            Cursor.Current = crPrevious;
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Dispatches the four toolbar buttons; the delete, copy and rename actions act only when
        /// an input is selected. Any error escaping an action is traced, not shown.
        /// </summary>
        private void tlbrInputCommands_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
            try
            {
                if (e.Button == this.tlbbNewInput)
                {
                    // Work out the next Input Number...
                    int iInputNumber = _iInputNumber++;

                    // Get the Input Name from the user...
                    frm_NameInput frmName = new frm_NameInput("Please enter a name for this New Input. This name should uniquely identify the Input.");
                    frmName.sName = String.Format("Input {0} - {1}", iInputNumber, _sQueryName);
                    
                    if (frmName.ShowDialog() == DialogResult.OK)
                    {
                        // Open the specified flavour input form...
                        _aAnalyser.acInputForm.ResetInputForm();
                        
                        try
                        {
                            // Create the new Input...
                            AnalysisInput newInput = _aAnalyser.acInputForm.GetInput();
                            newInput.sName = frmName.sName;
                            AnalysisInputInfo aiInfo = new AnalysisInputInfo(newInput);
                            
                            // Now add it (which will show the form as well)...
                            AddAnalysisInputInfo(aiInfo);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(String.Format("Could not create a New Input. The following error occurred:\n\nException:\n{0}", ex.Message), "New Input Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Gives back the number taken above when the new input could not be
                            // built.
                            _iInputNumber--;
                        }
                    }

                    CheckDisplayStatus();
                }
                else if (e.Button == this.tlbbDeleteInput)
                {
                    if (_aiSelected != null)
                    {
                        if (MessageBox.Show("Are you sure you wish to delete this Input from the Query?", "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DeleteAnalysisInputInfo(_aiSelected);
                        }
                    }

                    CheckDisplayStatus();
                }
                else if (e.Button == this.tlbbCopyInput)
                {
                    if (_aiSelected != null)
                    {
                        // Get a Copy of the Current Input
                        _aAnalyser.acInputForm.FillInputForm(_aiSelected.aiInput);
                        // The copy is built from the selected input's values as the form reads
                        // them back, and it is named separately below.
                        AnalysisInputInfo aiInfoCopy = new AnalysisInputInfo(_aAnalyser.acInputForm.GetInput());

                        // Set the Name...
                        frm_NameInput frmName = new frm_NameInput("Enter the name of the copied Input.");
                        frmName.sName = String.Format("Copy of {0}", _aiSelected.aiInput.sName);
                        
                        if (frmName.ShowDialog() == DialogResult.OK)
                        {
                            aiInfoCopy.aiInput.sName = frmName.sName;
                            AddAnalysisInputInfo(aiInfoCopy);
                        }
                    }

                    CheckDisplayStatus();
                }
                else if (e.Button == this.tlbbRenameInput)
                {
                    if (_aiSelected != null)
                    {
                        frm_NameInput frmName = new frm_NameInput("Enter the new name for this Input.");
                        frmName.sName = _aiSelected.aiInput.sName;
                        
                        if (frmName.ShowDialog() == DialogResult.OK)
                        {
                            // The selection is passed in because renaming may recalculate the
                            // input and reload it.
                            RenameAnalysisInputInfo(_aiSelected, frmName.sName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(traswErrorLogging.TraceError, ex.Message, ex.ToString());
            }
		}

        /// <summary>
        /// Loads whatever the combo now shows; other methods call this directly with null arguments
        /// to force a reload of the current item.
        /// </summary>
        private void cmbSelectedInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadAnalysisInputInfo((AnalysisInputInfo)cmbSelectedInput.SelectedItem);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(traswErrorLogging.TraceError, ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Reads the form into a new input, stores it on the selected entry and recalculates it. If
        /// reading fails, the form is refilled from the stored input so it shows the last saved
        /// values again, and nothing is saved or calculated.
        /// </summary>
        private void btnCalculate_Click(object sender, System.EventArgs e)
        {
            #region Local Variable Declarations
            
            Cursor crPrevious = Cursor.Current;

            #endregion

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                AnalysisInput aiNew = null;

                // Read the input...
                try
                {
                    aiNew = _aAnalyser.acInputForm.GetInput();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Could not get the current Input. The following error occurred:\n\nException:\n{0}", ex.Message), "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _aAnalyser.acInputForm.FillInputForm(_aiSelected.aiInput);
                }
                
                if (aiNew != null)
                {
                    // Saving first keeps the entry's name and swaps in the new values that the
                    // calculation then reads.
                    SaveAnalysisInputInfo(_aiSelected, aiNew);
                    CalculateAnalysisInputInfo(_aiSelected);
                }

                Cursor.Current = crPrevious;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(traswErrorLogging.TraceError, ex.Message, ex.ToString());
                Cursor.Current = crPrevious;
            }
        }

        /// <summary>
        /// Flips the flag on each change and writes it back to the box; since the flag follows the
        /// box, this normally leaves the box unchanged. Reloading the current item then reapplies
        /// MarkSeries with the new highlight setting.
        /// </summary>
        private void chkHighlight_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                bHighlight = !bHighlight;
                chkHighlight.Checked = bHighlight;

                cmbSelectedInput_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLineIf(traswErrorLogging.TraceError, ex.Message, ex.ToString());
            }
        }

        #endregion
    }
}
