#pragma warning disable 1591
namespace lornelix.Plugins.Display {
    using System;
    
    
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
        private PagesDataTable tablePages;

        private ControlsDataTable tableControls;

        private PictureBoxesDataTable tablePictureBoxes;

        private PanelsDataTable tablePanels;

        private TiledPanelsDataTable tableTiledPanels;

        private MapLabelsDataTable tableMapLabels;

        private MapInterconnectorsDataTable tableMapInterconnectors;

        private FirstLevelTreeNodesDataTable tableFirstLevelTreeNodes;

        private SecondLevelTreeNodesDataTable tableSecondLevelTreeNodes;

        private ValueTreeNodesDataTable tableValueTreeNodes;

        private DateCheckersDataTable tableDateCheckers;

        private TimeSpanValueCheckersDataTable tableTimeSpanValueCheckers;

        private TeeChartsDataTable tableTeeCharts;

        private SeriesDataTable tableSeries;

        private MapLabelsDateCheckersDataTable tableMapLabelsDateCheckers;

        private MapLabelsTimeSpanValueCheckersDataTable tableMapLabelsTimeSpanValueCheckers;

        private DateCheckersTimeSpanValueCheckersDataTable tableDateCheckersTimeSpanValueCheckers;

        private FontsDataTable tableFonts;

        private ScaleDataTable tableScale;

        private SynchLabelsDateCheckersDataTable tableSynchLabelsDateCheckers;

        private SynchLabelsDataTable tableSynchLabels;

        private SynchLabelsTimeSpanValueCheckersDataTable tableSynchLabelsTimeSpanValueCheckers;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersMapInterconnectorsMWFLOW;

        private global::System.Data.DataRelation relationFirstLevelTreeNodes_SecondLevelTreeNodes;

        private global::System.Data.DataRelation relationSecondLevelTreeNodes_ValueTreeNodes;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersMeterTreeNodes;

        private global::System.Data.DataRelation relationTeeCharts_Series;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersSeries;

        private global::System.Data.DataRelation relationMapLabelsMapLabelsDateCheckers;

        private global::System.Data.DataRelation relationDateCheckersMapLabelsDateCheckers;

        private global::System.Data.DataRelation relationMapLabelsMapLabelsTimeSpanValueCheckers;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersMapLabelsTimeSpanValueCheckers;

        private global::System.Data.DataRelation relationDateCheckersDateCheckersTimeSpanValueCheckers;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersDateCheckersTimeSpanValueCheckers;

        private global::System.Data.DataRelation relationSynchLabelsSynchLabelsDateCheckers;

        private global::System.Data.DataRelation relationDateCheckersSynchLabelsDateCheckers;

        private global::System.Data.DataRelation relationSynchLabels_SynchLabelsTimeSpanValueCheckers;

