/*
 * An analysis input that adds a load, a number of widgets and a widget type to the base date
 * range. These three values are read-only after construction, and the query is left empty.
 */
using System;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.WidgetCost {
	[Serializable]
	public class WCInput :  lornelix.Plugins.Analysis.AnalysisInput {
		protected Load load;
		protected int numWidgets;
		protected string widgetType;
		protected AnalysisPeriodType ptype;

        public WCInput(DateTime startDate, DateTime endDate, Load load, int numWidgets, string widgetType) : base(startDate, endDate) {
            this.load = load;
            this.numWidgets = numWidgets;
            this.widgetType = widgetType;
        }

		public Load Load {
			get { return load; }
		}

		public int NumWidgets {
			get { return numWidgets; }
		}

		public string WidgetType {
			get { return widgetType; }
		}
	}		
}
