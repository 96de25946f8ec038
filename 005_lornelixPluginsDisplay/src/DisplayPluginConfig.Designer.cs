namespace lornelix.Plugins.Display {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DisplayPluginConfig")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DisplayPluginConfig : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DisplayPluginConfig";
            this.Prefix = "";
            this.Namespace = "lornelix.Plugins.Display.DisplayPluginConfig";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePages = new PagesDataTable();
            base.Tables.Add(this.tablePages);
            this.tableControls = new ControlsDataTable();
            base.Tables.Add(this.tableControls);
            this.tablePictureBoxes = new PictureBoxesDataTable();
            base.Tables.Add(this.tablePictureBoxes);
            this.tablePanels = new PanelsDataTable();
            base.Tables.Add(this.tablePanels);
            this.tableTiledPanels = new TiledPanelsDataTable();
            base.Tables.Add(this.tableTiledPanels);
            this.tableMapLabels = new MapLabelsDataTable();
            base.Tables.Add(this.tableMapLabels);
            this.tableMapInterconnectors = new MapInterconnectorsDataTable();
            base.Tables.Add(this.tableMapInterconnectors);
            this.tableFirstLevelTreeNodes = new FirstLevelTreeNodesDataTable();
            base.Tables.Add(this.tableFirstLevelTreeNodes);
            this.tableSecondLevelTreeNodes = new SecondLevelTreeNodesDataTable();
            base.Tables.Add(this.tableSecondLevelTreeNodes);
            this.tableValueTreeNodes = new ValueTreeNodesDataTable();
            base.Tables.Add(this.tableValueTreeNodes);
            this.tableDateCheckers = new DateCheckersDataTable();
            base.Tables.Add(this.tableDateCheckers);
            this.tableTimeSpanValueCheckers = new TimeSpanValueCheckersDataTable();
            base.Tables.Add(this.tableTimeSpanValueCheckers);
            this.tableTeeCharts = new TeeChartsDataTable();
            base.Tables.Add(this.tableTeeCharts);
            this.tableSeries = new SeriesDataTable();
            base.Tables.Add(this.tableSeries);
            this.tableMapLabelsDateCheckers = new MapLabelsDateCheckersDataTable();
            base.Tables.Add(this.tableMapLabelsDateCheckers);
            this.tableMapLabelsTimeSpanValueCheckers = new MapLabelsTimeSpanValueCheckersDataTable();
            base.Tables.Add(this.tableMapLabelsTimeSpanValueCheckers);
            this.tableDateCheckersTimeSpanValueCheckers = new DateCheckersTimeSpanValueCheckersDataTable();
            base.Tables.Add(this.tableDateCheckersTimeSpanValueCheckers);
            this.tableFonts = new FontsDataTable();
            base.Tables.Add(this.tableFonts);
            this.tableScale = new ScaleDataTable();
            base.Tables.Add(this.tableScale);
            this.tableSynchLabelsDateCheckers = new SynchLabelsDateCheckersDataTable();
            base.Tables.Add(this.tableSynchLabelsDateCheckers);
            this.tableSynchLabels = new SynchLabelsDataTable();
            base.Tables.Add(this.tableSynchLabels);
            this.tableSynchLabelsTimeSpanValueCheckers = new SynchLabelsTimeSpanValueCheckersDataTable();
            base.Tables.Add(this.tableSynchLabelsTimeSpanValueCheckers);

            this.AddCascadeConstraint(this.tableMapInterconnectors, "TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapInterconnectors.EXPORTLIMITTimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableMapInterconnectors, "TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapInterconnectors.IMPORTLIMITTimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableMapInterconnectors, "TimeSpanValueCheckersMapInterconnectorsMWFLOW", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapInterconnectors.MWFLOWTimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableSecondLevelTreeNodes, "FirstLevelTreeNodes_SecondLevelTreeNodes", this.tableFirstLevelTreeNodes.FirstLevelTreeNodes_IdColumn, this.tableSecondLevelTreeNodes.FirstLevelTreeNodes_IdColumn);
            this.AddCascadeConstraint(this.tableValueTreeNodes, "SecondLevelTreeNodes_ValueTreeNodes", this.tableSecondLevelTreeNodes.SecondLevelTreeNodes_IdColumn, this.tableValueTreeNodes.SecondLevelTreeNodes_IdColumn);
            this.AddCascadeConstraint(this.tableValueTreeNodes, "TimeSpanValueCheckersMeterTreeNodes", this.tableTimeSpanValueCheckers.IdColumn, this.tableValueTreeNodes.TimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableSeries, "TeeCharts_Series", this.tableTeeCharts.TitleColumn, this.tableSeries.Title_0Column);
            this.AddCascadeConstraint(this.tableSeries, "TimeSpanValueCheckersSeries", this.tableTimeSpanValueCheckers.IdColumn, this.tableSeries.TimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableMapLabelsDateCheckers, "MapLabelsMapLabelsDateCheckers", this.tableMapLabels.IdColumn, this.tableMapLabelsDateCheckers.MapLabelIdColumn);
            this.AddCascadeConstraint(this.tableMapLabelsDateCheckers, "DateCheckersMapLabelsDateCheckers", this.tableDateCheckers.IdColumn, this.tableMapLabelsDateCheckers.DateCheckerIdColumn);
            this.AddCascadeConstraint(this.tableMapLabelsTimeSpanValueCheckers, "MapLabelsMapLabelsTimeSpanValueCheckers", this.tableMapLabels.IdColumn, this.tableMapLabelsTimeSpanValueCheckers.MapLabelIdColumn);
            this.AddCascadeConstraint(this.tableMapLabelsTimeSpanValueCheckers, "TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableDateCheckersTimeSpanValueCheckers, "DateCheckersDateCheckersTimeSpanValueCheckers", this.tableDateCheckers.IdColumn, this.tableDateCheckersTimeSpanValueCheckers.DateCheckerIdColumn);
            this.AddCascadeConstraint(this.tableDateCheckersTimeSpanValueCheckers, "TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers", this.tableTimeSpanValueCheckers.IdColumn, this.tableDateCheckersTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn);
            this.AddCascadeConstraint(this.tableSynchLabelsDateCheckers, "SynchLabelsSynchLabelsDateCheckers", this.tableSynchLabels.IdColumn, this.tableSynchLabelsDateCheckers.SynchLabelIdColumn);
            this.AddCascadeConstraint(this.tableSynchLabelsDateCheckers, "DateCheckersSynchLabelsDateCheckers", this.tableDateCheckers.IdColumn, this.tableSynchLabelsDateCheckers.DateCheckerIdColumn);
            this.AddCascadeConstraint(this.tableSynchLabelsTimeSpanValueCheckers, "SynchLabels_SynchLabelsTimeSpanValueCheckers", this.tableSynchLabels.IdColumn, this.tableSynchLabelsTimeSpanValueCheckers.IdColumn);
            this.AddCascadeConstraint(this.tableSynchLabelsTimeSpanValueCheckers, "TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers", this.tableTimeSpanValueCheckers.IdColumn, this.tableSynchLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn);

            this.relationTimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT = this.AddRelation("TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapInterconnectors.EXPORTLIMITTimeSpanValueCheckerIdColumn, false);
            this.relationTimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT = this.AddRelation("TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapInterconnectors.IMPORTLIMITTimeSpanValueCheckerIdColumn, false);
            this.relationTimeSpanValueCheckersMapInterconnectorsMWFLOW = this.AddRelation("TimeSpanValueCheckersMapInterconnectorsMWFLOW", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapInterconnectors.MWFLOWTimeSpanValueCheckerIdColumn, false);
            this.relationFirstLevelTreeNodes_SecondLevelTreeNodes = this.AddRelation("FirstLevelTreeNodes_SecondLevelTreeNodes", this.tableFirstLevelTreeNodes.FirstLevelTreeNodes_IdColumn, this.tableSecondLevelTreeNodes.FirstLevelTreeNodes_IdColumn, true);
            this.relationSecondLevelTreeNodes_ValueTreeNodes = this.AddRelation("SecondLevelTreeNodes_ValueTreeNodes", this.tableSecondLevelTreeNodes.SecondLevelTreeNodes_IdColumn, this.tableValueTreeNodes.SecondLevelTreeNodes_IdColumn, true);
            this.relationTimeSpanValueCheckersMeterTreeNodes = this.AddRelation("TimeSpanValueCheckersMeterTreeNodes", this.tableTimeSpanValueCheckers.IdColumn, this.tableValueTreeNodes.TimeSpanValueCheckerIdColumn, false);
            this.relationTeeCharts_Series = this.AddRelation("TeeCharts_Series", this.tableTeeCharts.TitleColumn, this.tableSeries.Title_0Column, true);
            this.relationTimeSpanValueCheckersSeries = this.AddRelation("TimeSpanValueCheckersSeries", this.tableTimeSpanValueCheckers.IdColumn, this.tableSeries.TimeSpanValueCheckerIdColumn, false);
            this.relationMapLabelsMapLabelsDateCheckers = this.AddRelation("MapLabelsMapLabelsDateCheckers", this.tableMapLabels.IdColumn, this.tableMapLabelsDateCheckers.MapLabelIdColumn, false);
            this.relationDateCheckersMapLabelsDateCheckers = this.AddRelation("DateCheckersMapLabelsDateCheckers", this.tableDateCheckers.IdColumn, this.tableMapLabelsDateCheckers.DateCheckerIdColumn, false);
            this.relationMapLabelsMapLabelsTimeSpanValueCheckers = this.AddRelation("MapLabelsMapLabelsTimeSpanValueCheckers", this.tableMapLabels.IdColumn, this.tableMapLabelsTimeSpanValueCheckers.MapLabelIdColumn, false);
            this.relationTimeSpanValueCheckersMapLabelsTimeSpanValueCheckers = this.AddRelation("TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers", this.tableTimeSpanValueCheckers.IdColumn, this.tableMapLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn, false);
            this.relationDateCheckersDateCheckersTimeSpanValueCheckers = this.AddRelation("DateCheckersDateCheckersTimeSpanValueCheckers", this.tableDateCheckers.IdColumn, this.tableDateCheckersTimeSpanValueCheckers.DateCheckerIdColumn, false);
            this.relationTimeSpanValueCheckersDateCheckersTimeSpanValueCheckers = this.AddRelation("TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers", this.tableTimeSpanValueCheckers.IdColumn, this.tableDateCheckersTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn, false);
            this.relationSynchLabelsSynchLabelsDateCheckers = this.AddRelation("SynchLabelsSynchLabelsDateCheckers", this.tableSynchLabels.IdColumn, this.tableSynchLabelsDateCheckers.SynchLabelIdColumn, false);
            this.relationDateCheckersSynchLabelsDateCheckers = this.AddRelation("DateCheckersSynchLabelsDateCheckers", this.tableDateCheckers.IdColumn, this.tableSynchLabelsDateCheckers.DateCheckerIdColumn, false);
            this.relationSynchLabels_SynchLabelsTimeSpanValueCheckers = this.AddRelation("SynchLabels_SynchLabelsTimeSpanValueCheckers", this.tableSynchLabels.IdColumn, this.tableSynchLabelsTimeSpanValueCheckers.IdColumn, true);
            this.relationTimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers = this.AddRelation("TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers", this.tableTimeSpanValueCheckers.IdColumn, this.tableSynchLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn, false);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void AddCascadeConstraint(global::System.Data.DataTable childTable, string name, global::System.Data.DataColumn parentColumn, global::System.Data.DataColumn childColumn) {
            global::System.Data.ForeignKeyConstraint fkc = new global::System.Data.ForeignKeyConstraint(name, new global::System.Data.DataColumn[] {
                        parentColumn}, new global::System.Data.DataColumn[] {
                        childColumn});
            childTable.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.DataRelation AddRelation(string name, global::System.Data.DataColumn parentColumn, global::System.Data.DataColumn childColumn, bool nested) {
            global::System.Data.DataRelation relation = new global::System.Data.DataRelation(name, new global::System.Data.DataColumn[] {
                        parentColumn}, new global::System.Data.DataColumn[] {
                        childColumn}, false);
            if (nested) {
                relation.Nested = true;
            }
            this.Relations.Add(relation);
            return relation;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePages() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeControls() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePictureBoxes() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePanels() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTiledPanels() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMapLabels() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMapInterconnectors() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeFirstLevelTreeNodes() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSecondLevelTreeNodes() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeValueTreeNodes() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDateCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTimeSpanValueCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTeeCharts() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSeries() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMapLabelsDateCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMapLabelsTimeSpanValueCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDateCheckersTimeSpanValueCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeFonts() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeScale() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSynchLabelsDateCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSynchLabels() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSynchLabelsTimeSpanValueCheckers() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
    }
}
