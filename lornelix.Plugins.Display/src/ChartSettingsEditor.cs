/*
 * Lets the user edit one ChartSettings per chart, shown as a tree of charts grouped by each
 * ChartInfo's path of group names. Assigning ChartToChartSettingsMappings rebuilds the tree, and
 * selecting nodes loads the settings of the first selected chart into the tab editors. When an
 * editor reports a change, each selected chart's entry is replaced by a deep copy carrying the new
 * value, and its node text gets the edit prefix. The reset buttons, shown only while
 * DefaultChartSettings is non-null, do the same with copies of the defaults. PriceThresholds is
 * read on every load, so it should be set before the mapping. ChartInfo is the dictionary key,
 * compared by ID, display name and path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace lornelix.Plugins.Display
{
    public class ChartSettingsEditor : UserControl
    {
        #region [ Constants ]

        /// <summary>
        /// Prefix put once at the front of a chart node's text after any edit or reset;
        /// TreeNodeIndicatesEdit checks for it so repeated edits don't stack it.
        /// </summary>
        protected const string EDITED_INDICATOR = "* ";
        /// <summary>
        /// Joins path segments into node Name keys, so the path ["Stocks","Tech"] with the chart
        /// "ACME" gives the Name "Stocks:Tech:ACME".
        /// </summary>
        protected const char NODE_NAME_SEPARATOR = ':';

        #endregion [ /Constants ]

        #region [ Events ]

        #endregion [ /Events ]

        #region [ Variables ]

        /// <summary>
        /// The caller's dictionary itself is kept and edited, so the caller sees the replaced
        /// entries; values are swapped for new copies rather than changed in place.
        /// </summary>
        private Dictionary<ChartInfo, ChartSettings> _ChartToChartSettingsMappings;

        /// <summary>
        /// Handed to the thresholds editor each time a chart's settings are loaded.
        /// </summary>
        private List<PriceThreshold> _PriceThresholds;
        private bool _ChartSettingsPanelVisible;
        /// <summary>
        /// When null, both reset buttons are hidden and disabled, since their handlers deep-copy
        /// this value.
        /// </summary>
        private ChartSettings _DefaultChartSettings;
        #endregion [ /Variables ]
        // Keeps track of tabpage positions when disabling/enabling tabpages
        private Dictionary<TabPage, int> _TabPageToOriginalPositionMappings = new Dictionary<TabPage, int>();    

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabcChartSettings_ChartOptions;
        private System.Windows.Forms.TabPage tabpChartSettings_PriceAxis;
        private System.Windows.Forms.Button btnResetAll;
        private System.Windows.Forms.Button btnChartSettings_Reset;
        private System.Windows.Forms.Panel pnlChartSettings;
        private System.Windows.Forms.Label lblChartSettings_ChartName;
        private AxisSettingsEditor axisChartSettings_PriceAxis;
        /// <summary>
        /// Group nodes have a null Tag and chart nodes carry their ChartInfo, which is how every
        /// handler tells the two apart.
        /// </summary>
        private MultiSelectTreeView trevCharts;
        private System.Windows.Forms.TabPage tabpDisplayedPriceThresholds;
        private PriceThresholdDisplayStatusEditor displayedPriceThresholdsEditor;
        private System.Windows.Forms.Label lblInstructions;

        #region [ Constructors ]

        /// <summary>
        /// The reset buttons start hidden and disabled here and appear only once
        /// DefaultChartSettings is set to a non-null value.
        /// </summary>
        public ChartSettingsEditor()
        {
            InitializeComponent();
        }

        #endregion [ /Constructors ]
        
        #region [ Properties ]
        public Dictionary<ChartInfo, ChartSettings> ChartToChartSettingsMappings
        {
            get
            {
                return _ChartToChartSettingsMappings;
            }
            // Selection is remembered by node Name, which is the full path, so it survives the
            // rebuild; with nothing selected before, the first chart leaf is selected instead.
            set
            {
                List<string> previouslySelectedNodeNames = null;
                if (trevCharts.SelectedNodes.Count > 0)
                {
                    previouslySelectedNodeNames = new List<string>();
                    foreach (TreeNode selectedNode in trevCharts.SelectedNodes)
                    {
                        previouslySelectedNodeNames.Add(selectedNode.Name);
                    }
                }
                _ChartToChartSettingsMappings = value;
                LoadChartToChartSettingsMappingsIntoTreeView(trevCharts, _ChartToChartSettingsMappings);
                if (object.ReferenceEquals(previouslySelectedNodeNames, null))
                {
                    SelectFirstLeafNode(trevCharts, trevCharts.Nodes);
                }
                else
                {
                    // Becomes true once the primary SelectedNode is set; every later match is
                    // added to the selection instead of replacing it.
                    bool first = false;
                    foreach (string selectedNodeName in previouslySelectedNodeNames)
                    {
                        // Searches the whole tree, so a group and a chart sharing the same full
                        // path would both be matched.
                        foreach (TreeNode currentSelectingNode in trevCharts.Nodes.Find(selectedNodeName, true))
                        {
                            // Selecting a group makes AfterSelect add all of its descendants, so
                            // nodes already picked up that way are skipped here.
                            if (!currentSelectingNode.IsSelected)
                            {
                                if (!first)
                                {
                                    trevCharts.SelectedNode = currentSelectingNode;
                                    first = true;
                                }
                                else
                                {
                                    trevCharts.SelectAdditionalNode(currentSelectingNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write-only; the value is only read when a chart's settings are loaded.
        /// </summary>
        public List<PriceThreshold> PriceThresholds
        {
            set
            {
                _PriceThresholds = value;
            }
        }
        protected string DisplayedChartName
        {
            get
            {
                return lblChartSettings_ChartName.Text;
            }
            set
            {
                lblChartSettings_ChartName.Text = value;
            }
        }
        protected bool ChartSettingsPanelVisible
        {
            get
            {
                return _ChartSettingsPanelVisible;
            }
            set
            {
                _ChartSettingsPanelVisible = value;
                if (_ChartSettingsPanelVisible)
                {
                    pnlChartSettings.Show();
                }
                else
                {
                    pnlChartSettings.Hide();
                }
                // Pumps pending window messages so the show or hide takes effect before the setter
                // returns.
                Application.DoEvents();
            }
        }

        public ChartSettings DefaultChartSettings
        {
            get
            {
                return _DefaultChartSettings;
            }
            set
            {
                _DefaultChartSettings = value;
                if (!object.ReferenceEquals(_DefaultChartSettings, null))
                {
                    btnChartSettings_Reset.Visible = true;
                    btnChartSettings_Reset.Enabled = true;
                    btnResetAll.Visible = true;
                    btnResetAll.Enabled = true;
                }
                else
                {
                    btnChartSettings_Reset.Visible = false;
                    btnChartSettings_Reset.Enabled = false;
                    btnResetAll.Visible = false;
                    btnResetAll.Enabled = false;
                }
            }
        }
        #endregion [ /Properties ]

        #region [ Methods ]
        /// <summary>
        /// Builds a node's full path key. For nodes ["A","B"] and name "C" this gives "A:B:C"; for
        /// an empty list it gives just "C". The parent part is always joined with
        /// NODE_NAME_SEPARATOR, and the separator argument is used only before name.
        /// </summary>
        public string GetNodeName(List<string> nodes, string name, char separator)
        {
            string parentNodeName = GetParentNodeName(nodes, NODE_NAME_SEPARATOR);
            if (parentNodeName == string.Empty)
            {
                return name;
            }
            else
            {
                return string.Format("{0}{1}{2}", parentNodeName, separator, name);
            }
        }
        /// <summary>
        /// Appends every segment followed by the separator and then drops the final character, so
        /// ["A","B"] becomes "A:B:" and then "A:B". An empty list gives string.Empty.
        /// </summary>
        public string GetParentNodeName(List<string> nodes, char separator)
        {
            if (nodes.Count <= 0)
            {
                return string.Empty;
            }
            StringBuilder name = new StringBuilder();
            foreach (string nodeName in nodes)
            {
                name.Append(string.Format("{0}{1}", nodeName, separator));
            }
            name.Remove(name.Length - 1, 1);
            return name.ToString();
        }
        //string[0] = name, string[1] = full node name
        public List<string[]> GetAllParentNodeNames(List<string> nodes, char separator)
        {
            
            // Gives one pair per segment, each holding the segment and its path up to that point,
            // so ["A","B"] yields ("A","A") and ("B","A:B"). An empty list gives an empty result.
            List<string[]> allNames = new List<string[]>();
            if (nodes.Count <= 0)
            {
                return allNames;
            }
            StringBuilder name = new StringBuilder();
            foreach (string nodeName in nodes)
            {
                name.Append(string.Format("{0}{1}", nodeName, separator));
                // The trailing separator is trimmed only on the string copy; the builder keeps it
                // so the next segment can be appended straight after.
                allNames.Add(new string[] {nodeName, name.ToString().Remove(name.Length - 1, 1)});
            }
            name.Remove(name.Length - 1, 1);
            return allNames;            
        }

        /// <summary>
        /// Redraw is suspended while the tree is cleared and rebuilt. Each chart node gets the
        /// chart's display name as its text, its full path as its Name and its ChartInfo as its
        /// Tag. Group nodes are created with a null Tag.
        /// </summary>
        protected void LoadChartToChartSettingsMappingsIntoTreeView(TreeView toLoadInto, Dictionary<ChartInfo, ChartSettings> chartToChartSettingsMappings)
        {
            toLoadInto.BeginUpdate();
            toLoadInto.Nodes.Clear();
            foreach (KeyValuePair<ChartInfo, ChartSettings> chartToChartSettings in chartToChartSettingsMappings)
            {
                ChartInfo chartInfo = chartToChartSettings.Key;
                TreeNode displayNode = new TreeNode(chartToChartSettings.Key.DisplayName);
                displayNode.Name = GetNodeName(chartInfo.Nodes,chartInfo.DisplayName,NODE_NAME_SEPARATOR);
                displayNode.Tag = chartToChartSettings.Key;
                
                string parentName = GetParentNodeName(chartInfo.Nodes, NODE_NAME_SEPARATOR);
                // When the full parent path is not found, a chain of group nodes is built from the
                // root, one per segment, reusing the groups that already exist. A chart with no
                // groups sits at the root. A single match takes the chart as a child, and more
                // than one match is rejected.
                TreeNode[] nodes = parentName == string.Empty ? new TreeNode[0] : toLoadInto.Nodes.Find(parentName,true);
                // Find looks at Names across the whole tree, so a chart node whose full path
                // equals this parent path also counts as a match.
                if (nodes.Length <= 0)
                {
                    TreeNode parent = null;
                    foreach(string[] namePair in GetAllParentNodeNames(chartInfo.Nodes, NODE_NAME_SEPARATOR))
                    {
                        // Only the current level is searched, by full path, so a group is reused
                        // only under the same parent. For example, "A:B" is found among A's
                        // children and never elsewhere.
                        TreeNode[] existing = (object.ReferenceEquals(parent, null) ? toLoadInto.Nodes : parent.Nodes).Find(namePair[1], false);
                        if (existing.Length > 0)
                        {
                            parent = existing[0];
                            continue;
                        }
                        TreeNode toAdd = new TreeNode(namePair[0]);
                        toAdd.Name = namePair[1];
                        if (object.ReferenceEquals(parent, null))
                        {
                            toLoadInto.Nodes.Add(toAdd);
                        }
                        else
                        {
                            parent.Nodes.Add(toAdd);
                        }
                        parent = toAdd;
                    }
                    // Parent is still null here only when the chart has no path segments.
                    if (object.ReferenceEquals(parent, null))
                    {
                        toLoadInto.Nodes.Add(displayNode);
                    }
                    else
                    {
                        parent.Nodes.Add(displayNode);
                    }
                }
                else if (nodes.Length == 1)
                {
                    nodes[0].Nodes.Add(displayNode);
                }
                else
                {
                    throw new ArgumentException("The ChartToChartSettings mapping supplied has ChartInfo objects in it that create multiple identically named nodes.");
                }
            }
            toLoadInto.EndUpdate();
        }

        /// <summary>
        /// Depth-first search that selects the first node with no children and returns true to stop
        /// the recursion. Because the loader creates groups only on the way to a chart, such a node
        /// is a chart. The result is false for an empty tree.
        /// </summary>
        protected bool SelectFirstLeafNode(TreeView treeView, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {    
                if (node.Nodes.Count == 0)
                {
                    if (treeView.Nodes.Find(node.Name, true).Length > 0) 
                    {
                        treeView.SelectedNode = node;
                        return true;
                    }
                }
                else
                {
                    if (SelectFirstLeafNode(treeView, node.Nodes))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Pre-order list of every descendant, not including the node itself; a leaf gives an empty
        /// list.
        /// </summary>
        protected List<TreeNode> GetAllNodesUnderNode(TreeNode node)
        {
            List<TreeNode> allNodesUnderNode = new List<TreeNode>();
            
            foreach (TreeNode childNode in node.Nodes)
            {
                allNodesUnderNode.Add(childNode);
                allNodesUnderNode.AddRange(GetAllNodesUnderNode(childNode));
            }
            return allNodesUnderNode;
        }

        /// <summary>
        /// Only the axis editor's handler is toggled; the thresholds editor's Changed handler stays
        /// attached from InitializeComponent. Each Enable must follow a Disable, or the handler
        /// would be attached twice and run twice per change.
        /// </summary>
        protected void EnableChangedEventHandlers()
        {
            axisChartSettings_PriceAxis.Changed += new EventHandler(axisChartSettings_PriceAxis_Changed);
        }
        protected void DisableChangedEventHandlers()
        {
            axisChartSettings_PriceAxis.Changed -= new EventHandler(axisChartSettings_PriceAxis_Changed);
        }
        /// <summary>
        /// Detaches the axis handler first, so any Changed raised while the editors are being
        /// filled is not treated as a user edit. A null argument hides the panel and returns with
        /// the handler still detached until the next non-null load. A null section removes its tab,
        /// and a present section restores the tab.
        /// </summary>
        protected void LoadChartSettingsIntoDisplay(ChartSettings chartSettings)
        {
            DisableChangedEventHandlers();         
            if (object.ReferenceEquals(chartSettings, null))
            {
                ChartSettingsPanelVisible = false;
                return;
            }
            if (object.ReferenceEquals(chartSettings.PriceAxis, null))
            {
                DisableTab(tabcChartSettings_ChartOptions, tabpChartSettings_PriceAxis);
            }
            else
            { 
                EnableTab(tabcChartSettings_ChartOptions, tabpChartSettings_PriceAxis);
                axisChartSettings_PriceAxis.AxisSettings = chartSettings.PriceAxis;
            }

            if (object.ReferenceEquals(chartSettings.PriceThresholdDisplayStatuses, null))
            {
                DisableTab(tabcChartSettings_ChartOptions, tabpDisplayedPriceThresholds);
            }
            else
            {
                EnableTab(tabcChartSettings_ChartOptions, tabpDisplayedPriceThresholds);
                // The current threshold list is passed with the chart's display statuses, so the
                // list must be set before this point.
                displayedPriceThresholdsEditor.SetPriceThresholdsAndThresholdDisplayStatuses(_PriceThresholds, chartSettings.PriceThresholdDisplayStatuses);
            }
            ChartSettingsPanelVisible = true;
            EnableChangedEventHandlers();
        }
        
        /// <summary>
        /// Changes only the visible text; the node's Name, used for finding and reselecting nodes,
        /// stays the same.
        /// </summary>
        protected void UpdateTreeNodeToIndicateEdit(TreeNode nodeToEdit)
        {
            if (!TreeNodeIndicatesEdit(nodeToEdit))
            {
                nodeToEdit.Text = EDITED_INDICATOR + nodeToEdit.Text;
            }
        }
        protected bool TreeNodeIndicatesEdit(TreeNode toCheck)
        {
            return toCheck.Text.StartsWith(EDITED_INDICATOR);
        }

        // Disable/enable tabpages; positions are stored in a dictionary
        
        protected void DisableTab(TabControl tabControl, TabPage toDisable)
        {
            // Does nothing if the page is already removed, so a second disable doesn't overwrite
            // the stored index.
            if (tabControl.TabPages.Contains(toDisable))
            {
                // The index is taken before removal because it is the position EnableTab restores.
                int index = tabControl.TabPages.IndexOf(toDisable);
                tabControl.TabPages.Remove(toDisable);
                if (_TabPageToOriginalPositionMappings.ContainsKey(toDisable))
                {
                    _TabPageToOriginalPositionMappings[toDisable] = index;
                }
                else
                {
                    _TabPageToOriginalPositionMappings.Add(toDisable,index);
                }
                // An empty tab control is hidden; EnableTab makes it visible again before
                // inserting a page.
                if (tabControl.TabPages.Count <= 0)
                {
                    tabControl.Visible = false;
                }
            }
        }

        protected void EnableTab(TabControl tabControl, TabPage toEnable)
        {
            if (!tabControl.TabPages.Contains(toEnable))
            {
                int index = 0;
                // A page never disabled before is inserted at the front; one whose old position
                // is past the pages now shown goes at the end.
                if (_TabPageToOriginalPositionMappings.ContainsKey(toEnable))
                {
                    index = _TabPageToOriginalPositionMappings[toEnable];
                }
                tabControl.Visible = true;
                // The stored index is clamped to the current page count. For example, if the
                // thresholds page was stored at 1 and the price axis page is also removed, the
                // count is 0, so it goes in at 0.
                tabControl.TabPages.Insert(Math.Min(index, tabControl.TabPages.Count), toEnable);
                // Repaints the tab control and its children so the reinserted page is drawn.
                tabControl.Invalidate(true);
            }
        }
        #endregion [ /Methods ]

        #region [ Event Handlers ]

        /// <summary>
        /// Copy-on-write: each selected chart gets a deep copy of its own settings with only the
        /// price axis replaced, so its other settings stay as they were. Group nodes are skipped.
        /// </summary>
        private void axisChartSettings_PriceAxis_Changed(object sender, EventArgs e)
        {
            ArrayList selectedNodes = trevCharts.SelectedNodes;
            foreach (TreeNode node in selectedNodes)
            {
                ChartInfo chartInfo = (ChartInfo)node.Tag;
                if (!object.ReferenceEquals(chartInfo, null))
                {
                    UpdateTreeNodeToIndicateEdit(node);
                    // The mapping indexer throws if the chart is not a key, so nodes must come
                    // from the mapping currently loaded.
                    ChartSettings editedChartSettings = _ChartToChartSettingsMappings[chartInfo].DeepCopy();
                    editedChartSettings.PriceAxis = axisChartSettings_PriceAxis.AxisSettings;
                    _ChartToChartSettingsMappings[chartInfo] = editedChartSettings;
                }
            }
        }
        /// <summary>
        /// Same pattern as the axis handler, but it replaces only the threshold display statuses.
        /// </summary>
        private void displayedPriceThresholdsEditor_Changed(object sender, EventArgs e)
        {
            ArrayList selectedNodes = trevCharts.SelectedNodes;
            foreach (TreeNode node in selectedNodes)
            {
                ChartInfo chartInfo = (ChartInfo)node.Tag;
                if (!object.ReferenceEquals(chartInfo, null))
                {
                    UpdateTreeNodeToIndicateEdit(node);
                    ChartSettings editedChartSettings = _ChartToChartSettingsMappings[chartInfo].DeepCopy();
                    editedChartSettings.PriceThresholdDisplayStatuses = displayedPriceThresholdsEditor.PriceThresholdDisplayStatuses;
                    _ChartToChartSettingsMappings[chartInfo] = editedChartSettings;
                }
            }
        }
        /// <summary>
        /// Selecting a group expands it and adds every descendant, subgroups included, to the
        /// selection. The display then follows the count. With no nodes the panel is hidden. With
        /// one node, a chart's settings are loaded, or the panel is hidden for a group. With
        /// several nodes, the first chart in selection order is loaded.
        /// </summary>
        private void trevCharts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Assumes the event always comes with a selected node.
            if (object.ReferenceEquals(trevCharts.SelectedNode.Tag, null))
            {
                trevCharts.SelectedNode.ExpandAll();
                foreach (TreeNode node in GetAllNodesUnderNode(trevCharts.SelectedNode))
                {
                    trevCharts.SelectAdditionalNode(node);
                }
            }
            ArrayList selectedNodes = trevCharts.SelectedNodes;
            if (selectedNodes.Count <= 0)
            {
                LoadChartSettingsIntoDisplay(null);
                DisplayedChartName = string.Empty;
            }
            else
            {
                if (selectedNodes.Count == 1)
                {
                    ChartInfo chartInfo = (ChartInfo)((TreeNode)selectedNodes[0]).Tag;
                    if (object.ReferenceEquals(chartInfo, null))
                    {
                        LoadChartSettingsIntoDisplay(null);
                        DisplayedChartName = string.Empty;
                    }
                    else
                    {                        
                        ChartSettings chartSettings = _ChartToChartSettingsMappings[chartInfo];
                        LoadChartSettingsIntoDisplay(chartSettings);
                        DisplayedChartName = chartInfo.DisplayName;
                    }
                }
                else
                {
                    // Only chart nodes are counted. For example, a group holding one chart gives
                    // two selected nodes but a count of 1, so that chart's own name is shown.
                    int numberOfNodes = 0;
                    ChartInfo firstChartInfo = null;
                    foreach (TreeNode node in selectedNodes)
                    {
                        if (!object.ReferenceEquals(node.Tag, null))
                        {
                            numberOfNodes++;
                            if (object.ReferenceEquals(firstChartInfo, null))
                            {
                                firstChartInfo = (ChartInfo)node.Tag;
                            }
                        }
                    }
                    if (object.ReferenceEquals(firstChartInfo, null))
                    {
                        LoadChartSettingsIntoDisplay(null);
                        DisplayedChartName = string.Empty;
                    }
                    else
                    {
                        ChartSettings chartSettings = _ChartToChartSettingsMappings[firstChartInfo];
                        LoadChartSettingsIntoDisplay(chartSettings);
                        if (numberOfNodes >= 2)
                        {
                            DisplayedChartName = "Multiple Charts Selected. Changes will be applied to all selected charts.";
                        }
                        else
                        {
                            DisplayedChartName = firstChartInfo.DisplayName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each selected chart gets its own copy of the defaults, so a later edit to one chart
        /// can't change another chart or the defaults. Every such chart is marked as edited.
        /// </summary>
        private void btnChartSettings_Reset_Click(object sender, EventArgs e)
        {
            ArrayList selectedNodes = trevCharts.SelectedNodes;
            foreach (TreeNode node in selectedNodes)
            {
                ChartInfo chartInfo = (ChartInfo)node.Tag;
                if (!object.ReferenceEquals(chartInfo, null))
                {
                    UpdateTreeNodeToIndicateEdit(node);
                    ChartSettings defaultChartSettings = _DefaultChartSettings.DeepCopy();
                    _ChartToChartSettingsMappings[chartInfo] = defaultChartSettings;
                }
            }
            // The display shows the defaults even when no chart was selected.
            LoadChartSettingsIntoDisplay(_DefaultChartSettings);
        }
        /// <summary>
        /// Gathers every node in the tree, roots and descendants, and resets every chart among
        /// them. It relies on the defaults being non-null, which the button's visibility
        /// guarantees.
        /// </summary>
        private void btnResetAll_Click(object sender, EventArgs e)
        {
            List<TreeNode> allNodes = new List<TreeNode>();
            foreach (TreeNode node in trevCharts.Nodes)
            {
                allNodes.Add(node);
                allNodes.AddRange(GetAllNodesUnderNode(node));
            }
            foreach (TreeNode node in allNodes)
            {
                ChartInfo chartInfo = (ChartInfo)node.Tag;
                if (!object.ReferenceEquals(chartInfo, null))
                {
                    UpdateTreeNodeToIndicateEdit(node);
                    ChartSettings defaultChartSettings = _DefaultChartSettings.DeepCopy();
                    _ChartToChartSettingsMappings[chartInfo] = defaultChartSettings;
                }
            }
            LoadChartSettingsIntoDisplay(_DefaultChartSettings);
        }
        #endregion [ /Event Handlers ]

        #region [ Component Designer generated code ]
        
        protected override void Dispose(bool disposing)
        {
            // Frees only the designer's component container before the base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tree on the left and the settings panel on the right. The axis editor
        /// starts in automatic mode with the range 0 to 100. The tree's SelectedNodes list is
        /// loaded from the control's resources. Only the thresholds editor's Changed handler is
        /// attached here, because the axis handler is attached and detached by the load routine.
        /// </summary>
        private void InitializeComponent()
        {	
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartSettingsEditor));
            AxisSettings axisChartSettings_PriceAxis_Settings = new AxisSettings();
            this.trevCharts = new lornelix.Plugins.Display.MultiSelectTreeView();
            this.tabcChartSettings_ChartOptions = new System.Windows.Forms.TabControl();
            this.tabpChartSettings_PriceAxis = new System.Windows.Forms.TabPage();
            this.axisChartSettings_PriceAxis = new lornelix.Plugins.Display.AxisSettingsEditor();
            this.tabpDisplayedPriceThresholds = new System.Windows.Forms.TabPage();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.displayedPriceThresholdsEditor = new lornelix.Plugins.Display.PriceThresholdDisplayStatusEditor();
            this.btnResetAll = new System.Windows.Forms.Button();
            this.btnChartSettings_Reset = new System.Windows.Forms.Button();
            this.pnlChartSettings = new System.Windows.Forms.Panel();
            this.lblChartSettings_ChartName = new System.Windows.Forms.Label();
            this.tabcChartSettings_ChartOptions.SuspendLayout();
            this.tabpChartSettings_PriceAxis.SuspendLayout();
            this.tabpDisplayedPriceThresholds.SuspendLayout();
            this.pnlChartSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcChartSettings_ChartOptions
            // 
            this.tabcChartSettings_ChartOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcChartSettings_ChartOptions.Controls.Add(this.tabpChartSettings_PriceAxis);
            this.tabcChartSettings_ChartOptions.Controls.Add(this.tabpDisplayedPriceThresholds);
            this.tabcChartSettings_ChartOptions.Location = new System.Drawing.Point(5, 30);
            this.tabcChartSettings_ChartOptions.Name = "tabcChartSettings_ChartOptions";
            this.tabcChartSettings_ChartOptions.SelectedIndex = 0;
            this.tabcChartSettings_ChartOptions.Size = new System.Drawing.Size(423, 236);
            this.tabcChartSettings_ChartOptions.TabIndex = 7;
            // 
            // tabpChartSettings_PriceAxis
            // 
            this.tabpChartSettings_PriceAxis.Controls.Add(this.axisChartSettings_PriceAxis);
            this.tabpChartSettings_PriceAxis.Location = new System.Drawing.Point(4, 22);
            this.tabpChartSettings_PriceAxis.Name = "tabpChartSettings_PriceAxis";
            this.tabpChartSettings_PriceAxis.Padding = new System.Windows.Forms.Padding(3);
            this.tabpChartSettings_PriceAxis.Size = new System.Drawing.Size(415, 210);
            this.tabpChartSettings_PriceAxis.TabIndex = 0;
            this.tabpChartSettings_PriceAxis.Text = "Price Axis";
            this.tabpChartSettings_PriceAxis.UseVisualStyleBackColor = true;
            // 
            // axisChartSettings_PriceAxis
            // 
            this.axisChartSettings_PriceAxis.AxisMode = lornelix.Plugins.Display.ChartAxisMode.Automatic;
            axisChartSettings_PriceAxis_Settings.Max = new decimal(new int[] { 100, 0, 0, 0});
            axisChartSettings_PriceAxis_Settings.Min = new decimal(new int[] {0,0,0,0});
            axisChartSettings_PriceAxis_Settings.Mode = ChartAxisMode.Automatic;
            this.axisChartSettings_PriceAxis.AxisSettings = axisChartSettings_PriceAxis_Settings;
            this.axisChartSettings_PriceAxis.Location = new System.Drawing.Point(6, 6);
            this.axisChartSettings_PriceAxis.MaxAxisValue = new decimal(new int[] {100,0,0,0});
            this.axisChartSettings_PriceAxis.MinAxisValue = new decimal(new int[] {0,0,0,0});
            this.axisChartSettings_PriceAxis.Name = "axisChartSettings_PriceAxis";
            this.axisChartSettings_PriceAxis.Size = new System.Drawing.Size(141, 101);
            this.axisChartSettings_PriceAxis.TabIndex = 0;
            // 
            // tabpDisplayedPriceThresholds
            // 
            this.tabpDisplayedPriceThresholds.Controls.Add(this.lblInstructions);
            this.tabpDisplayedPriceThresholds.Controls.Add(this.displayedPriceThresholdsEditor);
            this.tabpDisplayedPriceThresholds.Location = new System.Drawing.Point(4, 22);
            this.tabpDisplayedPriceThresholds.Name = "tabpDisplayedPriceThresholds";
            this.tabpDisplayedPriceThresholds.Size = new System.Drawing.Size(415, 210);
            this.tabpDisplayedPriceThresholds.TabIndex = 1;
            this.tabpDisplayedPriceThresholds.Text = "Displayed Price Thresholds";
            this.tabpDisplayedPriceThresholds.UseVisualStyleBackColor = true;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(3, 181);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(407, 26);
            this.lblInstructions.TabIndex = 1;
            this.lblInstructions.Text = "Checking a Price Threshold here displays that threshold on the selected chart(s)." +
                "\r\nUse the \"Price Thresholds\" tab to create new thresholds that can then be used h" +
                "ere.";
            // 
            // displayedPriceThresholdsEditor
            // 
            this.displayedPriceThresholdsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.displayedPriceThresholdsEditor.Location = new System.Drawing.Point(0, 0);
            this.displayedPriceThresholdsEditor.Name = "displayedPriceThresholdsEditor";
            this.displayedPriceThresholdsEditor.Padding = new System.Windows.Forms.Padding(2);
            this.displayedPriceThresholdsEditor.Size = new System.Drawing.Size(412, 179);
            this.displayedPriceThresholdsEditor.TabIndex = 0;
            this.displayedPriceThresholdsEditor.Changed += new System.EventHandler(this.displayedPriceThresholdsEditor_Changed);
            // 
            // btnResetAll
            // 
            this.btnResetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetAll.Enabled = false;
            this.btnResetAll.Location = new System.Drawing.Point(3, 275);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(120, 23);
            this.btnResetAll.TabIndex = 9;
            this.btnResetAll.Text = "Reset All to Default";
            this.btnResetAll.UseVisualStyleBackColor = true;
            this.btnResetAll.Visible = false;
            this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
            // 
            // btnChartSettings_Reset
            // 
            this.btnChartSettings_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChartSettings_Reset.Enabled = false;
            this.btnChartSettings_Reset.Location = new System.Drawing.Point(281, 269);
            this.btnChartSettings_Reset.Name = "btnChartSettings_Reset";
            this.btnChartSettings_Reset.Size = new System.Drawing.Size(147, 23);
            this.btnChartSettings_Reset.TabIndex = 8;
            this.btnChartSettings_Reset.Text = "Reset Selected to Default";
            this.btnChartSettings_Reset.UseVisualStyleBackColor = true;
            this.btnChartSettings_Reset.Visible = false;
            this.btnChartSettings_Reset.Click += new System.EventHandler(this.btnChartSettings_Reset_Click);
            // 
            // pnlChartSettings
            // 
            this.pnlChartSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChartSettings.Controls.Add(this.lblChartSettings_ChartName);
            this.pnlChartSettings.Controls.Add(this.tabcChartSettings_ChartOptions);
            this.pnlChartSettings.Controls.Add(this.btnChartSettings_Reset);
            this.pnlChartSettings.Location = new System.Drawing.Point(130, 3);
            this.pnlChartSettings.Name = "pnlChartSettings";
            this.pnlChartSettings.Size = new System.Drawing.Size(431, 295);
            this.pnlChartSettings.TabIndex = 10;
            // 
            // lblChartSettings_ChartName
            // 
            this.lblChartSettings_ChartName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChartSettings_ChartName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartSettings_ChartName.Location = new System.Drawing.Point(6, 5);
            this.lblChartSettings_ChartName.Name = "lblChartSettings_ChartName";
            this.lblChartSettings_ChartName.Size = new System.Drawing.Size(422, 18);
            this.lblChartSettings_ChartName.TabIndex = 9;
            this.lblChartSettings_ChartName.Text = "Chart Name";
            // 
            // trevCharts
            // 
            this.trevCharts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.trevCharts.HideSelection = false;
            this.trevCharts.Location = new System.Drawing.Point(3, 3);
            this.trevCharts.Name = "trevCharts";
            this.trevCharts.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("trevCharts.SelectedNodes")));
            this.trevCharts.Size = new System.Drawing.Size(121, 266);
            this.trevCharts.TabIndex = 11;
            this.trevCharts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trevCharts_AfterSelect);
            // 
            // ChartSettingsEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trevCharts);
            this.Controls.Add(this.pnlChartSettings);
            this.Controls.Add(this.btnResetAll);
            this.MinimumSize = new System.Drawing.Size(355, 264);
            this.Name = "ChartSettingsEditor";
            this.Size = new System.Drawing.Size(564, 301);
            this.tabcChartSettings_ChartOptions.ResumeLayout(false);
            this.tabpChartSettings_PriceAxis.ResumeLayout(false);
            this.tabpDisplayedPriceThresholds.ResumeLayout(false);
            this.tabpDisplayedPriceThresholds.PerformLayout();
            this.pnlChartSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    /// <summary>
    /// Key of the settings mapping, identified by ID, display name and its path of group names.
    /// </summary>
    public class ChartInfo
    {
        private string _ID;
        private string _DisplayName;
        /// <summary>
        /// Path of group names from the root down to the chart; it is the caller's list as passed
        /// in, and an empty list puts the chart at the root.
        /// </summary>
        private List<string> _Nodes;
        public ChartInfo()
        {
        }
        public ChartInfo(List<string> nodes, string id, string displayName)
        {
            _Nodes = nodes;
            _ID = id;
            _DisplayName = displayName;
        }
        public List<string> Nodes
        {
            get
            {
                return _Nodes;
            }
            set
            {
                _Nodes = value;
            }
        }
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
            }
        }
        /// <summary>
        /// Hashes only the ID, which matches Equals because equal objects share an ID. Changing the
        /// ID while the object is a dictionary key makes it unreachable by lookup.
        /// </summary>
        public override int GetHashCode()
        {
            return _ID.GetHashCode();
        }
        /// <summary>
        /// Compares ID, then display name, then the path item by item with ordinal string equality.
        /// For example, ["A","B"] and ["A","C"] differ at index 1, so the result is false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ChartInfo))
            { 
                return false;
            }
            ChartInfo other = (ChartInfo)obj;
            if (_ID != other._ID)
            {
                return false;
            }
            if (_DisplayName != other._DisplayName)
            {
                return false;
            }
            if (_Nodes.Count != other._Nodes.Count)
            {
                return false;
            }
            for (int i = 0; i < _Nodes.Count;i++)
            {
                if (_Nodes[i] != other._Nodes[i])
                {
                    return false;
                }
            }
            return true; 
        }
    }
}
