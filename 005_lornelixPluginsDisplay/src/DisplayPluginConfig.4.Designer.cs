namespace lornelix.Plugins.Display {
    using System;
    
    
    public partial class DisplayPluginConfig : global::System.Data.DataSet {
        public partial class MapLabelsTimeSpanValueCheckersRow : global::System.Data.DataRow {
            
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
    }
}

#pragma warning restore 1591
