namespace lornelix.Plugins.Display {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DisplayPluginConfig : global::System.Data.DataSet {

        public partial class MapInterconnectorsRow : global::System.Data.DataRow {
            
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
        }
    }
}
