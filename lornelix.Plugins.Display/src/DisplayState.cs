/*
 * Holds a typed DataSet with one table, Charts, whose rows pair a required title string with an
 * optional byte array. The DataSet constructor builds that table and adds it between BeginInit and
 * EndInit. The table constructor defines its two columns, and the row type reads and writes its
 * cells through the column references the table keeps. Because of this, the columns must exist
 * before any row is built, and every row must come from this table type.
 */
namespace lornelix.Plugins.Display {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the chart state files of earlier
    ///versions (DisplayPlugin.xml), one Charts row of template bytes per chart title.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("DisplayState")]
    public partial class DisplayState : global::System.Data.DataSet {
        
        /// <summary>
        /// Created once in the constructor and never replaced, so Charts always returns the same
        /// instance.
        /// </summary>
        private ChartsDataTable tableCharts;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DisplayState() {
            this.BeginInit();
            this.DataSetName = "DisplayState";
            this.Prefix = "";
            // A fixed en-US culture, so string comparison and sorting in the table do not depend
            // on the machine's culture.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // Keeps column rules, such as Title not allowing null, checked while rows are changed.
            this.EnforceConstraints = true;
            this.tableCharts = new ChartsDataTable();
            base.Tables.Add(this.tableCharts);
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ChartsDataTable Charts {
            get {
                return this.tableCharts;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ChartsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnTitle;
            
            private global::System.Data.DataColumn columnData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChartsDataTable() {
                this.TableName = "Charts";
                this.BeginInit();
                // MappingType.Element writes each column as a child element of the row in XML, not
                // as an attribute.
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                // In XML, a byte array column is written as base64 text.
                this.columnData = new global::System.Data.DataColumn("Data", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnData);
                // Only Title is required; Data may stay DBNull.
                this.columnTitle.AllowDBNull = false;
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataColumn {
                get {
                    return this.columnData;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                // Counts every row in the collection, including rows that are marked deleted but
                // not yet accepted.
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Lets Clone and similar copies of the table come out as a ChartsDataTable instead
                // of a plain DataTable.
                return new ChartsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Each row the table builds, by NewRow or by loading, comes out as a ChartsRow,
                // which the cast in the row constructor depends on.
                return new ChartsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ChartsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ChartsRow : global::System.Data.DataRow {
            
            private ChartsDataTable tableCharts;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChartsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Cached so that the typed properties reach the columns without looking them up by
                // name.
                this.tableCharts = ((ChartsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    return ((string)(this[this.tableCharts.TitleColumn]));
                }
                set {
                    this[this.tableCharts.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Data {
                get {
                    try {
                        return ((byte[])(this[this.tableCharts.DataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // DBNull cannot be cast to byte[], so an empty Data cell ends up here as
                        // the DataSet's typed-null error, with the cast error kept as the inner
                        // exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'Data\' in table \'Charts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharts.DataColumn] = value;
                }
            }
        }
    }
}
