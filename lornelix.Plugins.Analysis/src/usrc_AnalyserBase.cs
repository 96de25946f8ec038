/*
 * Provides the content of one analyser tab: a toolbar, plus a tab control in which each page is a
 * separate query for the same analyser type. The constructor stores the owning AnalysisInterface
 * and the analyser's full type name. Initialise then creates a default Analyser instance that
 * supplies the name and help content. tlbrQueryCommands_ButtonClick dispatches toolbar clicks by
 * button to create, load, save, remove or rename queries, and every page comes from CreateQuery
 * with its own Analyser instance. After each action other than Help, CheckDisplayStatus keeps
 * Save, Remove and Rename enabled only while a query exists. EnableDisplayButtons sets the _locked
 * flag that blocks query tab switches.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using System.Reflection;

namespace lornelix.Plugins.Analysis
{
	public class usrc_AnalyserBase : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ToolBar tlbrQueryCommands;
		private System.Windows.Forms.TabControl tabcQueries;
		private System.Windows.Forms.ImageList imglToolbarImages;
		private System.Windows.Forms.ImageList imglToolbarIcons;
		private System.Windows.Forms.ToolBarButton tlbbHelp;
		private System.Windows.Forms.ToolBarButton tlbbNewQuery;
		private System.Windows.Forms.ToolBarButton tlbbLoadQuery;
		private System.Windows.Forms.ToolBarButton tlbbSaveQuery;
		private System.Windows.Forms.ToolBarButton tlbbDeleteQuery;
		private System.Windows.Forms.ToolBarButton tlbbRenameQuery;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Has the same switch name as AnalysisInterface.ErrorLoggingTraceSwitch, so both follow
		/// one configured level.
		/// </summary>
		private System.Diagnostics.TraceSwitch traswErrorLogging = 
			new System.Diagnostics.TraceSwitch("ErrorLoggingTraceSwitch",
			"Errors logged as a result of base Exception Handling.");

		/// <summary>
		/// Next number for default query names; it is post-incremented even when the name dialog is
		/// cancelled.
		/// </summary>
		private int _iQueryNumber = 1;
		/// <summary>
		/// Set by EnableDisplayButtons(false); while true, the Selecting handler cancels query tab
		/// switches.
		/// </summary>
		private bool _locked = false;
		private AnalysisInterface _aiInterface;

		private string _sAnalyserFullTypeName;
		/// <summary>
		/// Never hosted on a page; supplies the analyser Name for default names and compatibility
		/// checks, and the help control.
		/// </summary>
		private Analyser _aDefault;


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usrc_AnalyserBase));
			this.tlbrQueryCommands = new System.Windows.Forms.ToolBar();
			this.tlbbNewQuery = new System.Windows.Forms.ToolBarButton();
			this.tlbbLoadQuery = new System.Windows.Forms.ToolBarButton();
			this.tlbbSaveQuery = new System.Windows.Forms.ToolBarButton();
			this.tlbbDeleteQuery = new System.Windows.Forms.ToolBarButton();
			this.tlbbRenameQuery = new System.Windows.Forms.ToolBarButton();
			this.tlbbHelp = new System.Windows.Forms.ToolBarButton();
			this.imglToolbarIcons = new System.Windows.Forms.ImageList(this.components);
			this.imglToolbarImages = new System.Windows.Forms.ImageList(this.components);
			this.tabcQueries = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tlbrQueryCommands
			// 
			this.tlbrQueryCommands.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								 this.tlbbNewQuery,
																								 this.tlbbLoadQuery,
																								 this.tlbbSaveQuery,
																								 this.tlbbDeleteQuery,
																								 this.tlbbRenameQuery,
																								 this.tlbbHelp});
			this.tlbrQueryCommands.Divider = false;
			this.tlbrQueryCommands.DropDownArrows = true;
			this.tlbrQueryCommands.ImageList = this.imglToolbarIcons;
			this.tlbrQueryCommands.Location = new System.Drawing.Point(0, 0);
			this.tlbrQueryCommands.Name = "tlbrQueryCommands";
			this.tlbrQueryCommands.ShowToolTips = true;
			this.tlbrQueryCommands.Size = new System.Drawing.Size(832, 42);
			this.tlbrQueryCommands.TabIndex = 11;
			this.tlbrQueryCommands.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbrQueryCommands_ButtonClick);
			// 
			// tlbbNewQuery
			// 
			this.tlbbNewQuery.ImageIndex = 0;
			this.tlbbNewQuery.Name = "tlbbNewQuery";
			this.tlbbNewQuery.Text = "New Query";
			this.tlbbNewQuery.ToolTipText = "Add a new query to this page.";
			// 
			// tlbbLoadQuery
			// 
			this.tlbbLoadQuery.ImageIndex = 1;
			this.tlbbLoadQuery.Name = "tlbbLoadQuery";
			this.tlbbLoadQuery.Text = "Load Query";
			this.tlbbLoadQuery.ToolTipText = "Load a query from a previously saved file.";
			// 
			// tlbbSaveQuery
			// 
			this.tlbbSaveQuery.ImageIndex = 2;
			this.tlbbSaveQuery.Name = "tlbbSaveQuery";
			this.tlbbSaveQuery.Text = "Save Query";
			this.tlbbSaveQuery.ToolTipText = "Save the currently selected query to file.";
			// 
			// tlbbDeleteQuery
			// 
			this.tlbbDeleteQuery.ImageIndex = 3;
			this.tlbbDeleteQuery.Name = "tlbbDeleteQuery";
			this.tlbbDeleteQuery.Text = "Remove Query";
			this.tlbbDeleteQuery.ToolTipText = "Remove the currently selected query.";
			// 
			// tlbbRenameQuery
			// 
			this.tlbbRenameQuery.ImageIndex = 4;
			this.tlbbRenameQuery.Name = "tlbbRenameQuery";
			this.tlbbRenameQuery.Text = "Rename Query";
			this.tlbbRenameQuery.ToolTipText = "Rename the currently selected Query.";
			// 
			// tlbbHelp
			// 
			this.tlbbHelp.ImageIndex = 5;
			this.tlbbHelp.Name = "tlbbHelp";
			this.tlbbHelp.Text = "Help";
			this.tlbbHelp.ToolTipText = "Help on the Analysis tab.";
			// 
			// imglToolbarIcons
			// 
			this.imglToolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglToolbarIcons.ImageStream")));
			this.imglToolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imglToolbarIcons.Images.SetKeyName(0, "");
			this.imglToolbarIcons.Images.SetKeyName(1, "");
			this.imglToolbarIcons.Images.SetKeyName(2, "");
			this.imglToolbarIcons.Images.SetKeyName(3, "");
			this.imglToolbarIcons.Images.SetKeyName(4, "");
			this.imglToolbarIcons.Images.SetKeyName(5, "");
			// 
			// imglToolbarImages
			// 
			this.imglToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglToolbarImages.ImageStream")));
			this.imglToolbarImages.TransparentColor = System.Drawing.Color.Transparent;
			this.imglToolbarImages.Images.SetKeyName(0, "");
			this.imglToolbarImages.Images.SetKeyName(1, "");
			this.imglToolbarImages.Images.SetKeyName(2, "");
			this.imglToolbarImages.Images.SetKeyName(3, "");
			this.imglToolbarImages.Images.SetKeyName(4, "");
			this.imglToolbarImages.Images.SetKeyName(5, "");
			// 
			// tabcQueries
			// 
			this.tabcQueries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabcQueries.Location = new System.Drawing.Point(0, 42);
			this.tabcQueries.Name = "tabcQueries";
			this.tabcQueries.SelectedIndex = 0;
			this.tabcQueries.Size = new System.Drawing.Size(832, 326);
			this.tabcQueries.TabIndex = 12;
			// 
			// usrc_AnalyserBase
			// 
			this.Controls.Add(this.tabcQueries);
			this.Controls.Add(this.tlbrQueryCommands);
			this.Name = "usrc_AnalyserBase";
			this.Size = new System.Drawing.Size(832, 368);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		
		public usrc_AnalyserBase(AnalysisInterface parent, string analyserName)
		{
			InitializeComponent();

			this.tabcQueries.Selecting += new TabControlCancelEventHandler(tabcQueries_Selecting);

			this._aiInterface = parent;
			this._sAnalyserFullTypeName = analyserName;
			this.Initialise();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void Initialise()
		{
			Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
			this._aDefault = (Analyser) a.CreateInstance(this._sAnalyserFullTypeName);
			// Starts with no queries, so this hides the query tab control and disables Save,
			// Remove and Rename.
			CheckDisplayStatus();
		}

		private void tlbrQueryCommands_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				if(e.Button == this.tlbbNewQuery)
				{
					// Example: the first click yields 1 and the default name "Query 1 - <analyser
					// name>"; a cancelled dialog still consumes the number, so the next default
					// uses 2.
					int queryNumber = this._iQueryNumber ++;
					frm_NameInput frm = new frm_NameInput("Please enter a name for this New Query. This name will be displayed on the tab that contains this Query.");
					frm.sName = string.Format("Query {0} - {1}",queryNumber,this._aDefault.Name);
					if(frm.ShowDialog() == DialogResult.OK)
					{
						tabp_AnalyserSheet analyserSheet = this.CreateQuery(frm.sName);
						if(analyserSheet != null)
						{
							this.tabcQueries.SelectedTab = analyserSheet;
						}
					}
					CheckDisplayStatus();
				}
				else if(e.Button == this.tlbbLoadQuery)
				{
					OpenFileDialog openDialog = new OpenFileDialog();
					openDialog.Filter = "deSide query files (*.dsd)|*.dsd|All files (*.*)|*.*"; 
				
					if(openDialog.ShowDialog(this) == DialogResult.OK)
					{
						FileInfo fileInfo = new FileInfo(openDialog.FileName);
				
						// Ask the user to enter a new name for the Query
						frm_NameInput frm = new frm_NameInput("Your saved query has the following name. You can edit this name if you wish. Click OK when you are finished.");
						string sFileName = fileInfo.Name;
						if(fileInfo.Extension.Length > 0)
						{
							// Strips the extension, so plan.dsd becomes plan; Replace removes
							// every occurrence of the extension text, so q.dsd.dsd also becomes q.
							sFileName = sFileName.Replace(fileInfo.Extension,string.Empty);
						}

						frm.sName = sFileName;
						if(frm.ShowDialog(this) == DialogResult.OK)
						{
							sFileName = frm.sName;
							// The page is created before the file is read so the inputs can be
							// applied to it; on a type mismatch or a read error it is removed
							// again.
							tabp_AnalyserSheet analyserSheet = CreateQuery(sFileName);
							if(analyserSheet != null)
							{
								AnalysisInputList analysisInputs = null;
								SoapFormatter formatter = new SoapFormatter();
								formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
								// A DateTime surrogate selector and the QueryFileBinder are set
								// before deserializing.
								formatter.SurrogateSelector = new DateTimeSurrogateSelector();
								formatter.Binder = new QueryFileBinder();

								try
								{

									using(FileStream file = fileInfo.OpenRead())
									{
										analysisInputs = (AnalysisInputList)formatter.Deserialize(file);
									}

									// A file is accepted only when its stored analyser type equals
									// this tab's analyser Name; otherwise the user is told which
									// analyser it belongs to.
									if(analysisInputs.sAnalyserType == this._aDefault.Name)
									{
										analyserSheet.usrcAnalyserSheet.SetInputs(analysisInputs);
										this.tabcQueries.SelectedTab = analyserSheet;
									}
									else
									{
										MessageBox.Show(string.Format("The Query you are trying to load is not compatible with this Analyser. The Query you selected is for the {0} Analyser.",analysisInputs.sAnalyserType),"Load Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										this.tabcQueries.TabPages.Remove(analyserSheet);
									}
								}
								catch(Exception exc)
								{
									MessageBox.Show(string.Format("The Query failed to Load.\n\nException:\n{0}\n\nStack Trace:\n{1}",exc.Message,exc.StackTrace),"Load Query Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
									Trace.WriteLineIf(this.traswErrorLogging.TraceError,exc.Message,exc.ToString());
									this.tabcQueries.TabPages.Remove(analyserSheet);
								}
							}
						}
					}
					CheckDisplayStatus();
				}
				else if(e.Button == this.tlbbSaveQuery)
				{
					tabp_AnalyserSheet analyserSheet = (tabp_AnalyserSheet)this.tabcQueries.SelectedTab;
					if(analyserSheet != null)
					{
						SaveFileDialog saveDialog = new SaveFileDialog();
						// The default file name is the query name, which Rename keeps in step with
						// the tab text.
						saveDialog.FileName = analyserSheet.usrcAnalyserSheet.sQueryName;
						saveDialog.Filter = "deSide query files (*.dsd)|*.dsd|All files (*.*)|*.*";

						saveDialog.OverwritePrompt = true;
						if(saveDialog.ShowDialog(this)==DialogResult.OK)
						{
							// A null input list means there is nothing to save, and this is
							// reported instead of writing a file.
							AnalysisInputList analysisInputs = analyserSheet.usrcAnalyserSheet.GetInputs();
							if(analysisInputs != null)
							{
								try
								{
									FileInfo fileInfo = new FileInfo(saveDialog.FileName);
									// Always delete the file first to avoid the saved file containing a mixture of the previous saved data and the current data.
									if(fileInfo.Exists)
									{
										fileInfo.Delete();
									}
									// The stream is closed by the using block below once
									// serialization ends or throws.
									FileStream file = fileInfo.Create();
									SoapFormatter formatter = new SoapFormatter();
									formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
									using(file)
									{
										formatter.Serialize(file,analysisInputs);
									}
								}
								catch(Exception exc)
								{
									MessageBox.Show(string.Format("The Query failed to Save.\n\nException:\n{0}\n\nStack Trace:\n{1}",exc.Message,exc.StackTrace),"Load Query Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
									Trace.WriteLineIf(this.traswErrorLogging.TraceError,exc.Message,exc.ToString());
								}
							}
							else
							{
								MessageBox.Show("The selected query contains no inputs. Data has not been saved.","Load Query Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
					}
					CheckDisplayStatus();
				}
				else if(e.Button == this.tlbbDeleteQuery)
				{
					if(MessageBox.Show("Are you sure you wish to delete this query?","Confirm Delete",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{
						// Relies on Remove being disabled while no query exists, since SelectedTab
						// would then be null.
						this.tabcQueries.TabPages.Remove(this.tabcQueries.SelectedTab);
					}
					CheckDisplayStatus();
				}
				else if(e.Button == this.tlbbRenameQuery)
				{
					frm_NameInput frm = new frm_NameInput("Please enter a name for this Query. This name will be displayed on the tab that contains this Query.");
					tabp_AnalyserSheet analyserSheet = (tabp_AnalyserSheet)this.tabcQueries.SelectedTab;
					frm.sName = analyserSheet.usrcAnalyserSheet.sQueryName;
					if(frm.ShowDialog() == DialogResult.OK)
					{
						// Both the sheet's stored query name and the tab caption change, so the
						// later save default matches what the user sees.
						analyserSheet.usrcAnalyserSheet.sQueryName = frm.sName;
						this.tabcQueries.SelectedTab.Text = frm.sName;
					}
					CheckDisplayStatus();
				}
				else if(e.Button == this.tlbbHelp)
				{
					// Shows the default analyser's welcome control in the help form owned by
					// AnalysisInterface.
					this._aiInterface.ShowHelp(this._aDefault.usrcWelcome);
				}
			}
			catch(Exception exc)
			{
				// An exception escaping any branch is only traced under the error switch; the user
				// sees nothing beyond the branch's own messages.
				System.Diagnostics.Trace.WriteLineIf(this.traswErrorLogging.TraceError,exc.Message,exc.ToString());
			}
		}

		private void tabcQueries_Selecting(object sender,System.Windows.Forms.TabControlCancelEventArgs e)
		{
			if(this._locked)
			{
				e.Cancel = true;
			}
		}


		/// <summary>
		/// Visibility and the Save, Remove and Rename buttons depend only on whether at least one
		/// query page exists.
		/// </summary>
		private void CheckDisplayStatus()
		{
			if(this.tabcQueries.TabPages.Count > 0)
			{
				tlbbDeleteQuery.Enabled =true;
				tlbbSaveQuery.Enabled =true;
				tlbbRenameQuery.Enabled =true;
				tabcQueries.Visible = true;
			}
			else
			{
				tlbbDeleteQuery.Enabled =false;
				tlbbSaveQuery.Enabled =false;
				tlbbRenameQuery.Enabled =false;
				tabcQueries.Visible = false;
			}
		}

		/// <summary>
		/// New, Load and Help follow the flag directly. Save, Remove and Rename are switched off
		/// when disabling. When enabling, they are restored through CheckDisplayStatus, so they
		/// stay off if no query exists.
		/// </summary>
		public void EnableDisplayButtons(bool enable)
		{
			tlbbNewQuery.Enabled = enable;
			tlbbLoadQuery.Enabled = enable;
			tlbbHelp.Enabled = enable;
			
			if(enable)
			{
				_locked = false;
				CheckDisplayStatus();
			}
			else
			{
				this._locked = true;
				tlbbSaveQuery.Enabled = enable;
				tlbbRenameQuery.Enabled = enable;
				tlbbDeleteQuery.Enabled = enable;
			}

			try
			{
				if(this.tabcQueries.TabPages.Count > 0)
				{
					// Only the selected query's sheet is told; other pages keep their own button
					// state.
					TabPage page = this.tabcQueries.TabPages[this.tabcQueries.SelectedIndex];
					usrc_AnalyserSheet sheet = (usrc_AnalyserSheet)page.Controls[0];

					sheet.EnableDisplayButtons(enable);
				}
			}
			catch(System.InvalidCastException)// some analysers do not host a usrc_AnalyserSheet
			{
		
			}
		}

		public tabp_AnalyserSheet CreateQuery(string name)
		{
			Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
			// Each query gets a fresh Analyser instance from the stored type name, separate from
			// _aDefault and from the other queries.
			Analyser analyser = (Analyser)a.CreateInstance(this._sAnalyserFullTypeName);
			usrc_AnalyserSheet sheet = new usrc_AnalyserSheet(analyser,name);
			tabp_AnalyserSheet page = new tabp_AnalyserSheet(sheet);
			page.Text = name;
			this.tabcQueries.TabPages.Add(page);
			CheckDisplayStatus();
			return page;
		}
	}
}
