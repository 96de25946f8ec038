namespace lornelix.Plugins.Display {
    public partial class DisplayPluginConfig : System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TimeSpanValueCheckersRow : System.Data.DataRow {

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
        }
    }
}
