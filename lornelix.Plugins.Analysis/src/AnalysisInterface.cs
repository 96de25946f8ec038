/*
 * Hosts one tab per analyser type found in this assembly and coordinates locking, help display and
 * query files across those tabs. At construction the designer layout is built and LoadAnalysers
 * reflects over the executing assembly to create every public concrete Analyser subclass. The tab
 * named by AnalysisSettings.SelectedAnalyserName is then selected. The analysers SortedList maps
 * each Analyser instance to its TabPage, and every lookup by analyser or by name goes through it.
 * Each tab holds a usrc_AnalyserBase, which calls back into ShowHelp. LockDisplay sets the Locked
 * flag, which the Selecting handler reads to block tab changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using lornelix.Plugins.Analysis.ProductionPlanning;
namespace lornelix.Plugins.Analysis
{
	public class AnalysisInterface : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Has the same switch name as the one in usrc_AnalyserBase, so both follow one configured
		/// trace level.
		/// </summary>
		public static TraceSwitch ErrorLoggingTraceSwitch = new TraceSwitch("ErrorLoggingTraceSwitch","Errors due to Exception Handling");

		private System.ComponentModel.Container components;
		private System.Windows.Forms.TabControl analysisTabControl;
		private System.Windows.Forms.TabPage currentTab;

		private WidgetForm widgetForm;
		private AnalysisSettingsForm settingsForm;
		private frm_HelpPage _helpPage;

		/// <summary>
		/// Keys are Analyser instances and values are their TabPages; because it is a SortedList,
		/// entries are kept in key sort order, not in the order the types were found.
		/// </summary>
		private SortedList analysers = new SortedList();
		/// <summary>
		/// Set by LockDisplay; while true, the Selecting handler cancels every attempt to switch
		/// analyser tab.
		/// </summary>
		private bool Locked = false;

		public AnalysisInterface()
		{
			InitializeComponent();

			this.analysisTabControl.Selecting += new TabControlCancelEventHandler(analysisTabControl_Selecting);

			_helpPage = new frm_HelpPage();
			_helpPage.FormClosing += new FormClosingEventHandler(_helpPage_FormClosing);

			// Must run before SelectAnalyser, which searches the populated list; if the saved name
			// matches no loaded analyser, the selection is left as is.
			LoadAnalysers();
			SelectAnalyser(AnalysisSettings.SelectedAnalyserName);
		}
		#region UI METHODS

		private void LoadAnalysers()
		{
			Assembly a = System.Reflection.Assembly.GetExecutingAssembly();

			foreach(Type t in a.GetTypes())
			{
				if(t.IsPublic && (!t.IsAbstract) && t.IsClass && IsAnalyser(t))
				{
					Analyser analyser = null;
					try
					{
						// CreateInstance needs a public parameterless constructor; a failure here
						// or while reading the input form is reported through Trace.Fail, and that
						// type is skipped.
						analyser = (Analyser) a.CreateInstance(t.FullName);

						if (analyser.acInputForm.Visible) // only analysers with a visible input form get a tab
						{
							TabPage tp = new TabPage(analyser.Name);
							analysers.Add(analyser,tp);
							// The base control receives the type name rather than this instance
							// and creates its own Analyser instances from it.
							usrc_AnalyserBase analyserBase = new usrc_AnalyserBase(this,t.FullName);
							tp.Controls.Add(analyserBase);
							analyserBase.Dock = DockStyle.Fill; //Dock the base control to the inner tab of all available GridTabs
						}
					}
					catch(Exception ee)
					{
						Trace.Fail("Can't load Analyser " + t.FullName, ee.ToString());
					}

				}
			}
			// Pages are added only after discovery finishes, so the tab order follows the
			// SortedList's key order.
			foreach(TabPage tp in analysers.Values)
			{
				analysisTabControl.TabPages.Add(tp);
			}

			foreach(Analyser analyser in analysers.Keys)
			{
				if(analyser.SettingsControl != null)
				{
					TabPage tp = new TabPage(analyser.Name);
					tp.Controls.Add(analyser.SettingsControl);
				}
			}
		}

		private bool IsAnalyser(Type t)
		{
			return t.IsSubclassOf(typeof(Analyser));
		}

		// Analysis Selection

		private void SelectAnalyser(string analyser)
		{
			foreach(Analyser a in analysers.Keys)
			{
				if(a.Name == analyser)
				{
					SelectAnalyser(a);
					return;
				}
			}
		}

		private void SelectAnalyser(Analyser analyser)
		{
			TabPage t = (TabPage) analysers[analyser];
			analysisTabControl.SelectedTab = t;
		}
		public void ToggleEnabled (Analyser analyser, bool enabled)
		{
			TabPage t = (TabPage) analysers[analyser];
			// Only the tab's child controls are toggled; the tab itself stays selectable.
			foreach (Control c in t.Controls)
			{
				c.Enabled = enabled;
			}
		}

		public void ToggleEnabled(string analysisName,bool enabled)
		{
			foreach(Analyser a in analysers.Keys)
			{
				if(a.Name == analysisName)
				{
					ToggleEnabled(a,enabled);
					return;
				}
			}
		}

		public void ToggleEnabled( bool enabled )
		{
			this.Enabled = enabled;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Disposed explicitly because its closing handler only hides it.
				_helpPage.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion UI METHODS

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.analysisTabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// analysisTabControl
			// 
			this.analysisTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analysisTabControl.Location = new System.Drawing.Point(0, 0);
			this.analysisTabControl.Name = "analysisTabControl";
			this.analysisTabControl.SelectedIndex = 0;
			this.analysisTabControl.Size = new System.Drawing.Size(840, 648);
			this.analysisTabControl.TabIndex = 3;
			// 
			// AnalysisInterface
			// 
			this.Controls.Add(this.analysisTabControl);
			this.Name = "AnalysisInterface";
			this.Size = new System.Drawing.Size(840, 648);
			this.ResumeLayout(false);
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// Locking blocks analyser tab changes and switches the display buttons of the currently
		/// selected tab's base control.
		/// </summary>
		public void LockDisplay(bool locked)
		{
			if(locked)
			{
				Locked = true;
				EnableButtonControls(false);
			}
			else
			{
				Locked = false;
				EnableButtonControls(true);
			}
		}

		private void EnableButtonControls(bool enable)
		{
			try
			{
				// Assumes the selected page's first control is the usrc_AnalyserBase added in
				// LoadAnalysers; with no tabs, SelectedIndex is -1, indexing throws, and the
				// exception text is shown instead of propagating.
				TabPage page = this.analysisTabControl.TabPages[this.analysisTabControl.SelectedIndex];
				usrc_AnalyserBase ana = (usrc_AnalyserBase)(page.Controls[0]);
				ana.EnableDisplayButtons(enable );
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message + exc.StackTrace);
			}
		}

		public void ShowHelp(System.Windows.Forms.UserControl helpMessage)
		{
			_helpPage.LoadHelpControl(helpMessage);
			_helpPage.Visible = true;
			_helpPage.Focus();
		}

		public void LoadQuery()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "deSide query files (*.dsd)|*.dsd|All files (*.*)|*.*";
			if(openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				QueryList qlQueryList = null;

				SoapFormatter formatter = new SoapFormatter();
				// The Simple assembly format and the QueryFileBinder are set before reading, so
				// stored type names are resolved through that binder.
				formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				formatter.Binder = new QueryFileBinder();

				Analyser analyser = null;

				try
				{
					using(FileStream f = File.Open(openFileDialog.FileName, FileMode.Open))
					{
						qlQueryList =(QueryList) formatter.Deserialize(f);
					}
					// get the analyser name from the Query List
					
					foreach(Analyser currentAnalyser in analysers.Keys)
					{
						if(currentAnalyser.Name == qlQueryList.QueryType)
						{
							analyser = currentAnalyser;
							break;
						}
					}
					SelectAnalyser(analyser);

					AnalyserSheet analyserSheet = (AnalyserSheet)CurrentTab.Controls[0];
					
					analyserSheet.CreateNewChartTab(true,qlQueryList);
				}
				catch(Exception exc)
				{
					MessageBox.Show( this,"Could not load chart. " + exc.Message);
				}

			}
		}
	
		public void SaveQuery(string defaultName,QueryList queries)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.FileName = defaultName;
			saveFileDialog.Filter = "deSide query files (*.dsd)|*.dsd|All files (*.*)|*.*";		
			
			if(saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				SoapFormatter formatter = new SoapFormatter();
				formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				
				try
				{
					// FileMode.Create truncates any existing file, so the chosen path is fully
					// overwritten.
					using(FileStream f = File.Open(saveFileDialog.FileName,FileMode.Create))
					{
						formatter.Serialize(f,queries);
					}
				}
				catch(Exception exc)
				{
					MessageBox.Show( this, "Could not save query. " + exc.Message);
				}

			}
		}

		public TabPage CurrentTab
		{
			get
			{
				return analysisTabControl.SelectedTab;
			}
			set
			{
				analysisTabControl.SelectedTab = value;
			}
		}
		#region Event-Handlers
		private void _helpPage_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close and hiding the form instead keeps the single help form alive
			// for later ShowHelp calls.
			e.Cancel = true;
			_helpPage.Visible = false;
		}

		private void analysisTabControl_Selecting(object sender,System.Windows.Forms.TabControlCancelEventArgs e)
		{
			if(Locked)
			{
				e.Cancel = true;
			}
		}

		private void analysisTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			currentTab = this.analysisTabControl.TabPages[this.analysisTabControl.SelectedIndex];
		}

		#endregion Event-Handlers
		#endregion Public Methods

	}
}
