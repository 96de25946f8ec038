/*
 * Part of a typed DataSet for the display plugin's settings, whose InitVars method re-binds the
 * dataset's strongly typed table and relation fields to the objects currently held in its Tables
 * and Relations collections. Each table is looked up by its fixed name and cast to its typed
 * class, and can then be asked to refresh its own state. The relation fields are looked up by name
 * the same way, after all tables. The field names stored here must match the names the tables and
 * relations were registered under, or the fields are left null.
 */
namespace lornelix.Plugins.Display {
    public partial class DisplayPluginConfig : global::System.Data.DataSet {
        /// <summary>
        /// Walks every typed table field and then every relation field, replacing each with
        /// whatever the collections hold under that name. With initTable false, only the dataset's
        /// own fields are reassigned and the tables' InitVars is never called. With true, each
        /// table that was found also runs its own InitVars, so any state it keeps is refreshed as
        /// well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // A name with no table behind it yields null from the string indexer, so the field
            // becomes null rather than throwing. A table that exists under this name but is not a
            // PagesDataTable makes the cast throw InvalidCastException.
            this.tablePages = ((PagesDataTable)(this.Tables["Pages"]));
            // The flag is checked again for every table rather than once, so each table's refresh
            // sits directly beside its own lookup.
            if ((initTable == true)) {
                // The null guard is what lets a dataset missing the Pages table still finish
                // binding the remaining tables.
                if ((this.tablePages != null)) {
                    this.tablePages.InitVars();
                }
            }
            // Every later block repeats the same lookup, cast, guard and optional refresh for one
            // more table. The lookups are independent, so their order among the tables does not
            // change the result.
            this.tableControls = ((ControlsDataTable)(this.Tables["Controls"]));
            if ((initTable == true)) {
                if ((this.tableControls != null)) {
                    this.tableControls.InitVars();
                }
            }
            this.tablePictureBoxes = ((PictureBoxesDataTable)(this.Tables["PictureBoxes"]));
            if ((initTable == true)) {
                if ((this.tablePictureBoxes != null)) {
                    this.tablePictureBoxes.InitVars();
                }
            }
            this.tablePanels = ((PanelsDataTable)(this.Tables["Panels"]));
            if ((initTable == true)) {
                if ((this.tablePanels != null)) {
                    this.tablePanels.InitVars();
                }
            }
            this.tableTiledPanels = ((TiledPanelsDataTable)(this.Tables["TiledPanels"]));
            if ((initTable == true)) {
                if ((this.tableTiledPanels != null)) {
                    this.tableTiledPanels.InitVars();
                }
            }
            this.tableMapLabels = ((MapLabelsDataTable)(this.Tables["MapLabels"]));
            if ((initTable == true)) {
                if ((this.tableMapLabels != null)) {
                    this.tableMapLabels.InitVars();
                }
            }
            this.tableMapInterconnectors = ((MapInterconnectorsDataTable)(this.Tables["MapInterconnectors"]));
            if ((initTable == true)) {
                if ((this.tableMapInterconnectors != null)) {
                    this.tableMapInterconnectors.InitVars();
                }
            }
            // The three tree node tables are bound separately here; how they nest is held only in
            // the relation fields assigned further down.
            this.tableFirstLevelTreeNodes = ((FirstLevelTreeNodesDataTable)(this.Tables["FirstLevelTreeNodes"]));
            if ((initTable == true)) {
                if ((this.tableFirstLevelTreeNodes != null)) {
                    this.tableFirstLevelTreeNodes.InitVars();
                }
            }
            this.tableSecondLevelTreeNodes = ((SecondLevelTreeNodesDataTable)(this.Tables["SecondLevelTreeNodes"]));
            if ((initTable == true)) {
                if ((this.tableSecondLevelTreeNodes != null)) {
                    this.tableSecondLevelTreeNodes.InitVars();
                }
            }
            this.tableValueTreeNodes = ((ValueTreeNodesDataTable)(this.Tables["ValueTreeNodes"]));
            if ((initTable == true)) {
                if ((this.tableValueTreeNodes != null)) {
                    this.tableValueTreeNodes.InitVars();
                }
            }
            this.tableDateCheckers = ((DateCheckersDataTable)(this.Tables["DateCheckers"]));
            if ((initTable == true)) {
                if ((this.tableDateCheckers != null)) {
                    this.tableDateCheckers.InitVars();
                }
            }
            this.tableTimeSpanValueCheckers = ((TimeSpanValueCheckersDataTable)(this.Tables["TimeSpanValueCheckers"]));
            if ((initTable == true)) {
                if ((this.tableTimeSpanValueCheckers != null)) {
                    this.tableTimeSpanValueCheckers.InitVars();
                }
            }
            this.tableTeeCharts = ((TeeChartsDataTable)(this.Tables["TeeCharts"]));
            if ((initTable == true)) {
                if ((this.tableTeeCharts != null)) {
                    this.tableTeeCharts.InitVars();
                }
            }
            this.tableSeries = ((SeriesDataTable)(this.Tables["Series"]));
            if ((initTable == true)) {
                if ((this.tableSeries != null)) {
                    this.tableSeries.InitVars();
                }
            }
            // Tables whose names join two others, such as this one for map labels and date
            // checkers, are bound like any other table. Their links to both sides are the relation
            // pairs fetched at the end.
            this.tableMapLabelsDateCheckers = ((MapLabelsDateCheckersDataTable)(this.Tables["MapLabelsDateCheckers"]));
            if ((initTable == true)) {
                if ((this.tableMapLabelsDateCheckers != null)) {
                    this.tableMapLabelsDateCheckers.InitVars();
                }
            }
            this.tableMapLabelsTimeSpanValueCheckers = ((MapLabelsTimeSpanValueCheckersDataTable)(this.Tables["MapLabelsTimeSpanValueCheckers"]));
            if ((initTable == true)) {
                if ((this.tableMapLabelsTimeSpanValueCheckers != null)) {
                    this.tableMapLabelsTimeSpanValueCheckers.InitVars();
                }
            }
            this.tableDateCheckersTimeSpanValueCheckers = ((DateCheckersTimeSpanValueCheckersDataTable)(this.Tables["DateCheckersTimeSpanValueCheckers"]));
            if ((initTable == true)) {
                if ((this.tableDateCheckersTimeSpanValueCheckers != null)) {
                    this.tableDateCheckersTimeSpanValueCheckers.InitVars();
                }
            }
            this.tableFonts = ((FontsDataTable)(this.Tables["Fonts"]));
            if ((initTable == true)) {
                if ((this.tableFonts != null)) {
                    this.tableFonts.InitVars();
                }
            }
            // Scale is bound through the same name lookup and cast, so renaming the table in the
            // schema leaves this field null.
            this.tableScale = ((ScaleDataTable)(this.Tables["Scale"]));
            if ((initTable == true)) {
                if ((this.tableScale != null)) {
                    this.tableScale.InitVars();
                }
            }
            // SynchLabelsDateCheckers is bound before SynchLabels here. That is harmless because
            // no step reads a table field until all of them are assigned.
            this.tableSynchLabelsDateCheckers = ((SynchLabelsDateCheckersDataTable)(this.Tables["SynchLabelsDateCheckers"]));
            if ((initTable == true)) {
                if ((this.tableSynchLabelsDateCheckers != null)) {
                    this.tableSynchLabelsDateCheckers.InitVars();
                }
            }
            this.tableSynchLabels = ((SynchLabelsDataTable)(this.Tables["SynchLabels"]));
            if ((initTable == true)) {
                if ((this.tableSynchLabels != null)) {
                    this.tableSynchLabels.InitVars();
                }
            }
            this.tableSynchLabelsTimeSpanValueCheckers = ((SynchLabelsTimeSpanValueCheckersDataTable)(this.Tables["SynchLabelsTimeSpanValueCheckers"]));
            if ((initTable == true)) {
                if ((this.tableSynchLabelsTimeSpanValueCheckers != null)) {
                    this.tableSynchLabelsTimeSpanValueCheckers.InitVars();
                }
            }
            // Relation lookups also return null for an unknown name, so a relation missing from
            // the schema leaves its field null without any error. Unlike the tables, no relation
            // gets a refresh call.
            this.relationTimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT = this.Relations["TimeSpanValueCheckersMapInterconnectorsEXPORTLIMIT"];
            this.relationTimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT = this.Relations["TimeSpanValueCheckersMapInterconnectorsIMPORTLIMIT"];
            this.relationTimeSpanValueCheckersMapInterconnectorsMWFLOW = this.Relations["TimeSpanValueCheckersMapInterconnectorsMWFLOW"];
            // This relation and the next one chain the first, second and value level tree node
            // tables into a three level hierarchy.
            this.relationFirstLevelTreeNodes_SecondLevelTreeNodes = this.Relations["FirstLevelTreeNodes_SecondLevelTreeNodes"];
            this.relationSecondLevelTreeNodes_ValueTreeNodes = this.Relations["SecondLevelTreeNodes_ValueTreeNodes"];
            this.relationTimeSpanValueCheckersMeterTreeNodes = this.Relations["TimeSpanValueCheckersMeterTreeNodes"];
            // Links the TeeCharts table to its Series rows. The following relation also ties
            // Series to TimeSpanValueCheckers, so one series row can belong to both parents.
            this.relationTeeCharts_Series = this.Relations["TeeCharts_Series"];
            this.relationTimeSpanValueCheckersSeries = this.Relations["TimeSpanValueCheckersSeries"];
            // Each link table gets two relations, one from each side. Here MapLabels and
            // DateCheckers both reach MapLabelsDateCheckers.
            this.relationMapLabelsMapLabelsDateCheckers = this.Relations["MapLabelsMapLabelsDateCheckers"];
            this.relationDateCheckersMapLabelsDateCheckers = this.Relations["DateCheckersMapLabelsDateCheckers"];
            this.relationMapLabelsMapLabelsTimeSpanValueCheckers = this.Relations["MapLabelsMapLabelsTimeSpanValueCheckers"];
            this.relationTimeSpanValueCheckersMapLabelsTimeSpanValueCheckers = this.Relations["TimeSpanValueCheckersMapLabelsTimeSpanValueCheckers"];
            // The same two sided pattern joins DateCheckers and TimeSpanValueCheckers through
            // DateCheckersTimeSpanValueCheckers.
            this.relationDateCheckersDateCheckersTimeSpanValueCheckers = this.Relations["DateCheckersDateCheckersTimeSpanValueCheckers"];
            this.relationTimeSpanValueCheckersDateCheckersTimeSpanValueCheckers = this.Relations["TimeSpanValueCheckersDateCheckersTimeSpanValueCheckers"];
            this.relationSynchLabelsSynchLabelsDateCheckers = this.Relations["SynchLabelsSynchLabelsDateCheckers"];
            this.relationDateCheckersSynchLabelsDateCheckers = this.Relations["DateCheckersSynchLabelsDateCheckers"];
            // This relation name has an underscore while its TimeSpanValueCheckers counterpart
            // below does not, so the strings must be kept exactly as registered.
            this.relationSynchLabels_SynchLabelsTimeSpanValueCheckers = this.Relations["SynchLabels_SynchLabelsTimeSpanValueCheckers"];
            // This is the last binding. Once it runs, every typed table and relation field
            // reflects the current collections, or is null where no object by that name exists.
            this.relationTimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers = this.Relations["TimeSpanValueCheckersSynchLabelsTimeSpanValueCheckers"];
        }
    }
}
#pragma warning restore 1591
