/*
 * A hand-built typed DataSet with two tables: units by name, and production figures keyed by unit
 * and load. Each table raises its own change event after the base row-change handling, carrying no
 * details, so a listener learns only that some row changed. Production rows come out as
 * ProductionRow, whose properties read the numeric columns by name.
 */
using System;
using System.Data;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Typed data set of the production units (Widget) and, for each unit and load, what producing
	/// one unit takes (Production). ProductionDataAccess keeps it in productiondata.config.xml.
	/// </summary>
	public class ProductionData : DataSet
	{
		private WidgetDataTable tableWidget;
		private ProductionDataTable tableProduction;

		public ProductionData()
		{
			this.DataSetName = "ProductionData";
			tableWidget = new WidgetDataTable();
			tableProduction = new ProductionDataTable();
			this.Tables.Add(tableWidget);
			this.Tables.Add(tableProduction);
		}

		public WidgetDataTable Widget
		{
			get { return tableWidget; }
		}

		public ProductionDataTable Production
		{
			get { return tableProduction; }
		}

		public delegate void WidgetRowChangeEventHandler(object sender, WidgetRowChangeEvent e);

		public delegate void ProductionRowChangeEventHandler(object sender, ProductionRowChangeEvent e);

		public class WidgetDataTable : DataTable
		{
			public event WidgetRowChangeEventHandler WidgetRowChanged;

			public WidgetDataTable() : base("Widget")
			{
				// Widget sets no primary key, so unit names are not checked for uniqueness.
				this.Columns.Add("Name", typeof(string));
			}

			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				// Raised after base.OnRowChanged, so RowChanged handlers run first, and the event
				// args carry no row or action.
				if (WidgetRowChanged != null)
				{
					WidgetRowChanged(this, new WidgetRowChangeEvent());
				}
			}
		}

		public class ProductionDataTable : DataTable
		{
			public event ProductionRowChangeEventHandler ProductionRowChanged;

			public ProductionDataTable() : base("Production")
			{
				DataColumn widget = this.Columns.Add("Widget", typeof(string));
				DataColumn load = this.Columns.Add("Load", typeof(string));
				this.Columns.Add("HoursPerWidget", typeof(double));
				this.Columns.Add("MWhPerWidget", typeof(double));
				this.Columns.Add("ConcurrentWidgets", typeof(int));
				// Widget and Load form the key, so each unit and load pair can exist once, and
				// adding the same pair again throws ConstraintException.
				this.PrimaryKey = new DataColumn[] {widget, load};
			}

			/// <summary>
			/// Returns null when no row has this unit and load.
			/// </summary>
			public ProductionRow FindByWidgetLoad(string widget, string load)
			{
				// Key values go in PrimaryKey order, unit first and then load.
				return (ProductionRow)this.Rows.Find(new object[] {widget, load});
			}

			/// <summary>
			/// Together with NewRowFromBuilder this makes the table's rows ProductionRow, which the
			/// cast in FindByWidgetLoad relies on.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(ProductionRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductionRow(builder);
			}

			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (ProductionRowChanged != null)
				{
					ProductionRowChanged(this, new ProductionRowChangeEvent());
				}
			}
		}

		public class ProductionRow : DataRow
		{
			internal ProductionRow(DataRowBuilder builder) : base(builder)
			{
			}

			public double HoursPerWidget
			{
				// The columns allow nulls, and reading an unset cell through these casts throws
				// InvalidCastException.
				get { return (double)this["HoursPerWidget"]; }
			}

			public double MWhPerWidget
			{
				get { return (double)this["MWhPerWidget"]; }
			}

			public int ConcurrentWidgets
			{
				get { return (int)this["ConcurrentWidgets"]; }
			}
		}

		public class WidgetRowChangeEvent : EventArgs
		{
		}

		public class ProductionRowChangeEvent : EventArgs
		{
		}
	}
}