        private global::System.Data.DataRelation relationTimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DisplayPluginConfig() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PagesDataTable Pages {
            get {
                return this.tablePages;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ControlsDataTable Controls {
            get {
                return this.tableControls;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PictureBoxesDataTable PictureBoxes {
            get {
                return this.tablePictureBoxes;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PanelsDataTable Panels {
            get {
                return this.tablePanels;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TiledPanelsDataTable TiledPanels {
            get {
                return this.tableTiledPanels;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapLabelsDataTable MapLabels {
            get {
                return this.tableMapLabels;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapInterconnectorsDataTable MapInterconnectors {
            get {
                return this.tableMapInterconnectors;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FirstLevelTreeNodesDataTable FirstLevelTreeNodes {
            get {
                return this.tableFirstLevelTreeNodes;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SecondLevelTreeNodesDataTable SecondLevelTreeNodes {
            get {
                return this.tableSecondLevelTreeNodes;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ValueTreeNodesDataTable ValueTreeNodes {
            get {
                return this.tableValueTreeNodes;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DateCheckersDataTable DateCheckers {
            get {
                return this.tableDateCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TimeSpanValueCheckersDataTable TimeSpanValueCheckers {
            get {
                return this.tableTimeSpanValueCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TeeChartsDataTable TeeCharts {
            get {
                return this.tableTeeCharts;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SeriesDataTable Series {
            get {
                return this.tableSeries;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapLabelsDateCheckersDataTable MapLabelsDateCheckers {
            get {
                return this.tableMapLabelsDateCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapLabelsTimeSpanValueCheckersDataTable MapLabelsTimeSpanValueCheckers {
            get {
                return this.tableMapLabelsTimeSpanValueCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DateCheckersTimeSpanValueCheckersDataTable DateCheckersTimeSpanValueCheckers {
            get {
                return this.tableDateCheckersTimeSpanValueCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FontsDataTable Fonts {
            get {
                return this.tableFonts;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScaleDataTable Scale {
            get {
                return this.tableScale;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SynchLabelsDateCheckersDataTable SynchLabelsDateCheckers {
            get {
                return this.tableSynchLabelsDateCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SynchLabelsDataTable SynchLabels {
            get {
                return this.tableSynchLabels;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SynchLabelsTimeSpanValueCheckersDataTable SynchLabelsTimeSpanValueCheckers {
            get {
                return this.tableSynchLabelsTimeSpanValueCheckers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DisplayPluginConfig cln = ((DisplayPluginConfig)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DisplayPluginConfig ds = new DisplayPluginConfig();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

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

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class PagesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PagesDataTable() {
                this.TableName = "Pages";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PagesRow this[int index] {
                get {
                    return ((PagesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPagesRow(PagesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PagesDataTable cln = ((PagesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PagesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnName = base.Columns["Name"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnId.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PagesRow NewPagesRow() {
                return ((PagesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PagesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PagesRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class ControlsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnType;

            private global::System.Data.DataColumn columnParent;

            private global::System.Data.DataColumn columnDockStyle;

            private global::System.Data.DataColumn columnBackColor;

            private global::System.Data.DataColumn columnBackAlpha;

            private global::System.Data.DataColumn columnForeColor;

            private global::System.Data.DataColumn columnForeAlpha;

            private global::System.Data.DataColumn columnText;

            private global::System.Data.DataColumn columnToolTip;

            private global::System.Data.DataColumn columnRelativeSize;

            private global::System.Data.DataColumn columnLeft;

            private global::System.Data.DataColumn columnTop;

            private global::System.Data.DataColumn columnWidth;

            private global::System.Data.DataColumn columnHeight;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ControlsDataTable() {
                this.TableName = "Controls";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentColumn {
                get {
                    return this.columnParent;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DockStyleColumn {
                get {
                    return this.columnDockStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BackColorColumn {
                get {
                    return this.columnBackColor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BackAlphaColumn {
                get {
                    return this.columnBackAlpha;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ForeColorColumn {
                get {
                    return this.columnForeColor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ForeAlphaColumn {
                get {
                    return this.columnForeAlpha;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ToolTipColumn {
                get {
                    return this.columnToolTip;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelativeSizeColumn {
                get {
                    return this.columnRelativeSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LeftColumn {
                get {
                    return this.columnLeft;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TopColumn {
                get {
                    return this.columnTop;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ControlsRow this[int index] {
                get {
                    return ((ControlsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddControlsRow(ControlsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ControlsDataTable cln = ((ControlsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ControlsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnType = base.Columns["Type"];
                this.columnParent = base.Columns["Parent"];
                this.columnDockStyle = base.Columns["DockStyle"];
                this.columnBackColor = base.Columns["BackColor"];
                this.columnBackAlpha = base.Columns["BackAlpha"];
                this.columnForeColor = base.Columns["ForeColor"];
                this.columnForeAlpha = base.Columns["ForeAlpha"];
                this.columnText = base.Columns["Text"];
                this.columnToolTip = base.Columns["ToolTip"];
                this.columnRelativeSize = base.Columns["RelativeSize"];
                this.columnLeft = base.Columns["Left"];
                this.columnTop = base.Columns["Top"];
                this.columnWidth = base.Columns["Width"];
                this.columnHeight = base.Columns["Height"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnParent = new global::System.Data.DataColumn("Parent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParent);
                this.columnDockStyle = new global::System.Data.DataColumn("DockStyle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDockStyle);
                this.columnBackColor = new global::System.Data.DataColumn("BackColor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBackColor);
                this.columnBackAlpha = new global::System.Data.DataColumn("BackAlpha", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBackAlpha);
                this.columnForeColor = new global::System.Data.DataColumn("ForeColor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForeColor);
                this.columnForeAlpha = new global::System.Data.DataColumn("ForeAlpha", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForeAlpha);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText);
                this.columnToolTip = new global::System.Data.DataColumn("ToolTip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToolTip);
                this.columnRelativeSize = new global::System.Data.DataColumn("RelativeSize", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelativeSize);
                this.columnLeft = new global::System.Data.DataColumn("Left", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeft);
                this.columnTop = new global::System.Data.DataColumn("Top", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTop);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnId.AllowDBNull = false;
                this.columnType.AllowDBNull = false;
                this.columnParent.AllowDBNull = false;
                this.columnRelativeSize.AllowDBNull = false;
                this.columnLeft.AllowDBNull = false;
                this.columnTop.AllowDBNull = false;
                this.columnWidth.AllowDBNull = false;
                this.columnHeight.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ControlsRow NewControlsRow() {
                return ((ControlsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ControlsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ControlsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class PictureBoxesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnImagePath;

            private global::System.Data.DataColumn columnSizeMode;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PictureBoxesDataTable() {
                this.TableName = "PictureBoxes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImagePathColumn {
                get {
                    return this.columnImagePath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SizeModeColumn {
                get {
                    return this.columnSizeMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PictureBoxesRow this[int index] {
                get {
                    return ((PictureBoxesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPictureBoxesRow(PictureBoxesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PictureBoxesRow FindById(string Id) {
                return ((PictureBoxesRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PictureBoxesDataTable cln = ((PictureBoxesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PictureBoxesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnImagePath = base.Columns["ImagePath"];
                this.columnSizeMode = base.Columns["SizeMode"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnImagePath = new global::System.Data.DataColumn("ImagePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImagePath);
                this.columnSizeMode = new global::System.Data.DataColumn("SizeMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSizeMode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnImagePath.AllowDBNull = false;
                this.columnSizeMode.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PictureBoxesRow NewPictureBoxesRow() {
                return ((PictureBoxesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PictureBoxesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PictureBoxesRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class PanelsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnAutoScroll;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PanelsDataTable() {
                this.TableName = "Panels";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoScrollColumn {
                get {
                    return this.columnAutoScroll;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PanelsRow this[int index] {
                get {
                    return ((PanelsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPanelsRow(PanelsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PanelsRow FindById(string Id) {
                return ((PanelsRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PanelsDataTable cln = ((PanelsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PanelsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnAutoScroll = base.Columns["AutoScroll"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnAutoScroll = new global::System.Data.DataColumn("AutoScroll", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoScroll);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnAutoScroll.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PanelsRow NewPanelsRow() {
                return ((PanelsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PanelsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PanelsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class TiledPanelsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnAutoScroll;

            private global::System.Data.DataColumn columnAutoArrange;

            private global::System.Data.DataColumn columnColumns;

            private global::System.Data.DataColumn columnRows;

            private global::System.Data.DataColumn columnBorderStyle;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TiledPanelsDataTable() {
                this.TableName = "TiledPanels";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoScrollColumn {
                get {
                    return this.columnAutoScroll;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoArrangeColumn {
                get {
                    return this.columnAutoArrange;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnsColumn {
                get {
                    return this.columnColumns;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RowsColumn {
                get {
                    return this.columnRows;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BorderStyleColumn {
                get {
                    return this.columnBorderStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TiledPanelsRow this[int index] {
                get {
                    return ((TiledPanelsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTiledPanelsRow(TiledPanelsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TiledPanelsRow FindById(string Id) {
                return ((TiledPanelsRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TiledPanelsDataTable cln = ((TiledPanelsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TiledPanelsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnAutoScroll = base.Columns["AutoScroll"];
                this.columnAutoArrange = base.Columns["AutoArrange"];
                this.columnColumns = base.Columns["Columns"];
                this.columnRows = base.Columns["Rows"];
                this.columnBorderStyle = base.Columns["BorderStyle"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnAutoScroll = new global::System.Data.DataColumn("AutoScroll", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoScroll);
                this.columnAutoArrange = new global::System.Data.DataColumn("AutoArrange", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoArrange);
                this.columnColumns = new global::System.Data.DataColumn("Columns", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumns);
                this.columnRows = new global::System.Data.DataColumn("Rows", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRows);
                this.columnBorderStyle = new global::System.Data.DataColumn("BorderStyle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBorderStyle);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnAutoScroll.AllowDBNull = false;
                this.columnAutoArrange.AllowDBNull = false;
                this.columnColumns.AllowDBNull = false;
                this.columnRows.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TiledPanelsRow NewTiledPanelsRow() {
                return ((TiledPanelsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TiledPanelsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TiledPanelsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class MapLabelsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnScaleId;

            private global::System.Data.DataColumn columnFitText;

            private global::System.Data.DataColumn columnFontId;

            private global::System.Data.DataColumn columnFormat;

            private global::System.Data.DataColumn columnTimeSpanValueIndex;

            private global::System.Data.DataColumn columnUseValue;

            private global::System.Data.DataColumn columnBorderStyle;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDataTable() {
                this.TableName = "MapLabels";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScaleIdColumn {
                get {
                    return this.columnScaleId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FitTextColumn {
                get {
                    return this.columnFitText;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FontIdColumn {
                get {
                    return this.columnFontId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormatColumn {
                get {
                    return this.columnFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueIndexColumn {
                get {
                    return this.columnTimeSpanValueIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseValueColumn {
                get {
                    return this.columnUseValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BorderStyleColumn {
                get {
                    return this.columnBorderStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsRow this[int index] {
                get {
                    return ((MapLabelsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMapLabelsRow(MapLabelsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsRow FindById(string Id) {
                return ((MapLabelsRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MapLabelsDataTable cln = ((MapLabelsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MapLabelsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnScaleId = base.Columns["ScaleId"];
                this.columnFitText = base.Columns["FitText"];
                this.columnFontId = base.Columns["FontId"];
                this.columnFormat = base.Columns["Format"];
                this.columnTimeSpanValueIndex = base.Columns["TimeSpanValueIndex"];
                this.columnUseValue = base.Columns["UseValue"];
                this.columnBorderStyle = base.Columns["BorderStyle"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnScaleId = new global::System.Data.DataColumn("ScaleId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScaleId);
                this.columnFitText = new global::System.Data.DataColumn("FitText", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFitText);
                this.columnFontId = new global::System.Data.DataColumn("FontId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFontId);
                this.columnFormat = new global::System.Data.DataColumn("Format", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormat);
                this.columnTimeSpanValueIndex = new global::System.Data.DataColumn("TimeSpanValueIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueIndex);
                this.columnUseValue = new global::System.Data.DataColumn("UseValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseValue);
                this.columnBorderStyle = new global::System.Data.DataColumn("BorderStyle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBorderStyle);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnTimeSpanValueIndex.AllowDBNull = false;
                this.columnUseValue.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsRow NewMapLabelsRow() {
                return ((MapLabelsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MapLabelsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MapLabelsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class MapInterconnectorsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnMWFLOWTimeSpanValueCheckerId;

            private global::System.Data.DataColumn columnIMPORTLIMITTimeSpanValueCheckerId;

            private global::System.Data.DataColumn columnEXPORTLIMITTimeSpanValueCheckerId;

            private global::System.Data.DataColumn columnNoneHorizontalImage;

            private global::System.Data.DataColumn columnConstrainedNoneHorizontalImage;

            private global::System.Data.DataColumn columnNoneVerticalImage;

            private global::System.Data.DataColumn columnConstrainedNoneVerticalImage;

            private global::System.Data.DataColumn columnNorthImage;

            private global::System.Data.DataColumn columnConstrainedNorthImage;

            private global::System.Data.DataColumn columnSouthImage;

            private global::System.Data.DataColumn columnConstrainedSouthImage;

            private global::System.Data.DataColumn columnEastImage;

            private global::System.Data.DataColumn columnConstrainedEastImage;

            private global::System.Data.DataColumn columnWestImage;

            private global::System.Data.DataColumn columnConstrainedWestImage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapInterconnectorsDataTable() {
                this.TableName = "MapInterconnectors";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MWFLOWTimeSpanValueCheckerIdColumn {
                get {
                    return this.columnMWFLOWTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IMPORTLIMITTimeSpanValueCheckerIdColumn {
                get {
                    return this.columnIMPORTLIMITTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXPORTLIMITTimeSpanValueCheckerIdColumn {
                get {
                    return this.columnEXPORTLIMITTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoneHorizontalImageColumn {
                get {
                    return this.columnNoneHorizontalImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConstrainedNoneHorizontalImageColumn {
                get {
                    return this.columnConstrainedNoneHorizontalImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoneVerticalImageColumn {
                get {
                    return this.columnNoneVerticalImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConstrainedNoneVerticalImageColumn {
                get {
                    return this.columnConstrainedNoneVerticalImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NorthImageColumn {
                get {
                    return this.columnNorthImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConstrainedNorthImageColumn {
                get {
                    return this.columnConstrainedNorthImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SouthImageColumn {
                get {
                    return this.columnSouthImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConstrainedSouthImageColumn {
                get {
                    return this.columnConstrainedSouthImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EastImageColumn {
                get {
                    return this.columnEastImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConstrainedEastImageColumn {
                get {
                    return this.columnConstrainedEastImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WestImageColumn {
                get {
                    return this.columnWestImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConstrainedWestImageColumn {
                get {
                    return this.columnConstrainedWestImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapInterconnectorsRow this[int index] {
                get {
                    return ((MapInterconnectorsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMapInterconnectorsRow(MapInterconnectorsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapInterconnectorsRow FindById(string Id) {
                return ((MapInterconnectorsRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MapInterconnectorsDataTable cln = ((MapInterconnectorsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MapInterconnectorsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnMWFLOWTimeSpanValueCheckerId = base.Columns["MWFLOWTimeSpanValueCheckerId"];
                this.columnIMPORTLIMITTimeSpanValueCheckerId = base.Columns["IMPORTLIMITTimeSpanValueCheckerId"];
                this.columnEXPORTLIMITTimeSpanValueCheckerId = base.Columns["EXPORTLIMITTimeSpanValueCheckerId"];
                this.columnNoneHorizontalImage = base.Columns["NoneHorizontalImage"];
                this.columnConstrainedNoneHorizontalImage = base.Columns["ConstrainedNoneHorizontalImage"];
                this.columnNoneVerticalImage = base.Columns["NoneVerticalImage"];
                this.columnConstrainedNoneVerticalImage = base.Columns["ConstrainedNoneVerticalImage"];
                this.columnNorthImage = base.Columns["NorthImage"];
                this.columnConstrainedNorthImage = base.Columns["ConstrainedNorthImage"];
                this.columnSouthImage = base.Columns["SouthImage"];
                this.columnConstrainedSouthImage = base.Columns["ConstrainedSouthImage"];
                this.columnEastImage = base.Columns["EastImage"];
                this.columnConstrainedEastImage = base.Columns["ConstrainedEastImage"];
                this.columnWestImage = base.Columns["WestImage"];
                this.columnConstrainedWestImage = base.Columns["ConstrainedWestImage"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnMWFLOWTimeSpanValueCheckerId = new global::System.Data.DataColumn("MWFLOWTimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMWFLOWTimeSpanValueCheckerId);
                this.columnIMPORTLIMITTimeSpanValueCheckerId = new global::System.Data.DataColumn("IMPORTLIMITTimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIMPORTLIMITTimeSpanValueCheckerId);
                this.columnEXPORTLIMITTimeSpanValueCheckerId = new global::System.Data.DataColumn("EXPORTLIMITTimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPORTLIMITTimeSpanValueCheckerId);
                this.columnNoneHorizontalImage = new global::System.Data.DataColumn("NoneHorizontalImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoneHorizontalImage);
                this.columnConstrainedNoneHorizontalImage = new global::System.Data.DataColumn("ConstrainedNoneHorizontalImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstrainedNoneHorizontalImage);
                this.columnNoneVerticalImage = new global::System.Data.DataColumn("NoneVerticalImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoneVerticalImage);
                this.columnConstrainedNoneVerticalImage = new global::System.Data.DataColumn("ConstrainedNoneVerticalImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstrainedNoneVerticalImage);
                this.columnNorthImage = new global::System.Data.DataColumn("NorthImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNorthImage);
                this.columnConstrainedNorthImage = new global::System.Data.DataColumn("ConstrainedNorthImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstrainedNorthImage);
                this.columnSouthImage = new global::System.Data.DataColumn("SouthImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSouthImage);
                this.columnConstrainedSouthImage = new global::System.Data.DataColumn("ConstrainedSouthImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstrainedSouthImage);
                this.columnEastImage = new global::System.Data.DataColumn("EastImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEastImage);
                this.columnConstrainedEastImage = new global::System.Data.DataColumn("ConstrainedEastImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstrainedEastImage);
                this.columnWestImage = new global::System.Data.DataColumn("WestImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWestImage);
                this.columnConstrainedWestImage = new global::System.Data.DataColumn("ConstrainedWestImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConstrainedWestImage);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnMWFLOWTimeSpanValueCheckerId.AllowDBNull = false;
                this.columnIMPORTLIMITTimeSpanValueCheckerId.AllowDBNull = false;
                this.columnEXPORTLIMITTimeSpanValueCheckerId.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapInterconnectorsRow NewMapInterconnectorsRow() {
                return ((MapInterconnectorsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MapInterconnectorsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MapInterconnectorsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class FirstLevelTreeNodesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnFirstLevelTreeNodes_Id;

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnImageIndex;

            private global::System.Data.DataColumn columnSelectedImageIndex;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirstLevelTreeNodesDataTable() {
                this.TableName = "FirstLevelTreeNodes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstLevelTreeNodes_IdColumn {
                get {
                    return this.columnFirstLevelTreeNodes_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImageIndexColumn {
                get {
                    return this.columnImageIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelectedImageIndexColumn {
                get {
                    return this.columnSelectedImageIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirstLevelTreeNodesRow this[int index] {
                get {
                    return ((FirstLevelTreeNodesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFirstLevelTreeNodesRow(FirstLevelTreeNodesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FirstLevelTreeNodesDataTable cln = ((FirstLevelTreeNodesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FirstLevelTreeNodesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnFirstLevelTreeNodes_Id = base.Columns["FirstLevelTreeNodes_Id"];
                this.columnTitle = base.Columns["Title"];
                this.columnImageIndex = base.Columns["ImageIndex"];
                this.columnSelectedImageIndex = base.Columns["SelectedImageIndex"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnFirstLevelTreeNodes_Id = new global::System.Data.DataColumn("FirstLevelTreeNodes_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnFirstLevelTreeNodes_Id);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnImageIndex = new global::System.Data.DataColumn("ImageIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImageIndex);
                this.columnSelectedImageIndex = new global::System.Data.DataColumn("SelectedImageIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelectedImageIndex);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnFirstLevelTreeNodes_Id}, false));
                this.columnFirstLevelTreeNodes_Id.AutoIncrement = true;
                this.columnFirstLevelTreeNodes_Id.AllowDBNull = false;
                this.columnFirstLevelTreeNodes_Id.Unique = true;
                this.columnTitle.AllowDBNull = false;
                this.columnImageIndex.AllowDBNull = false;
                this.columnSelectedImageIndex.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirstLevelTreeNodesRow NewFirstLevelTreeNodesRow() {
                return ((FirstLevelTreeNodesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FirstLevelTreeNodesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FirstLevelTreeNodesRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SecondLevelTreeNodesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnSecondLevelTreeNodes_Id;

            private global::System.Data.DataColumn columnFirstLevelTreeNodes_Id;

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnImageIndex;

            private global::System.Data.DataColumn columnSelectedImageIndex;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesDataTable() {
                this.TableName = "SecondLevelTreeNodes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecondLevelTreeNodes_IdColumn {
                get {
                    return this.columnSecondLevelTreeNodes_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstLevelTreeNodes_IdColumn {
                get {
                    return this.columnFirstLevelTreeNodes_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImageIndexColumn {
                get {
                    return this.columnImageIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelectedImageIndexColumn {
                get {
                    return this.columnSelectedImageIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesRow this[int index] {
                get {
                    return ((SecondLevelTreeNodesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSecondLevelTreeNodesRow(SecondLevelTreeNodesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SecondLevelTreeNodesDataTable cln = ((SecondLevelTreeNodesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SecondLevelTreeNodesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSecondLevelTreeNodes_Id = base.Columns["SecondLevelTreeNodes_Id"];
                this.columnFirstLevelTreeNodes_Id = base.Columns["FirstLevelTreeNodes_Id"];
                this.columnTitle = base.Columns["Title"];
                this.columnImageIndex = base.Columns["ImageIndex"];
                this.columnSelectedImageIndex = base.Columns["SelectedImageIndex"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSecondLevelTreeNodes_Id = new global::System.Data.DataColumn("SecondLevelTreeNodes_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSecondLevelTreeNodes_Id);
                this.columnFirstLevelTreeNodes_Id = new global::System.Data.DataColumn("FirstLevelTreeNodes_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnFirstLevelTreeNodes_Id);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnImageIndex = new global::System.Data.DataColumn("ImageIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImageIndex);
                this.columnSelectedImageIndex = new global::System.Data.DataColumn("SelectedImageIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelectedImageIndex);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnSecondLevelTreeNodes_Id}, false));
                this.columnSecondLevelTreeNodes_Id.AutoIncrement = true;
                this.columnSecondLevelTreeNodes_Id.AllowDBNull = false;
                this.columnSecondLevelTreeNodes_Id.Unique = true;
                this.columnTitle.AllowDBNull = false;
                this.columnImageIndex.AllowDBNull = false;
                this.columnSelectedImageIndex.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesRow NewSecondLevelTreeNodesRow() {
                return ((SecondLevelTreeNodesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SecondLevelTreeNodesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SecondLevelTreeNodesRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class ValueTreeNodesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnSecondLevelTreeNodes_Id;

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnImageIndex;

            private global::System.Data.DataColumn columnSelectedImageIndex;

            private global::System.Data.DataColumn columnTimeSpanValueCheckerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTreeNodesDataTable() {
                this.TableName = "ValueTreeNodes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecondLevelTreeNodes_IdColumn {
                get {
                    return this.columnSecondLevelTreeNodes_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImageIndexColumn {
                get {
                    return this.columnImageIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelectedImageIndexColumn {
                get {
                    return this.columnSelectedImageIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueCheckerIdColumn {
                get {
                    return this.columnTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTreeNodesRow this[int index] {
                get {
                    return ((ValueTreeNodesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddValueTreeNodesRow(ValueTreeNodesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ValueTreeNodesDataTable cln = ((ValueTreeNodesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ValueTreeNodesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSecondLevelTreeNodes_Id = base.Columns["SecondLevelTreeNodes_Id"];
                this.columnTitle = base.Columns["Title"];
                this.columnImageIndex = base.Columns["ImageIndex"];
                this.columnSelectedImageIndex = base.Columns["SelectedImageIndex"];
                this.columnTimeSpanValueCheckerId = base.Columns["TimeSpanValueCheckerId"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSecondLevelTreeNodes_Id = new global::System.Data.DataColumn("SecondLevelTreeNodes_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSecondLevelTreeNodes_Id);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnImageIndex = new global::System.Data.DataColumn("ImageIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImageIndex);
                this.columnSelectedImageIndex = new global::System.Data.DataColumn("SelectedImageIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelectedImageIndex);
                this.columnTimeSpanValueCheckerId = new global::System.Data.DataColumn("TimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueCheckerId);
                this.columnTitle.AllowDBNull = false;
                this.columnImageIndex.AllowDBNull = false;
                this.columnSelectedImageIndex.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTreeNodesRow NewValueTreeNodesRow() {
                return ((ValueTreeNodesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ValueTreeNodesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ValueTreeNodesRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class DateCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnCheckingIntervalSeconds;

            private global::System.Data.DataColumn columnLocalPeriodSeconds;

            private global::System.Data.DataColumn columnUsePeriodStart;

            private global::System.Data.DataColumn columnFormat;

            private global::System.Data.DataColumn columnPeriodShiftSeconds;

            private global::System.Data.DataColumn columnUTCOffSetMinutes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersDataTable() {
                this.TableName = "DateCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckingIntervalSecondsColumn {
                get {
                    return this.columnCheckingIntervalSeconds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalPeriodSecondsColumn {
                get {
                    return this.columnLocalPeriodSeconds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsePeriodStartColumn {
                get {
                    return this.columnUsePeriodStart;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormatColumn {
                get {
                    return this.columnFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PeriodShiftSecondsColumn {
                get {
                    return this.columnPeriodShiftSeconds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UTCOffSetMinutesColumn {
                get {
                    return this.columnUTCOffSetMinutes;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersRow this[int index] {
                get {
                    return ((DateCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDateCheckersRow(DateCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DateCheckersDataTable cln = ((DateCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DateCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnCheckingIntervalSeconds = base.Columns["CheckingIntervalSeconds"];
                this.columnLocalPeriodSeconds = base.Columns["LocalPeriodSeconds"];
                this.columnUsePeriodStart = base.Columns["UsePeriodStart"];
                this.columnFormat = base.Columns["Format"];
                this.columnPeriodShiftSeconds = base.Columns["PeriodShiftSeconds"];
                this.columnUTCOffSetMinutes = base.Columns["UTCOffSetMinutes"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnCheckingIntervalSeconds = new global::System.Data.DataColumn("CheckingIntervalSeconds", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckingIntervalSeconds);
                this.columnLocalPeriodSeconds = new global::System.Data.DataColumn("LocalPeriodSeconds", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalPeriodSeconds);
                this.columnUsePeriodStart = new global::System.Data.DataColumn("UsePeriodStart", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsePeriodStart);
                this.columnFormat = new global::System.Data.DataColumn("Format", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormat);
                this.columnPeriodShiftSeconds = new global::System.Data.DataColumn("PeriodShiftSeconds", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodShiftSeconds);
                this.columnUTCOffSetMinutes = new global::System.Data.DataColumn("UTCOffSetMinutes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTCOffSetMinutes);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, false));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersRow NewDateCheckersRow() {
                return ((DateCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DateCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DateCheckersRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class TimeSpanValueCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnDataTypeId;

            private global::System.Data.DataColumn columnDataRangeMinutes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersDataTable() {
                this.TableName = "TimeSpanValueCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeIdColumn {
                get {
                    return this.columnDataTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataRangeMinutesColumn {
                get {
                    return this.columnDataRangeMinutes;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow this[int index] {
                get {
                    return ((TimeSpanValueCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTimeSpanValueCheckersRow(TimeSpanValueCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TimeSpanValueCheckersDataTable cln = ((TimeSpanValueCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TimeSpanValueCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnDataTypeId = base.Columns["DataTypeId"];
                this.columnDataRangeMinutes = base.Columns["DataRangeMinutes"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnDataTypeId = new global::System.Data.DataColumn("DataTypeId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataTypeId);
                this.columnDataRangeMinutes = new global::System.Data.DataColumn("DataRangeMinutes", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataRangeMinutes);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, false));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnDataTypeId.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow NewTimeSpanValueCheckersRow() {
                return ((TimeSpanValueCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TimeSpanValueCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TimeSpanValueCheckersRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class TeeChartsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnDisplayTitle;

            private global::System.Data.DataColumn columnTitleBackColour;

            private global::System.Data.DataColumn columnTitleForeColour;

            private global::System.Data.DataColumn columnSize;

            private global::System.Data.DataColumn columnDock;

            private global::System.Data.DataColumn columnShowTitle;

            private global::System.Data.DataColumn columnLeftAxisFormat;

            private global::System.Data.DataColumn columnRightAxisFormat;

            private global::System.Data.DataColumn columnBottomAxisFormat;

            private global::System.Data.DataColumn columnBottomAxisDateTimeFormat;

            private global::System.Data.DataColumn columnLeftAxisVisible;

            private global::System.Data.DataColumn columnRightAxisVisible;

            private global::System.Data.DataColumn columnBottomAxisVisible;

            private global::System.Data.DataColumn columnLegend;

            private global::System.Data.DataColumn columnCheckboxes;

            private global::System.Data.DataColumn columnPrettyGraph;

            private global::System.Data.DataColumn columnLegendPosition;

            private global::System.Data.DataColumn columnPriceAxis;

            private global::System.Data.DataColumn columnParentTab;

            private global::System.Data.DataColumn columnShortDisplayName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TeeChartsDataTable() {
                this.TableName = "TeeCharts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DisplayTitleColumn {
                get {
                    return this.columnDisplayTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleBackColourColumn {
                get {
                    return this.columnTitleBackColour;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleForeColourColumn {
                get {
                    return this.columnTitleForeColour;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SizeColumn {
                get {
                    return this.columnSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DockColumn {
                get {
                    return this.columnDock;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowTitleColumn {
                get {
                    return this.columnShowTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LeftAxisFormatColumn {
                get {
                    return this.columnLeftAxisFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RightAxisFormatColumn {
                get {
                    return this.columnRightAxisFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BottomAxisFormatColumn {
                get {
                    return this.columnBottomAxisFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BottomAxisDateTimeFormatColumn {
                get {
                    return this.columnBottomAxisDateTimeFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LeftAxisVisibleColumn {
                get {
                    return this.columnLeftAxisVisible;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RightAxisVisibleColumn {
                get {
                    return this.columnRightAxisVisible;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BottomAxisVisibleColumn {
                get {
                    return this.columnBottomAxisVisible;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LegendColumn {
                get {
                    return this.columnLegend;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckboxesColumn {
                get {
                    return this.columnCheckboxes;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrettyGraphColumn {
                get {
                    return this.columnPrettyGraph;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LegendPositionColumn {
                get {
                    return this.columnLegendPosition;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriceAxisColumn {
                get {
                    return this.columnPriceAxis;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentTabColumn {
                get {
                    return this.columnParentTab;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShortDisplayNameColumn {
                get {
                    return this.columnShortDisplayName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TeeChartsRow this[int index] {
                get {
                    return ((TeeChartsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTeeChartsRow(TeeChartsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TeeChartsRow FindByTitle(string Title) {
                return ((TeeChartsRow)(this.Rows.Find(new object[] {
                            Title})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TeeChartsDataTable cln = ((TeeChartsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TeeChartsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTitle = base.Columns["Title"];
                this.columnDisplayTitle = base.Columns["DisplayTitle"];
                this.columnTitleBackColour = base.Columns["TitleBackColour"];
                this.columnTitleForeColour = base.Columns["TitleForeColour"];
                this.columnSize = base.Columns["Size"];
                this.columnDock = base.Columns["Dock"];
                this.columnShowTitle = base.Columns["ShowTitle"];
                this.columnLeftAxisFormat = base.Columns["LeftAxisFormat"];
                this.columnRightAxisFormat = base.Columns["RightAxisFormat"];
                this.columnBottomAxisFormat = base.Columns["BottomAxisFormat"];
                this.columnBottomAxisDateTimeFormat = base.Columns["BottomAxisDateTimeFormat"];
                this.columnLeftAxisVisible = base.Columns["LeftAxisVisible"];
                this.columnRightAxisVisible = base.Columns["RightAxisVisible"];
                this.columnBottomAxisVisible = base.Columns["BottomAxisVisible"];
                this.columnLegend = base.Columns["Legend"];
                this.columnCheckboxes = base.Columns["Checkboxes"];
                this.columnPrettyGraph = base.Columns["PrettyGraph"];
                this.columnLegendPosition = base.Columns["LegendPosition"];
                this.columnPriceAxis = base.Columns["PriceAxis"];
                this.columnParentTab = base.Columns["ParentTab"];
                this.columnShortDisplayName = base.Columns["ShortDisplayName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnDisplayTitle = new global::System.Data.DataColumn("DisplayTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayTitle);
                this.columnTitleBackColour = new global::System.Data.DataColumn("TitleBackColour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitleBackColour);
                this.columnTitleForeColour = new global::System.Data.DataColumn("TitleForeColour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitleForeColour);
                this.columnSize = new global::System.Data.DataColumn("Size", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSize);
                this.columnDock = new global::System.Data.DataColumn("Dock", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDock);
                this.columnShowTitle = new global::System.Data.DataColumn("ShowTitle", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowTitle);
                this.columnLeftAxisFormat = new global::System.Data.DataColumn("LeftAxisFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeftAxisFormat);
                this.columnRightAxisFormat = new global::System.Data.DataColumn("RightAxisFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRightAxisFormat);
                this.columnBottomAxisFormat = new global::System.Data.DataColumn("BottomAxisFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBottomAxisFormat);
                this.columnBottomAxisDateTimeFormat = new global::System.Data.DataColumn("BottomAxisDateTimeFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBottomAxisDateTimeFormat);
                this.columnLeftAxisVisible = new global::System.Data.DataColumn("LeftAxisVisible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeftAxisVisible);
                this.columnRightAxisVisible = new global::System.Data.DataColumn("RightAxisVisible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRightAxisVisible);
                this.columnBottomAxisVisible = new global::System.Data.DataColumn("BottomAxisVisible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBottomAxisVisible);
                this.columnLegend = new global::System.Data.DataColumn("Legend", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegend);
                this.columnCheckboxes = new global::System.Data.DataColumn("Checkboxes", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckboxes);
                this.columnPrettyGraph = new global::System.Data.DataColumn("PrettyGraph", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrettyGraph);
                this.columnLegendPosition = new global::System.Data.DataColumn("LegendPosition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegendPosition);
                this.columnPriceAxis = new global::System.Data.DataColumn("PriceAxis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriceAxis);
                this.columnParentTab = new global::System.Data.DataColumn("ParentTab", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentTab);
                this.columnShortDisplayName = new global::System.Data.DataColumn("ShortDisplayName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShortDisplayName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnTitle}, true));
                this.columnTitle.AllowDBNull = false;
                this.columnTitle.Unique = true;
                this.columnDisplayTitle.AllowDBNull = false;
                this.columnShowTitle.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TeeChartsRow NewTeeChartsRow() {
                return ((TeeChartsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TeeChartsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TeeChartsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SeriesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnTimeSpanValueCheckerId;

            private global::System.Data.DataColumn columnAxis;

            private global::System.Data.DataColumn columnStyle;

            private global::System.Data.DataColumn columnColour;

            private global::System.Data.DataColumn columnAlpha;

            private global::System.Data.DataColumn columnStacked;

            private global::System.Data.DataColumn columnTitle_0;

            private global::System.Data.DataColumn columnShowToolTip;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesDataTable() {
                this.TableName = "Series";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueCheckerIdColumn {
                get {
                    return this.columnTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AxisColumn {
                get {
                    return this.columnAxis;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StyleColumn {
                get {
                    return this.columnStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColourColumn {
                get {
                    return this.columnColour;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlphaColumn {
                get {
                    return this.columnAlpha;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StackedColumn {
                get {
                    return this.columnStacked;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Title_0Column {
                get {
                    return this.columnTitle_0;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowToolTipColumn {
                get {
                    return this.columnShowToolTip;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRow this[int index] {
                get {
                    return ((SeriesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSeriesRow(SeriesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SeriesDataTable cln = ((SeriesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SeriesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTitle = base.Columns["Title"];
                this.columnTimeSpanValueCheckerId = base.Columns["TimeSpanValueCheckerId"];
                this.columnAxis = base.Columns["Axis"];
                this.columnStyle = base.Columns["Style"];
                this.columnColour = base.Columns["Colour"];
                this.columnAlpha = base.Columns["Alpha"];
                this.columnStacked = base.Columns["Stacked"];
                this.columnTitle_0 = base.Columns["Title_0"];
                this.columnShowToolTip = base.Columns["ShowToolTip"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnTimeSpanValueCheckerId = new global::System.Data.DataColumn("TimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueCheckerId);
                this.columnAxis = new global::System.Data.DataColumn("Axis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAxis);
                this.columnStyle = new global::System.Data.DataColumn("Style", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStyle);
                this.columnColour = new global::System.Data.DataColumn("Colour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColour);
                this.columnAlpha = new global::System.Data.DataColumn("Alpha", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlpha);
                this.columnStacked = new global::System.Data.DataColumn("Stacked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStacked);
                this.columnTitle_0 = new global::System.Data.DataColumn("Title_0", typeof(string), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnTitle_0);
                this.columnShowToolTip = new global::System.Data.DataColumn("ShowToolTip", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowToolTip);
                this.columnTitle.AllowDBNull = false;
                this.columnTimeSpanValueCheckerId.AllowDBNull = false;
                this.columnAxis.AllowDBNull = false;
                this.columnStyle.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRow NewSeriesRow() {
                return ((SeriesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SeriesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SeriesRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class MapLabelsDateCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMapLabelId;

            private global::System.Data.DataColumn columnDateCheckerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersDataTable() {
                this.TableName = "MapLabelsDateCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MapLabelIdColumn {
                get {
                    return this.columnMapLabelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCheckerIdColumn {
                get {
                    return this.columnDateCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersRow this[int index] {
                get {
                    return ((MapLabelsDateCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMapLabelsDateCheckersRow(MapLabelsDateCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MapLabelsDateCheckersDataTable cln = ((MapLabelsDateCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MapLabelsDateCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMapLabelId = base.Columns["MapLabelId"];
                this.columnDateCheckerId = base.Columns["DateCheckerId"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMapLabelId = new global::System.Data.DataColumn("MapLabelId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMapLabelId);
                this.columnDateCheckerId = new global::System.Data.DataColumn("DateCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCheckerId);
                this.columnMapLabelId.AllowDBNull = false;
                this.columnDateCheckerId.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersRow NewMapLabelsDateCheckersRow() {
                return ((MapLabelsDateCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MapLabelsDateCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MapLabelsDateCheckersRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class MapLabelsTimeSpanValueCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMapLabelId;

            private global::System.Data.DataColumn columnTimeSpanValueCheckerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsTimeSpanValueCheckersDataTable() {
                this.TableName = "MapLabelsTimeSpanValueCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MapLabelIdColumn {
                get {
                    return this.columnMapLabelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueCheckerIdColumn {
                get {
                    return this.columnTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsTimeSpanValueCheckersRow this[int index] {
                get {
                    return ((MapLabelsTimeSpanValueCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMapLabelsTimeSpanValueCheckersRow(MapLabelsTimeSpanValueCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MapLabelsTimeSpanValueCheckersDataTable cln = ((MapLabelsTimeSpanValueCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MapLabelsTimeSpanValueCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMapLabelId = base.Columns["MapLabelId"];
                this.columnTimeSpanValueCheckerId = base.Columns["TimeSpanValueCheckerId"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMapLabelId = new global::System.Data.DataColumn("MapLabelId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMapLabelId);
                this.columnTimeSpanValueCheckerId = new global::System.Data.DataColumn("TimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueCheckerId);
                this.columnMapLabelId.AllowDBNull = false;
                this.columnTimeSpanValueCheckerId.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsTimeSpanValueCheckersRow NewMapLabelsTimeSpanValueCheckersRow() {
                return ((MapLabelsTimeSpanValueCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MapLabelsTimeSpanValueCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MapLabelsTimeSpanValueCheckersRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class DateCheckersTimeSpanValueCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDateCheckerId;

            private global::System.Data.DataColumn columnTimeSpanValueCheckerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersTimeSpanValueCheckersDataTable() {
                this.TableName = "DateCheckersTimeSpanValueCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCheckerIdColumn {
                get {
                    return this.columnDateCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueCheckerIdColumn {
                get {
                    return this.columnTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersTimeSpanValueCheckersRow this[int index] {
                get {
                    return ((DateCheckersTimeSpanValueCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDateCheckersTimeSpanValueCheckersRow(DateCheckersTimeSpanValueCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DateCheckersTimeSpanValueCheckersDataTable cln = ((DateCheckersTimeSpanValueCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DateCheckersTimeSpanValueCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDateCheckerId = base.Columns["DateCheckerId"];
                this.columnTimeSpanValueCheckerId = base.Columns["TimeSpanValueCheckerId"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDateCheckerId = new global::System.Data.DataColumn("DateCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCheckerId);
                this.columnTimeSpanValueCheckerId = new global::System.Data.DataColumn("TimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueCheckerId);
                this.columnDateCheckerId.AllowDBNull = false;
                this.columnTimeSpanValueCheckerId.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersTimeSpanValueCheckersRow NewDateCheckersTimeSpanValueCheckersRow() {
                return ((DateCheckersTimeSpanValueCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DateCheckersTimeSpanValueCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DateCheckersTimeSpanValueCheckersRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class FontsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnBold;

            private global::System.Data.DataColumn columnItalic;

            private global::System.Data.DataColumn columnStrikeout;

            private global::System.Data.DataColumn columnUnderline;

            private global::System.Data.DataColumn columnSize;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FontsDataTable() {
                this.TableName = "Fonts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BoldColumn {
                get {
                    return this.columnBold;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItalicColumn {
                get {
                    return this.columnItalic;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StrikeoutColumn {
                get {
                    return this.columnStrikeout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnderlineColumn {
                get {
                    return this.columnUnderline;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SizeColumn {
                get {
                    return this.columnSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FontsRow this[int index] {
                get {
                    return ((FontsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFontsRow(FontsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FontsRow FindById(string Id) {
                return ((FontsRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FontsDataTable cln = ((FontsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FontsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnName = base.Columns["Name"];
                this.columnBold = base.Columns["Bold"];
                this.columnItalic = base.Columns["Italic"];
                this.columnStrikeout = base.Columns["Strikeout"];
                this.columnUnderline = base.Columns["Underline"];
                this.columnSize = base.Columns["Size"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnBold = new global::System.Data.DataColumn("Bold", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBold);
                this.columnItalic = new global::System.Data.DataColumn("Italic", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItalic);
                this.columnStrikeout = new global::System.Data.DataColumn("Strikeout", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStrikeout);
                this.columnUnderline = new global::System.Data.DataColumn("Underline", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnderline);
                this.columnSize = new global::System.Data.DataColumn("Size", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSize);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnBold.AllowDBNull = false;
                this.columnItalic.AllowDBNull = false;
                this.columnStrikeout.AllowDBNull = false;
                this.columnUnderline.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FontsRow NewFontsRow() {
                return ((FontsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FontsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FontsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class ScaleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnStart;

            private global::System.Data.DataColumn columnEnd;

            private global::System.Data.DataColumn columnAlpha;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnLocked;

            private global::System.Data.DataColumn columnImage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScaleDataTable() {
                this.TableName = "Scale";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartColumn {
                get {
                    return this.columnStart;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndColumn {
                get {
                    return this.columnEnd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlphaColumn {
                get {
                    return this.columnAlpha;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LockedColumn {
                get {
                    return this.columnLocked;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImageColumn {
                get {
                    return this.columnImage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScaleRow this[int index] {
                get {
                    return ((ScaleRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScaleRow(ScaleRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScaleDataTable cln = ((ScaleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScaleDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnStart = base.Columns["Start"];
                this.columnEnd = base.Columns["End"];
                this.columnAlpha = base.Columns["Alpha"];
                this.columnName = base.Columns["Name"];
                this.columnLocked = base.Columns["Locked"];
                this.columnImage = base.Columns["Image"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnStart = new global::System.Data.DataColumn("Start", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStart);
                this.columnEnd = new global::System.Data.DataColumn("End", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnd);
                this.columnAlpha = new global::System.Data.DataColumn("Alpha", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlpha);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnLocked = new global::System.Data.DataColumn("Locked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocked);
                this.columnImage = new global::System.Data.DataColumn("Image", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.columnId.AllowDBNull = false;
                this.columnStart.AllowDBNull = false;
                this.columnEnd.AllowDBNull = false;
                this.columnAlpha.AllowDBNull = false;
                this.columnLocked.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScaleRow NewScaleRow() {
                return ((ScaleRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScaleRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScaleRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SynchLabelsDateCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnSynchLabelId;

            private global::System.Data.DataColumn columnDateCheckerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersDataTable() {
                this.TableName = "SynchLabelsDateCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SynchLabelIdColumn {
                get {
                    return this.columnSynchLabelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCheckerIdColumn {
                get {
                    return this.columnDateCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersRow this[int index] {
                get {
                    return ((SynchLabelsDateCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSynchLabelsDateCheckersRow(SynchLabelsDateCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SynchLabelsDateCheckersDataTable cln = ((SynchLabelsDateCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SynchLabelsDateCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSynchLabelId = base.Columns["SynchLabelId"];
                this.columnDateCheckerId = base.Columns["DateCheckerId"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSynchLabelId = new global::System.Data.DataColumn("SynchLabelId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSynchLabelId);
                this.columnDateCheckerId = new global::System.Data.DataColumn("DateCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCheckerId);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersRow NewSynchLabelsDateCheckersRow() {
                return ((SynchLabelsDateCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SynchLabelsDateCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SynchLabelsDateCheckersRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SynchLabelsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnScaleId;

            private global::System.Data.DataColumn columnFormat;

            private global::System.Data.DataColumn columnFontId;

            private global::System.Data.DataColumn columnFitText;

            private global::System.Data.DataColumn columnTimeSpanValueIndex;

            private global::System.Data.DataColumn columnUseValue;

            private global::System.Data.DataColumn columnBorderStyle;

            private global::System.Data.DataColumn columnShowIndex;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDataTable() {
                this.TableName = "SynchLabels";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScaleIdColumn {
                get {
                    return this.columnScaleId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormatColumn {
                get {
                    return this.columnFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FontIdColumn {
                get {
                    return this.columnFontId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FitTextColumn {
                get {
                    return this.columnFitText;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueIndexColumn {
                get {
                    return this.columnTimeSpanValueIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseValueColumn {
                get {
                    return this.columnUseValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BorderStyleColumn {
                get {
                    return this.columnBorderStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowIndexColumn {
                get {
                    return this.columnShowIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRow this[int index] {
                get {
                    return ((SynchLabelsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSynchLabelsRow(SynchLabelsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRow FindById(string Id) {
                return ((SynchLabelsRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SynchLabelsDataTable cln = ((SynchLabelsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SynchLabelsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnScaleId = base.Columns["ScaleId"];
                this.columnFormat = base.Columns["Format"];
                this.columnFontId = base.Columns["FontId"];
                this.columnFitText = base.Columns["FitText"];
                this.columnTimeSpanValueIndex = base.Columns["TimeSpanValueIndex"];
                this.columnUseValue = base.Columns["UseValue"];
                this.columnBorderStyle = base.Columns["BorderStyle"];
                this.columnShowIndex = base.Columns["ShowIndex"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnScaleId = new global::System.Data.DataColumn("ScaleId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScaleId);
                this.columnFormat = new global::System.Data.DataColumn("Format", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormat);
                this.columnFontId = new global::System.Data.DataColumn("FontId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFontId);
                this.columnFitText = new global::System.Data.DataColumn("FitText", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFitText);
                this.columnTimeSpanValueIndex = new global::System.Data.DataColumn("TimeSpanValueIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueIndex);
                this.columnUseValue = new global::System.Data.DataColumn("UseValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseValue);
                this.columnBorderStyle = new global::System.Data.DataColumn("BorderStyle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBorderStyle);
                this.columnShowIndex = new global::System.Data.DataColumn("ShowIndex", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowIndex);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnId}, true));
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                this.columnTimeSpanValueIndex.AllowDBNull = false;
                this.columnUseValue.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRow NewSynchLabelsRow() {
                return ((SynchLabelsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SynchLabelsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SynchLabelsRow);
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SynchLabelsTimeSpanValueCheckersDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnTimeSpanValueCheckerId;

            private global::System.Data.DataColumn columnSubtract;

            private global::System.Data.DataColumn columnOffset;

            private global::System.Data.DataColumn columnId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsTimeSpanValueCheckersDataTable() {
                this.TableName = "SynchLabelsTimeSpanValueCheckers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeSpanValueCheckerIdColumn {
                get {
                    return this.columnTimeSpanValueCheckerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubtractColumn {
                get {
                    return this.columnSubtract;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OffsetColumn {
                get {
                    return this.columnOffset;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsTimeSpanValueCheckersRow this[int index] {
                get {
                    return ((SynchLabelsTimeSpanValueCheckersRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSynchLabelsTimeSpanValueCheckersRow(SynchLabelsTimeSpanValueCheckersRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SynchLabelsTimeSpanValueCheckersDataTable cln = ((SynchLabelsTimeSpanValueCheckersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SynchLabelsTimeSpanValueCheckersDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTimeSpanValueCheckerId = base.Columns["TimeSpanValueCheckerId"];
                this.columnSubtract = base.Columns["Subtract"];
                this.columnOffset = base.Columns["Offset"];
                this.columnId = base.Columns["Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTimeSpanValueCheckerId = new global::System.Data.DataColumn("TimeSpanValueCheckerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSpanValueCheckerId);
                this.columnSubtract = new global::System.Data.DataColumn("Subtract", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubtract);
                this.columnOffset = new global::System.Data.DataColumn("Offset", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffset);
                this.columnId = new global::System.Data.DataColumn("Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsTimeSpanValueCheckersRow NewSynchLabelsTimeSpanValueCheckersRow() {
                return ((SynchLabelsTimeSpanValueCheckersRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SynchLabelsTimeSpanValueCheckersRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SynchLabelsTimeSpanValueCheckersRow);
            }

        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PagesRow : global::System.Data.DataRow {

            private PagesDataTable tablePages;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PagesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePages = ((PagesDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tablePages.IdColumn]));
                }
                set {
                    this[this.tablePages.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tablePages.NameColumn]));
                }
                set {
                    this[this.tablePages.NameColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ControlsRow : global::System.Data.DataRow {

            private ControlsDataTable tableControls;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ControlsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableControls = ((ControlsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableControls.IdColumn]));
                }
                set {
                    this[this.tableControls.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableControls.TypeColumn]));
                }
                set {
                    this[this.tableControls.TypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Parent {
                get {
                    return ((string)(this[this.tableControls.ParentColumn]));
                }
                set {
                    this[this.tableControls.ParentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DockStyle {
                get {
                    try {
                        return ((string)(this[this.tableControls.DockStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DockStyle\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.DockStyleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BackColor {
                get {
                    try {
                        return ((string)(this[this.tableControls.BackColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackColor\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.BackColorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BackAlpha {
                get {
                    try {
                        return ((int)(this[this.tableControls.BackAlphaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackAlpha\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.BackAlphaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ForeColor {
                get {
                    try {
                        return ((string)(this[this.tableControls.ForeColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ForeColor\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.ForeColorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ForeAlpha {
                get {
                    try {
                        return ((int)(this[this.tableControls.ForeAlphaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ForeAlpha\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.ForeAlphaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableControls.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.TextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ToolTip {
                get {
                    try {
                        return ((string)(this[this.tableControls.ToolTipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ToolTip\' in table \'Controls\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableControls.ToolTipColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RelativeSize {
                get {
                    return ((bool)(this[this.tableControls.RelativeSizeColumn]));
                }
                set {
                    this[this.tableControls.RelativeSizeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Left {
                get {
                    return ((double)(this[this.tableControls.LeftColumn]));
                }
                set {
                    this[this.tableControls.LeftColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Top {
                get {
                    return ((double)(this[this.tableControls.TopColumn]));
                }
                set {
                    this[this.tableControls.TopColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Width {
                get {
                    return ((double)(this[this.tableControls.WidthColumn]));
                }
                set {
                    this[this.tableControls.WidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Height {
                get {
                    return ((double)(this[this.tableControls.HeightColumn]));
                }
                set {
                    this[this.tableControls.HeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDockStyleNull() {
                return this.IsNull(this.tableControls.DockStyleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDockStyleNull() {
                this[this.tableControls.DockStyleColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackColorNull() {
                return this.IsNull(this.tableControls.BackColorColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackColorNull() {
                this[this.tableControls.BackColorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackAlphaNull() {
                return this.IsNull(this.tableControls.BackAlphaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackAlphaNull() {
                this[this.tableControls.BackAlphaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsForeColorNull() {
                return this.IsNull(this.tableControls.ForeColorColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetForeColorNull() {
                this[this.tableControls.ForeColorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsForeAlphaNull() {
                return this.IsNull(this.tableControls.ForeAlphaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetForeAlphaNull() {
                this[this.tableControls.ForeAlphaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTextNull() {
                return this.IsNull(this.tableControls.TextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTextNull() {
                this[this.tableControls.TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsToolTipNull() {
                return this.IsNull(this.tableControls.ToolTipColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetToolTipNull() {
                this[this.tableControls.ToolTipColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PictureBoxesRow : global::System.Data.DataRow {

            private PictureBoxesDataTable tablePictureBoxes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PictureBoxesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePictureBoxes = ((PictureBoxesDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tablePictureBoxes.IdColumn]));
                }
                set {
                    this[this.tablePictureBoxes.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ImagePath {
                get {
                    return ((string)(this[this.tablePictureBoxes.ImagePathColumn]));
                }
                set {
                    this[this.tablePictureBoxes.ImagePathColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SizeMode {
                get {
                    return ((string)(this[this.tablePictureBoxes.SizeModeColumn]));
                }
                set {
                    this[this.tablePictureBoxes.SizeModeColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PanelsRow : global::System.Data.DataRow {

            private PanelsDataTable tablePanels;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PanelsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePanels = ((PanelsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tablePanels.IdColumn]));
                }
                set {
                    this[this.tablePanels.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoScroll {
                get {
                    return ((bool)(this[this.tablePanels.AutoScrollColumn]));
                }
                set {
                    this[this.tablePanels.AutoScrollColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TiledPanelsRow : global::System.Data.DataRow {

            private TiledPanelsDataTable tableTiledPanels;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TiledPanelsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTiledPanels = ((TiledPanelsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableTiledPanels.IdColumn]));
                }
                set {
                    this[this.tableTiledPanels.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoScroll {
                get {
                    return ((bool)(this[this.tableTiledPanels.AutoScrollColumn]));
                }
                set {
                    this[this.tableTiledPanels.AutoScrollColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoArrange {
                get {
                    return ((bool)(this[this.tableTiledPanels.AutoArrangeColumn]));
                }
                set {
                    this[this.tableTiledPanels.AutoArrangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Columns {
                get {
                    return ((int)(this[this.tableTiledPanels.ColumnsColumn]));
                }
                set {
                    this[this.tableTiledPanels.ColumnsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Rows {
                get {
                    return ((int)(this[this.tableTiledPanels.RowsColumn]));
                }
                set {
                    this[this.tableTiledPanels.RowsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderStyle {
                get {
                    try {
                        return ((string)(this[this.tableTiledPanels.BorderStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderStyle\' in table \'TiledPanels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTiledPanels.BorderStyleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderStyleNull() {
                return this.IsNull(this.tableTiledPanels.BorderStyleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderStyleNull() {
                this[this.tableTiledPanels.BorderStyleColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapLabelsRow : global::System.Data.DataRow {

            private MapLabelsDataTable tableMapLabels;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MapLabelsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapLabels = ((MapLabelsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableMapLabels.IdColumn]));
                }
                set {
                    this[this.tableMapLabels.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScaleId {
                get {
                    try {
                        return ((string)(this[this.tableMapLabels.ScaleIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScaleId\' in table \'MapLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapLabels.ScaleIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FitText {
                get {
                    try {
                        return ((bool)(this[this.tableMapLabels.FitTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FitText\' in table \'MapLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapLabels.FitTextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FontId {
                get {
                    try {
                        return ((string)(this[this.tableMapLabels.FontIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FontId\' in table \'MapLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapLabels.FontIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Format {
                get {
                    try {
                        return ((string)(this[this.tableMapLabels.FormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Format\' in table \'MapLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapLabels.FormatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeSpanValueIndex {
                get {
                    return ((int)(this[this.tableMapLabels.TimeSpanValueIndexColumn]));
                }
                set {
                    this[this.tableMapLabels.TimeSpanValueIndexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseValue {
                get {
                    return ((bool)(this[this.tableMapLabels.UseValueColumn]));
                }
                set {
                    this[this.tableMapLabels.UseValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderStyle {
                get {
                    try {
                        return ((string)(this[this.tableMapLabels.BorderStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderStyle\' in table \'MapLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapLabels.BorderStyleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScaleIdNull() {
                return this.IsNull(this.tableMapLabels.ScaleIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScaleIdNull() {
                this[this.tableMapLabels.ScaleIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFitTextNull() {
                return this.IsNull(this.tableMapLabels.FitTextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFitTextNull() {
                this[this.tableMapLabels.FitTextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFontIdNull() {
                return this.IsNull(this.tableMapLabels.FontIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFontIdNull() {
                this[this.tableMapLabels.FontIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFormatNull() {
                return this.IsNull(this.tableMapLabels.FormatColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFormatNull() {
                this[this.tableMapLabels.FormatColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderStyleNull() {
                return this.IsNull(this.tableMapLabels.BorderStyleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderStyleNull() {
                this[this.tableMapLabels.BorderStyleColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersRow[] GetMapLabelsDateCheckersRows() {
                if ((this.Table.ChildRelations["MapLabelsMapLabelsDateCheckers"] == null)) {
                    return new MapLabelsDateCheckersRow[0];
                }
                else {
                    return ((MapLabelsDateCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["MapLabelsMapLabelsDateCheckers"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsTimeSpanValueCheckersRow[] GetMapLabelsTimeSpanValueCheckersRows() {
                if ((this.Table.ChildRelations["MapLabelsMapLabelsTimeSpanValueCheckers"] == null)) {
                    return new MapLabelsTimeSpanValueCheckersRow[0];
                }
                else {
                    return ((MapLabelsTimeSpanValueCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["MapLabelsMapLabelsTimeSpanValueCheckers"])));
                }
            }
        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapInterconnectorsRow : global::System.Data.DataRow {

            private MapInterconnectorsDataTable tableMapInterconnectors;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MapInterconnectorsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapInterconnectors = ((MapInterconnectorsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableMapInterconnectors.IdColumn]));
                }
                set {
                    this[this.tableMapInterconnectors.IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MWFLOWTimeSpanValueCheckerId {
                get {
                    return ((string)(this[this.tableMapInterconnectors.MWFLOWTimeSpanValueCheckerIdColumn]));
                }
                set {
                    this[this.tableMapInterconnectors.MWFLOWTimeSpanValueCheckerIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IMPORTLIMITTimeSpanValueCheckerId {
                get {
                    return ((string)(this[this.tableMapInterconnectors.IMPORTLIMITTimeSpanValueCheckerIdColumn]));
                }
                set {
                    this[this.tableMapInterconnectors.IMPORTLIMITTimeSpanValueCheckerIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXPORTLIMITTimeSpanValueCheckerId {
                get {
                    return ((string)(this[this.tableMapInterconnectors.EXPORTLIMITTimeSpanValueCheckerIdColumn]));
                }
                set {
                    this[this.tableMapInterconnectors.EXPORTLIMITTimeSpanValueCheckerIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NoneHorizontalImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.NoneHorizontalImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NoneHorizontalImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.NoneHorizontalImageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConstrainedNoneHorizontalImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.ConstrainedNoneHorizontalImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConstrainedNoneHorizontalImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.ConstrainedNoneHorizontalImageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NoneVerticalImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.NoneVerticalImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NoneVerticalImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.NoneVerticalImageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConstrainedNoneVerticalImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.ConstrainedNoneVerticalImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConstrainedNoneVerticalImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.ConstrainedNoneVerticalImageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NorthImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.NorthImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NorthImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.NorthImageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConstrainedNorthImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.ConstrainedNorthImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConstrainedNorthImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.ConstrainedNorthImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SouthImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.SouthImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SouthImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.SouthImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConstrainedSouthImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.ConstrainedSouthImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConstrainedSouthImage\' in table \'MapInterconnectors\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.ConstrainedSouthImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EastImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.EastImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EastImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.EastImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConstrainedEastImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.ConstrainedEastImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConstrainedEastImage\' in table \'MapInterconnectors\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.ConstrainedEastImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WestImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.WestImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WestImage\' in table \'MapInterconnectors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.WestImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConstrainedWestImage {
                get {
                    try {
                        return ((string)(this[this.tableMapInterconnectors.ConstrainedWestImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConstrainedWestImage\' in table \'MapInterconnectors\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableMapInterconnectors.ConstrainedWestImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRowByTimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRowByTimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRowByTimeSpanValueCheckersMapInterconnectorsMWFLOW {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersMapInterconnectorsMWFLOW"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersMapInterconnectorsMWFLOW"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoneHorizontalImageNull() {
                return this.IsNull(this.tableMapInterconnectors.NoneHorizontalImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoneHorizontalImageNull() {
                this[this.tableMapInterconnectors.NoneHorizontalImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstrainedNoneHorizontalImageNull() {
                return this.IsNull(this.tableMapInterconnectors.ConstrainedNoneHorizontalImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstrainedNoneHorizontalImageNull() {
                this[this.tableMapInterconnectors.ConstrainedNoneHorizontalImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoneVerticalImageNull() {
                return this.IsNull(this.tableMapInterconnectors.NoneVerticalImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoneVerticalImageNull() {
                this[this.tableMapInterconnectors.NoneVerticalImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstrainedNoneVerticalImageNull() {
                return this.IsNull(this.tableMapInterconnectors.ConstrainedNoneVerticalImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstrainedNoneVerticalImageNull() {
                this[this.tableMapInterconnectors.ConstrainedNoneVerticalImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNorthImageNull() {
                return this.IsNull(this.tableMapInterconnectors.NorthImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNorthImageNull() {
                this[this.tableMapInterconnectors.NorthImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstrainedNorthImageNull() {
                return this.IsNull(this.tableMapInterconnectors.ConstrainedNorthImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstrainedNorthImageNull() {
                this[this.tableMapInterconnectors.ConstrainedNorthImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSouthImageNull() {
                return this.IsNull(this.tableMapInterconnectors.SouthImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSouthImageNull() {
                this[this.tableMapInterconnectors.SouthImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstrainedSouthImageNull() {
                return this.IsNull(this.tableMapInterconnectors.ConstrainedSouthImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstrainedSouthImageNull() {
                this[this.tableMapInterconnectors.ConstrainedSouthImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEastImageNull() {
                return this.IsNull(this.tableMapInterconnectors.EastImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEastImageNull() {
                this[this.tableMapInterconnectors.EastImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstrainedEastImageNull() {
                return this.IsNull(this.tableMapInterconnectors.ConstrainedEastImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstrainedEastImageNull() {
                this[this.tableMapInterconnectors.ConstrainedEastImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWestImageNull() {
                return this.IsNull(this.tableMapInterconnectors.WestImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWestImageNull() {
                this[this.tableMapInterconnectors.WestImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstrainedWestImageNull() {
                return this.IsNull(this.tableMapInterconnectors.ConstrainedWestImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstrainedWestImageNull() {
                this[this.tableMapInterconnectors.ConstrainedWestImageColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FirstLevelTreeNodesRow : global::System.Data.DataRow {
            
            private FirstLevelTreeNodesDataTable tableFirstLevelTreeNodes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FirstLevelTreeNodesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFirstLevelTreeNodes = ((FirstLevelTreeNodesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FirstLevelTreeNodes_Id {
                get {
                    return ((int)(this[this.tableFirstLevelTreeNodes.FirstLevelTreeNodes_IdColumn]));
                }
                set {
                    this[this.tableFirstLevelTreeNodes.FirstLevelTreeNodes_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    return ((string)(this[this.tableFirstLevelTreeNodes.TitleColumn]));
                }
                set {
                    this[this.tableFirstLevelTreeNodes.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ImageIndex {
                get {
                    return ((int)(this[this.tableFirstLevelTreeNodes.ImageIndexColumn]));
                }
                set {
                    this[this.tableFirstLevelTreeNodes.ImageIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SelectedImageIndex {
                get {
                    return ((int)(this[this.tableFirstLevelTreeNodes.SelectedImageIndexColumn]));
                }
                set {
                    this[this.tableFirstLevelTreeNodes.SelectedImageIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesRow[] GetSecondLevelTreeNodesRows() {
                if ((this.Table.ChildRelations["FirstLevelTreeNodes_SecondLevelTreeNodes"] == null)) {
                    return new SecondLevelTreeNodesRow[0];
                }
                else {
                    return ((SecondLevelTreeNodesRow[])(base.GetChildRows(this.Table.ChildRelations["FirstLevelTreeNodes_SecondLevelTreeNodes"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SecondLevelTreeNodesRow : global::System.Data.DataRow {
            
            private SecondLevelTreeNodesDataTable tableSecondLevelTreeNodes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SecondLevelTreeNodesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSecondLevelTreeNodes = ((SecondLevelTreeNodesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SecondLevelTreeNodes_Id {
                get {
                    return ((int)(this[this.tableSecondLevelTreeNodes.SecondLevelTreeNodes_IdColumn]));
                }
                set {
                    this[this.tableSecondLevelTreeNodes.SecondLevelTreeNodes_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FirstLevelTreeNodes_Id {
                get {
                    try {
                        return ((int)(this[this.tableSecondLevelTreeNodes.FirstLevelTreeNodes_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FirstLevelTreeNodes_Id\' in table \'SecondLevelTreeNodes\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableSecondLevelTreeNodes.FirstLevelTreeNodes_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    return ((string)(this[this.tableSecondLevelTreeNodes.TitleColumn]));
                }
                set {
                    this[this.tableSecondLevelTreeNodes.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ImageIndex {
                get {
                    return ((int)(this[this.tableSecondLevelTreeNodes.ImageIndexColumn]));
                }
                set {
                    this[this.tableSecondLevelTreeNodes.ImageIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SelectedImageIndex {
                get {
                    return ((int)(this[this.tableSecondLevelTreeNodes.SelectedImageIndexColumn]));
                }
                set {
                    this[this.tableSecondLevelTreeNodes.SelectedImageIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirstLevelTreeNodesRow FirstLevelTreeNodesRow {
                get {
                    return ((FirstLevelTreeNodesRow)(this.GetParentRow(this.Table.ParentRelations["FirstLevelTreeNodes_SecondLevelTreeNodes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FirstLevelTreeNodes_SecondLevelTreeNodes"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFirstLevelTreeNodes_IdNull() {
                return this.IsNull(this.tableSecondLevelTreeNodes.FirstLevelTreeNodes_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFirstLevelTreeNodes_IdNull() {
                this[this.tableSecondLevelTreeNodes.FirstLevelTreeNodes_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTreeNodesRow[] GetValueTreeNodesRows() {
                if ((this.Table.ChildRelations["SecondLevelTreeNodes_ValueTreeNodes"] == null)) {
                    return new ValueTreeNodesRow[0];
                }
                else {
                    return ((ValueTreeNodesRow[])(base.GetChildRows(this.Table.ChildRelations["SecondLevelTreeNodes_ValueTreeNodes"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ValueTreeNodesRow : global::System.Data.DataRow {
            
            private ValueTreeNodesDataTable tableValueTreeNodes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ValueTreeNodesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableValueTreeNodes = ((ValueTreeNodesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SecondLevelTreeNodes_Id {
                get {
                    try {
                        return ((int)(this[this.tableValueTreeNodes.SecondLevelTreeNodes_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondLevelTreeNodes_Id\' in table \'ValueTreeNodes\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableValueTreeNodes.SecondLevelTreeNodes_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    return ((string)(this[this.tableValueTreeNodes.TitleColumn]));
                }
                set {
                    this[this.tableValueTreeNodes.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ImageIndex {
                get {
                    return ((int)(this[this.tableValueTreeNodes.ImageIndexColumn]));
                }
                set {
                    this[this.tableValueTreeNodes.ImageIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SelectedImageIndex {
                get {
                    return ((int)(this[this.tableValueTreeNodes.SelectedImageIndexColumn]));
                }
                set {
                    this[this.tableValueTreeNodes.SelectedImageIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TimeSpanValueCheckerId {
                get {
                    try {
                        return ((string)(this[this.tableValueTreeNodes.TimeSpanValueCheckerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeSpanValueCheckerId\' in table \'ValueTreeNodes\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableValueTreeNodes.TimeSpanValueCheckerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesRow SecondLevelTreeNodesRow {
                get {
                    return ((SecondLevelTreeNodesRow)(this.GetParentRow(this.Table.ParentRelations["SecondLevelTreeNodes_ValueTreeNodes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SecondLevelTreeNodes_ValueTreeNodes"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRow {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersMeterTreeNodes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersMeterTreeNodes"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSecondLevelTreeNodes_IdNull() {
                return this.IsNull(this.tableValueTreeNodes.SecondLevelTreeNodes_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSecondLevelTreeNodes_IdNull() {
                this[this.tableValueTreeNodes.SecondLevelTreeNodes_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeSpanValueCheckerIdNull() {
                return this.IsNull(this.tableValueTreeNodes.TimeSpanValueCheckerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeSpanValueCheckerIdNull() {
                this[this.tableValueTreeNodes.TimeSpanValueCheckerIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DateCheckersRow : global::System.Data.DataRow {
            
            private DateCheckersDataTable tableDateCheckers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DateCheckersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDateCheckers = ((DateCheckersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableDateCheckers.IdColumn]));
                }
                set {
                    this[this.tableDateCheckers.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataTypeId {
                get {
                    try {
                        return ((string)(this[this.tableDateCheckers.DataTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataTypeId\' in table \'DateCheckers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CheckingIntervalSeconds {
                get {
                    try {
                        return ((int)(this[this.tableDateCheckers.CheckingIntervalSecondsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckingIntervalSeconds\' in table \'DateCheckers\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.CheckingIntervalSecondsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LocalPeriodSeconds {
                get {
                    try {
                        return ((int)(this[this.tableDateCheckers.LocalPeriodSecondsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocalPeriodSeconds\' in table \'DateCheckers\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.LocalPeriodSecondsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UsePeriodStart {
                get {
                    try {
                        return ((bool)(this[this.tableDateCheckers.UsePeriodStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UsePeriodStart\' in table \'DateCheckers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.UsePeriodStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Format {
                get {
                    try {
                        return ((string)(this[this.tableDateCheckers.FormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Format\' in table \'DateCheckers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.FormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PeriodShiftSeconds {
                get {
                    try {
                        return ((int)(this[this.tableDateCheckers.PeriodShiftSecondsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeriodShiftSeconds\' in table \'DateCheckers\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.PeriodShiftSecondsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UTCOffSetMinutes {
                get {
                    try {
                        return ((int)(this[this.tableDateCheckers.UTCOffSetMinutesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UTCOffSetMinutes\' in table \'DateCheckers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDateCheckers.UTCOffSetMinutesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeIdNull() {
                return this.IsNull(this.tableDateCheckers.DataTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeIdNull() {
                this[this.tableDateCheckers.DataTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckingIntervalSecondsNull() {
                return this.IsNull(this.tableDateCheckers.CheckingIntervalSecondsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckingIntervalSecondsNull() {
                this[this.tableDateCheckers.CheckingIntervalSecondsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocalPeriodSecondsNull() {
                return this.IsNull(this.tableDateCheckers.LocalPeriodSecondsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocalPeriodSecondsNull() {
                this[this.tableDateCheckers.LocalPeriodSecondsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsePeriodStartNull() {
                return this.IsNull(this.tableDateCheckers.UsePeriodStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsePeriodStartNull() {
                this[this.tableDateCheckers.UsePeriodStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFormatNull() {
                return this.IsNull(this.tableDateCheckers.FormatColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFormatNull() {
                this[this.tableDateCheckers.FormatColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeriodShiftSecondsNull() {
                return this.IsNull(this.tableDateCheckers.PeriodShiftSecondsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeriodShiftSecondsNull() {
                this[this.tableDateCheckers.PeriodShiftSecondsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUTCOffSetMinutesNull() {
                return this.IsNull(this.tableDateCheckers.UTCOffSetMinutesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUTCOffSetMinutesNull() {
                this[this.tableDateCheckers.UTCOffSetMinutesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersRow[] GetSynchLabelsDateCheckersRows() {
                if ((this.Table.ChildRelations["DateCheckersSynchLabelsDateCheckers"] == null)) {
                    return new SynchLabelsDateCheckersRow[0];
                }
                else {
                    return ((SynchLabelsDateCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["DateCheckersSynchLabelsDateCheckers"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersTimeSpanValueCheckersRow[] GetDateCheckersTimeSpanValueCheckersRows() {
                if ((this.Table.ChildRelations["DateCheckersDateCheckersTimeSpanValueCheckers"] == null)) {
                    return new DateCheckersTimeSpanValueCheckersRow[0];
                }
                else {
                    return ((DateCheckersTimeSpanValueCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["DateCheckersDateCheckersTimeSpanValueCheckers"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersRow[] GetMapLabelsDateCheckersRows() {
                if ((this.Table.ChildRelations["DateCheckersMapLabelsDateCheckers"] == null)) {
                    return new MapLabelsDateCheckersRow[0];
                }
                else {
                    return ((MapLabelsDateCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["DateCheckersMapLabelsDateCheckers"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TimeSpanValueCheckersRow : global::System.Data.DataRow {
            
            private TimeSpanValueCheckersDataTable tableTimeSpanValueCheckers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TimeSpanValueCheckersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTimeSpanValueCheckers = ((TimeSpanValueCheckersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableTimeSpanValueCheckers.IdColumn]));
                }
                set {
                    this[this.tableTimeSpanValueCheckers.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataTypeId {
                get {
                    return ((string)(this[this.tableTimeSpanValueCheckers.DataTypeIdColumn]));
                }
                set {
                    this[this.tableTimeSpanValueCheckers.DataTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataRangeMinutes {
                get {
                    try {
                        return ((long)(this[this.tableTimeSpanValueCheckers.DataRangeMinutesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataRangeMinutes\' in table \'TimeSpanValueCheckers\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableTimeSpanValueCheckers.DataRangeMinutesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataRangeMinutesNull() {
                return this.IsNull(this.tableTimeSpanValueCheckers.DataRangeMinutesColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetDataRangeMinutesNull() {
                this[this.tableTimeSpanValueCheckers.DataRangeMinutesColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.SynchLabelsTimeSpanValueCheckersRow[] GetSynchLabelsTimeSpanValueCheckersRows() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers"] == null)) {
                    return new SynchLabelsTimeSpanValueCheckersRow[0];
                }
                else {
                    return ((SynchLabelsTimeSpanValueCheckersRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.DateCheckersTimeSpanValueCheckersRow[] GetDateCheckersTimeSpanValueCheckersRows() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers"] == null)) {
                    return new DateCheckersTimeSpanValueCheckersRow[0];
                }
                else {
                    return ((DateCheckersTimeSpanValueCheckersRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.MapLabelsTimeSpanValueCheckersRow[] GetMapLabelsTimeSpanValueCheckersRows() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers"] == null)) {
                    return new MapLabelsTimeSpanValueCheckersRow[0];
                }
                else {
                    return ((MapLabelsTimeSpanValueCheckersRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.SeriesRow[] GetSeriesRows() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersSeries"] == null)) {
                    return new SeriesRow[0];
                }
                else {
                    return ((SeriesRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersSeries"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.ValueTreeNodesRow[] GetValueTreeNodesRows() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersMeterTreeNodes"] == null)) {
                    return new ValueTreeNodesRow[0];
                }
                else {
                    return ((ValueTreeNodesRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersMeterTreeNodes"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.MapInterconnectorsRow[] GetMapInterconnectorsRowsByTimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT"] == null)) {
                    return new MapInterconnectorsRow[0];
                }
                else {
                    return ((MapInterconnectorsRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.MapInterconnectorsRow[] GetMapInterconnectorsRowsByTimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT"] == null)) {
                    return new MapInterconnectorsRow[0];
                }
                else {
                    return ((MapInterconnectorsRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT"])));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.MapInterconnectorsRow[] GetMapInterconnectorsRowsByTimeSpanValueCheckersMapInterconnectorsMWFLOW() {
                if ((this.Table.ChildRelations["TimeSpanValueCheckersMapInterconnectorsMWFLOW"] == null)) {
                    return new MapInterconnectorsRow[0];
                }
                else {
                    return ((MapInterconnectorsRow[])(this.GetChildRows(this.Table.ChildRelations["TimeSpanValueCheckersMapInterconnectorsMWFLOW"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TeeChartsRow : System.Data.DataRow {

            private TeeChartsDataTable tableTeeCharts;

            [System.Diagnostics.DebuggerNonUserCode()]
            internal TeeChartsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTeeCharts = ((TeeChartsDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Title {
                get {
                    return ((string)(this[this.tableTeeCharts.TitleColumn]));
                }
                set {
                    this[this.tableTeeCharts.TitleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string DisplayTitle {
                get {
                    return ((string)(this[this.tableTeeCharts.DisplayTitleColumn]));
                }
                set {
                    this[this.tableTeeCharts.DisplayTitleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string TitleBackColour {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.TitleBackColourColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'TitleBackColour\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.TitleBackColourColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string TitleForeColour {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.TitleForeColourColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'TitleForeColour\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.TitleForeColourColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public int Size {
                get {
                    try {
                        return ((int)(this[this.tableTeeCharts.SizeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Size\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.SizeColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Dock {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.DockColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Dock\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.DockColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool ShowTitle {
                get {
                    return ((bool)(this[this.tableTeeCharts.ShowTitleColumn]));
                }
                set {
                    this[this.tableTeeCharts.ShowTitleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string LeftAxisFormat {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.LeftAxisFormatColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'LeftAxisFormat\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.LeftAxisFormatColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string RightAxisFormat {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.RightAxisFormatColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RightAxisFormat\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.RightAxisFormatColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string BottomAxisFormat {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.BottomAxisFormatColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'BottomAxisFormat\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.BottomAxisFormatColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string BottomAxisDateTimeFormat {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.BottomAxisDateTimeFormatColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'BottomAxisDateTimeFormat\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.BottomAxisDateTimeFormatColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool LeftAxisVisible {
                get {
                    try {
                        return ((bool)(this[this.tableTeeCharts.LeftAxisVisibleColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'LeftAxisVisible\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.LeftAxisVisibleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool RightAxisVisible {
                get {
                    try {
                        return ((bool)(this[this.tableTeeCharts.RightAxisVisibleColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RightAxisVisible\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.RightAxisVisibleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool BottomAxisVisible {
                get {
                    try {
                        return ((bool)(this[this.tableTeeCharts.BottomAxisVisibleColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'BottomAxisVisible\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.BottomAxisVisibleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool Legend {
                get {
                    try {
                        return ((bool)(this[this.tableTeeCharts.LegendColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Legend\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.LegendColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool Checkboxes {
                get {
                    try {
                        return ((bool)(this[this.tableTeeCharts.CheckboxesColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Checkboxes\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.CheckboxesColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool PrettyGraph {
                get {
                    try {
                        return ((bool)(this[this.tableTeeCharts.PrettyGraphColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PrettyGraph\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.PrettyGraphColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string LegendPosition {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.LegendPositionColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'LegendPosition\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.LegendPositionColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string PriceAxis {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.PriceAxisColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PriceAxis\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.PriceAxisColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string ParentTab {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.ParentTabColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ParentTab\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.ParentTabColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string ShortDisplayName {
                get {
                    try {
                        return ((string)(this[this.tableTeeCharts.ShortDisplayNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ShortDisplayName\' in table \'TeeCharts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTeeCharts.ShortDisplayNameColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsTitleBackColourNull() {
                return this.IsNull(this.tableTeeCharts.TitleBackColourColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetTitleBackColourNull() {
                this[this.tableTeeCharts.TitleBackColourColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsTitleForeColourNull() {
                return this.IsNull(this.tableTeeCharts.TitleForeColourColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetTitleForeColourNull() {
                this[this.tableTeeCharts.TitleForeColourColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSizeNull() {
                return this.IsNull(this.tableTeeCharts.SizeColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetSizeNull() {
                this[this.tableTeeCharts.SizeColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDockNull() {
                return this.IsNull(this.tableTeeCharts.DockColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetDockNull() {
                this[this.tableTeeCharts.DockColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsLeftAxisFormatNull() {
                return this.IsNull(this.tableTeeCharts.LeftAxisFormatColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetLeftAxisFormatNull() {
                this[this.tableTeeCharts.LeftAxisFormatColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsRightAxisFormatNull() {
                return this.IsNull(this.tableTeeCharts.RightAxisFormatColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetRightAxisFormatNull() {
                this[this.tableTeeCharts.RightAxisFormatColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsBottomAxisFormatNull() {
                return this.IsNull(this.tableTeeCharts.BottomAxisFormatColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetBottomAxisFormatNull() {
                this[this.tableTeeCharts.BottomAxisFormatColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsBottomAxisDateTimeFormatNull() {
                return this.IsNull(this.tableTeeCharts.BottomAxisDateTimeFormatColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetBottomAxisDateTimeFormatNull() {
                this[this.tableTeeCharts.BottomAxisDateTimeFormatColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsLeftAxisVisibleNull() {
                return this.IsNull(this.tableTeeCharts.LeftAxisVisibleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetLeftAxisVisibleNull() {
                this[this.tableTeeCharts.LeftAxisVisibleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsRightAxisVisibleNull() {
                return this.IsNull(this.tableTeeCharts.RightAxisVisibleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetRightAxisVisibleNull() {
                this[this.tableTeeCharts.RightAxisVisibleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsBottomAxisVisibleNull() {
                return this.IsNull(this.tableTeeCharts.BottomAxisVisibleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetBottomAxisVisibleNull() {
                this[this.tableTeeCharts.BottomAxisVisibleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsLegendNull() {
                return this.IsNull(this.tableTeeCharts.LegendColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetLegendNull() {
                this[this.tableTeeCharts.LegendColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCheckboxesNull() {
                return this.IsNull(this.tableTeeCharts.CheckboxesColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetCheckboxesNull() {
                this[this.tableTeeCharts.CheckboxesColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPrettyGraphNull() {
                return this.IsNull(this.tableTeeCharts.PrettyGraphColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetPrettyGraphNull() {
                this[this.tableTeeCharts.PrettyGraphColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsLegendPositionNull() {
                return this.IsNull(this.tableTeeCharts.LegendPositionColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetLegendPositionNull() {
                this[this.tableTeeCharts.LegendPositionColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPriceAxisNull() {
                return this.IsNull(this.tableTeeCharts.PriceAxisColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetPriceAxisNull() {
                this[this.tableTeeCharts.PriceAxisColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsParentTabNull() {
                return this.IsNull(this.tableTeeCharts.ParentTabColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetParentTabNull() {
                this[this.tableTeeCharts.ParentTabColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsShortDisplayNameNull() {
                return this.IsNull(this.tableTeeCharts.ShortDisplayNameColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetShortDisplayNameNull() {
                this[this.tableTeeCharts.ShortDisplayNameColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.SeriesRow[] GetSeriesRows() {
                if ((this.Table.ChildRelations["TeeCharts_Series"] == null)) {
                    return new SeriesRow[0];
                }
                else {
                    return ((SeriesRow[])(this.GetChildRows(this.Table.ChildRelations["TeeCharts_Series"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SeriesRow : System.Data.DataRow {

            private SeriesDataTable tableSeries;

            [System.Diagnostics.DebuggerNonUserCode()]
            internal SeriesRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSeries = ((SeriesDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Title {
                get {
                    return ((string)(this[this.tableSeries.TitleColumn]));
                }
                set {
                    this[this.tableSeries.TitleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string TimeSpanValueCheckerId {
                get {
                    return ((string)(this[this.tableSeries.TimeSpanValueCheckerIdColumn]));
                }
                set {
                    this[this.tableSeries.TimeSpanValueCheckerIdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Axis {
                get {
                    return ((string)(this[this.tableSeries.AxisColumn]));
                }
                set {
                    this[this.tableSeries.AxisColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Style {
                get {
                    return ((string)(this[this.tableSeries.StyleColumn]));
                }
                set {
                    this[this.tableSeries.StyleColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Colour {
                get {
                    try {
                        return ((string)(this[this.tableSeries.ColourColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Colour\' in table \'Series\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSeries.ColourColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public int Alpha {
                get {
                    try {
                        return ((int)(this[this.tableSeries.AlphaColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Alpha\' in table \'Series\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSeries.AlphaColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool Stacked {
                get {
                    try {
                        return ((bool)(this[this.tableSeries.StackedColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Stacked\' in table \'Series\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSeries.StackedColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string Title_0 {
                get {
                    try {
                        return ((string)(this[this.tableSeries.Title_0Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Title_0\' in table \'Series\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSeries.Title_0Column] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool ShowToolTip {
                get {
                    try {
                        return ((bool)(this[this.tableSeries.ShowToolTipColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ShowToolTip\' in table \'Series\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSeries.ShowToolTipColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.TeeChartsRow TeeChartsRow {
                get {
                    return ((TeeChartsRow)(this.GetParentRow(this.Table.ParentRelations["TeeCharts_Series"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TeeCharts_Series"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.TimeSpanValueCheckersRow TimeSpanValueCheckersRow {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersSeries"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersSeries"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsColourNull() {
                return this.IsNull(this.tableSeries.ColourColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetColourNull() {
                this[this.tableSeries.ColourColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsAlphaNull() {
                return this.IsNull(this.tableSeries.AlphaColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetAlphaNull() {
                this[this.tableSeries.AlphaColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsStackedNull() {
                return this.IsNull(this.tableSeries.StackedColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetStackedNull() {
                this[this.tableSeries.StackedColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsTitle_0Null() {
                return this.IsNull(this.tableSeries.Title_0Column);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetTitle_0Null() {
                this[this.tableSeries.Title_0Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public bool IsShowToolTipNull() {
                return this.IsNull(this.tableSeries.ShowToolTipColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public void SetShowToolTipNull() {
                this[this.tableSeries.ShowToolTipColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapLabelsDateCheckersRow : System.Data.DataRow {

            private MapLabelsDateCheckersDataTable tableMapLabelsDateCheckers;

            [System.Diagnostics.DebuggerNonUserCode()]
            internal MapLabelsDateCheckersRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapLabelsDateCheckers = ((MapLabelsDateCheckersDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string MapLabelId {
                get {
                    return ((string)(this[this.tableMapLabelsDateCheckers.MapLabelIdColumn]));
                }
                set {
                    this[this.tableMapLabelsDateCheckers.MapLabelIdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public string DateCheckerId {
                get {
                    return ((string)(this[this.tableMapLabelsDateCheckers.DateCheckerIdColumn]));
                }
                set {
                    this[this.tableMapLabelsDateCheckers.DateCheckerIdColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.MapLabelsRow MapLabelsRow {
                get {
                    return ((MapLabelsRow)(this.GetParentRow(this.Table.ParentRelations["MapLabelsMapLabelsDateCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["MapLabelsMapLabelsDateCheckers"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            public lornelix.Plugins.Display.DisplayPluginConfig.DateCheckersRow DateCheckersRow {
                get {
                    return ((DateCheckersRow)(this.GetParentRow(this.Table.ParentRelations["DateCheckersMapLabelsDateCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DateCheckersMapLabelsDateCheckers"]);
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MapLabelsTimeSpanValueCheckersRow : System.Data.DataRow {

            private MapLabelsTimeSpanValueCheckersDataTable tableMapLabelsTimeSpanValueCheckers;

            [System.Diagnostics.DebuggerNonUserCode()]
            internal MapLabelsTimeSpanValueCheckersRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapLabelsTimeSpanValueCheckers = ((MapLabelsTimeSpanValueCheckersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MapLabelId {
                get {
                    return ((string)(this[this.tableMapLabelsTimeSpanValueCheckers.MapLabelIdColumn]));
                }
                set {
                    this[this.tableMapLabelsTimeSpanValueCheckers.MapLabelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TimeSpanValueCheckerId {
                get {
                    return ((string)(this[this.tableMapLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn]));
                }
                set {
                    this[this.tableMapLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsRow MapLabelsRow {
                get {
                    return ((MapLabelsRow)(this.GetParentRow(this.Table.ParentRelations["MapLabelsMapLabelsTimeSpanValueCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["MapLabelsMapLabelsTimeSpanValueCheckers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRow {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DateCheckersTimeSpanValueCheckersRow : global::System.Data.DataRow {
            
            private DateCheckersTimeSpanValueCheckersDataTable tableDateCheckersTimeSpanValueCheckers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DateCheckersTimeSpanValueCheckersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDateCheckersTimeSpanValueCheckers = ((DateCheckersTimeSpanValueCheckersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DateCheckerId {
                get {
                    return ((string)(this[this.tableDateCheckersTimeSpanValueCheckers.DateCheckerIdColumn]));
                }
                set {
                    this[this.tableDateCheckersTimeSpanValueCheckers.DateCheckerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TimeSpanValueCheckerId {
                get {
                    return ((string)(this[this.tableDateCheckersTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn]));
                }
                set {
                    this[this.tableDateCheckersTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersRow DateCheckersRow {
                get {
                    return ((DateCheckersRow)(this.GetParentRow(this.Table.ParentRelations["DateCheckersDateCheckersTimeSpanValueCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DateCheckersDateCheckersTimeSpanValueCheckers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRow {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FontsRow : global::System.Data.DataRow {
            
            private FontsDataTable tableFonts;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FontsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFonts = ((FontsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableFonts.IdColumn]));
                }
                set {
                    this[this.tableFonts.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableFonts.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Fonts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFonts.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Bold {
                get {
                    return ((bool)(this[this.tableFonts.BoldColumn]));
                }
                set {
                    this[this.tableFonts.BoldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Italic {
                get {
                    return ((bool)(this[this.tableFonts.ItalicColumn]));
                }
                set {
                    this[this.tableFonts.ItalicColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Strikeout {
                get {
                    return ((bool)(this[this.tableFonts.StrikeoutColumn]));
                }
                set {
                    this[this.tableFonts.StrikeoutColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Underline {
                get {
                    return ((bool)(this[this.tableFonts.UnderlineColumn]));
                }
                set {
                    this[this.tableFonts.UnderlineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Size {
                get {
                    try {
                        return ((float)(this[this.tableFonts.SizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Size\' in table \'Fonts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFonts.SizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableFonts.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableFonts.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSizeNull() {
                return this.IsNull(this.tableFonts.SizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSizeNull() {
                this[this.tableFonts.SizeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScaleRow : global::System.Data.DataRow {
            
            private ScaleDataTable tableScale;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScaleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScale = ((ScaleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableScale.IdColumn]));
                }
                set {
                    this[this.tableScale.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Start {
                get {
                    return ((long)(this[this.tableScale.StartColumn]));
                }
                set {
                    this[this.tableScale.StartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long End {
                get {
                    return ((long)(this[this.tableScale.EndColumn]));
                }
                set {
                    this[this.tableScale.EndColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Alpha {
                get {
                    return ((byte)(this[this.tableScale.AlphaColumn]));
                }
                set {
                    this[this.tableScale.AlphaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableScale.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Scale\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScale.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Locked {
                get {
                    return ((bool)(this[this.tableScale.LockedColumn]));
                }
                set {
                    this[this.tableScale.LockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Image {
                get {
                    try {
                        return ((string)(this[this.tableScale.ImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Image\' in table \'Scale\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScale.ImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableScale.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableScale.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageNull() {
                return this.IsNull(this.tableScale.ImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageNull() {
                this[this.tableScale.ImageColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SynchLabelsDateCheckersRow : global::System.Data.DataRow {
            
            private SynchLabelsDateCheckersDataTable tableSynchLabelsDateCheckers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SynchLabelsDateCheckersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSynchLabelsDateCheckers = ((SynchLabelsDateCheckersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SynchLabelId {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabelsDateCheckers.SynchLabelIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SynchLabelId\' in table \'SynchLabelsDateCheckers\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableSynchLabelsDateCheckers.SynchLabelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DateCheckerId {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabelsDateCheckers.DateCheckerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCheckerId\' in table \'SynchLabelsDateCheckers\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabelsDateCheckers.DateCheckerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRow SynchLabelsRow {
                get {
                    return ((SynchLabelsRow)(this.GetParentRow(this.Table.ParentRelations["SynchLabelsSynchLabelsDateCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SynchLabelsSynchLabelsDateCheckers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersRow DateCheckersRow {
                get {
                    return ((DateCheckersRow)(this.GetParentRow(this.Table.ParentRelations["DateCheckersSynchLabelsDateCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DateCheckersSynchLabelsDateCheckers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSynchLabelIdNull() {
                return this.IsNull(this.tableSynchLabelsDateCheckers.SynchLabelIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSynchLabelIdNull() {
                this[this.tableSynchLabelsDateCheckers.SynchLabelIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCheckerIdNull() {
                return this.IsNull(this.tableSynchLabelsDateCheckers.DateCheckerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCheckerIdNull() {
                this[this.tableSynchLabelsDateCheckers.DateCheckerIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SynchLabelsRow : global::System.Data.DataRow {
            
            private SynchLabelsDataTable tableSynchLabels;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SynchLabelsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSynchLabels = ((SynchLabelsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    return ((string)(this[this.tableSynchLabels.IdColumn]));
                }
                set {
                    this[this.tableSynchLabels.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScaleId {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabels.ScaleIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScaleId\' in table \'SynchLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabels.ScaleIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Format {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabels.FormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Format\' in table \'SynchLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabels.FormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FontId {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabels.FontIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FontId\' in table \'SynchLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabels.FontIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FitText {
                get {
                    try {
                        return ((bool)(this[this.tableSynchLabels.FitTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FitText\' in table \'SynchLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabels.FitTextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeSpanValueIndex {
                get {
                    return ((int)(this[this.tableSynchLabels.TimeSpanValueIndexColumn]));
                }
                set {
                    this[this.tableSynchLabels.TimeSpanValueIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseValue {
                get {
                    return ((bool)(this[this.tableSynchLabels.UseValueColumn]));
                }
                set {
                    this[this.tableSynchLabels.UseValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderStyle {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabels.BorderStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderStyle\' in table \'SynchLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabels.BorderStyleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowIndex {
                get {
                    try {
                        return ((bool)(this[this.tableSynchLabels.ShowIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowIndex\' in table \'SynchLabels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabels.ShowIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScaleIdNull() {
                return this.IsNull(this.tableSynchLabels.ScaleIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScaleIdNull() {
                this[this.tableSynchLabels.ScaleIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFormatNull() {
                return this.IsNull(this.tableSynchLabels.FormatColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFormatNull() {
                this[this.tableSynchLabels.FormatColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFontIdNull() {
                return this.IsNull(this.tableSynchLabels.FontIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFontIdNull() {
                this[this.tableSynchLabels.FontIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFitTextNull() {
                return this.IsNull(this.tableSynchLabels.FitTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFitTextNull() {
                this[this.tableSynchLabels.FitTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderStyleNull() {
                return this.IsNull(this.tableSynchLabels.BorderStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderStyleNull() {
                this[this.tableSynchLabels.BorderStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowIndexNull() {
                return this.IsNull(this.tableSynchLabels.ShowIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowIndexNull() {
                this[this.tableSynchLabels.ShowIndexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsTimeSpanValueCheckersRow[] GetSynchLabelsTimeSpanValueCheckersRows() {
                if ((this.Table.ChildRelations["SynchLabels_SynchLabelsTimeSpanValueCheckers"] == null)) {
                    return new SynchLabelsTimeSpanValueCheckersRow[0];
                }
                else {
                    return ((SynchLabelsTimeSpanValueCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["SynchLabels_SynchLabelsTimeSpanValueCheckers"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersRow[] GetSynchLabelsDateCheckersRows() {
                if ((this.Table.ChildRelations["SynchLabelsSynchLabelsDateCheckers"] == null)) {
                    return new SynchLabelsDateCheckersRow[0];
                }
                else {
                    return ((SynchLabelsDateCheckersRow[])(base.GetChildRows(this.Table.ChildRelations["SynchLabelsSynchLabelsDateCheckers"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SynchLabelsTimeSpanValueCheckersRow : global::System.Data.DataRow {
            
            private SynchLabelsTimeSpanValueCheckersDataTable tableSynchLabelsTimeSpanValueCheckers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SynchLabelsTimeSpanValueCheckersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSynchLabelsTimeSpanValueCheckers = ((SynchLabelsTimeSpanValueCheckersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TimeSpanValueCheckerId {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeSpanValueCheckerId\' in table \'SynchLabelsTimeSpanVa" +
                                "lueCheckers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Subtract {
                get {
                    try {
                        return ((bool)(this[this.tableSynchLabelsTimeSpanValueCheckers.SubtractColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Subtract\' in table \'SynchLabelsTimeSpanValueCheckers\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabelsTimeSpanValueCheckers.SubtractColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Offset {
                get {
                    try {
                        return ((int)(this[this.tableSynchLabelsTimeSpanValueCheckers.OffsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Offset\' in table \'SynchLabelsTimeSpanValueCheckers\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabelsTimeSpanValueCheckers.OffsetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    try {
                        return ((string)(this[this.tableSynchLabelsTimeSpanValueCheckers.IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'SynchLabelsTimeSpanValueCheckers\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableSynchLabelsTimeSpanValueCheckers.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRow SynchLabelsRow {
                get {
                    return ((SynchLabelsRow)(this.GetParentRow(this.Table.ParentRelations["SynchLabels_SynchLabelsTimeSpanValueCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SynchLabels_SynchLabelsTimeSpanValueCheckers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow TimeSpanValueCheckersRow {
                get {
                    return ((TimeSpanValueCheckersRow)(this.GetParentRow(this.Table.ParentRelations["TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeSpanValueCheckerIdNull() {
                return this.IsNull(this.tableSynchLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeSpanValueCheckerIdNull() {
                this[this.tableSynchLabelsTimeSpanValueCheckers.TimeSpanValueCheckerIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubtractNull() {
                return this.IsNull(this.tableSynchLabelsTimeSpanValueCheckers.SubtractColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubtractNull() {
                this[this.tableSynchLabelsTimeSpanValueCheckers.SubtractColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tableSynchLabelsTimeSpanValueCheckers.OffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffsetNull() {
                this[this.tableSynchLabelsTimeSpanValueCheckers.OffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull() {
                return this.IsNull(this.tableSynchLabelsTimeSpanValueCheckers.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull() {
                this[this.tableSynchLabelsTimeSpanValueCheckers.IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PagesRowChangeEvent : global::System.EventArgs {
            
            private PagesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PagesRowChangeEvent(PagesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PagesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ControlsRowChangeEvent : global::System.EventArgs {
            
            private ControlsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ControlsRowChangeEvent(ControlsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ControlsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PictureBoxesRowChangeEvent : global::System.EventArgs {
            
            private PictureBoxesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PictureBoxesRowChangeEvent(PictureBoxesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PictureBoxesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PanelsRowChangeEvent : global::System.EventArgs {
            
            private PanelsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PanelsRowChangeEvent(PanelsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PanelsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TiledPanelsRowChangeEvent : global::System.EventArgs {
            
            private TiledPanelsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TiledPanelsRowChangeEvent(TiledPanelsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TiledPanelsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapLabelsRowChangeEvent : global::System.EventArgs {

            private MapLabelsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsRowChangeEvent(MapLabelsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapInterconnectorsRowChangeEvent : global::System.EventArgs {

            private MapInterconnectorsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapInterconnectorsRowChangeEvent(MapInterconnectorsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapInterconnectorsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FirstLevelTreeNodesRowChangeEvent : global::System.EventArgs {

            private FirstLevelTreeNodesRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirstLevelTreeNodesRowChangeEvent(FirstLevelTreeNodesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirstLevelTreeNodesRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SecondLevelTreeNodesRowChangeEvent : global::System.EventArgs {

            private SecondLevelTreeNodesRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesRowChangeEvent(SecondLevelTreeNodesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SecondLevelTreeNodesRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ValueTreeNodesRowChangeEvent : global::System.EventArgs {

            private ValueTreeNodesRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTreeNodesRowChangeEvent(ValueTreeNodesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTreeNodesRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DateCheckersRowChangeEvent : global::System.EventArgs {

            private DateCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersRowChangeEvent(DateCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TimeSpanValueCheckersRowChangeEvent : global::System.EventArgs {

            private TimeSpanValueCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRowChangeEvent(TimeSpanValueCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimeSpanValueCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TeeChartsRowChangeEvent : global::System.EventArgs {

            private TeeChartsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TeeChartsRowChangeEvent(TeeChartsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TeeChartsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SeriesRowChangeEvent : global::System.EventArgs {

            private SeriesRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRowChangeEvent(SeriesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SeriesRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapLabelsDateCheckersRowChangeEvent : global::System.EventArgs {

            private MapLabelsDateCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersRowChangeEvent(MapLabelsDateCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsDateCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MapLabelsTimeSpanValueCheckersRowChangeEvent : global::System.EventArgs {

            private MapLabelsTimeSpanValueCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsTimeSpanValueCheckersRowChangeEvent(MapLabelsTimeSpanValueCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapLabelsTimeSpanValueCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DateCheckersTimeSpanValueCheckersRowChangeEvent : global::System.EventArgs {

            private DateCheckersTimeSpanValueCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersTimeSpanValueCheckersRowChangeEvent(DateCheckersTimeSpanValueCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DateCheckersTimeSpanValueCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FontsRowChangeEvent : global::System.EventArgs {

            private FontsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FontsRowChangeEvent(FontsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FontsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ScaleRowChangeEvent : global::System.EventArgs {

            private ScaleRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScaleRowChangeEvent(ScaleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScaleRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SynchLabelsDateCheckersRowChangeEvent : global::System.EventArgs {

            private SynchLabelsDateCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersRowChangeEvent(SynchLabelsDateCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsDateCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SynchLabelsRowChangeEvent : global::System.EventArgs {

            private SynchLabelsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRowChangeEvent(SynchLabelsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SynchLabelsTimeSpanValueCheckersRowChangeEvent : global::System.EventArgs {

            private SynchLabelsTimeSpanValueCheckersRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsTimeSpanValueCheckersRowChangeEvent(SynchLabelsTimeSpanValueCheckersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SynchLabelsTimeSpanValueCheckersRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
