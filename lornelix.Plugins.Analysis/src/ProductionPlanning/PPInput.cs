/*
 * Holds the inputs of a production planning run: a unit count, a unit type name, a load, a
 * scenario and a contiguity flag, together with the dates that the base input keeps.
 */
using lornelix.Plugins.LoadProfiles;
using System;

namespace lornelix.Plugins.Analysis.ProductionPlanning
{
	/// <summary>
	/// Summary description for PPInput.
	/// </summary>
	[Serializable]
	public class PPInput :  AnalysisInput
	{
		/// <summary>
		/// These fields are protected, so subclasses can read them directly.
		/// </summary>
		protected int			numWidgets;
		protected string		widgetType;
		protected Load	load;
		protected ProductionPlanningType			pdScenario;
		protected bool contiguous;

		public PPInput(DateTime startDate, DateTime endDate, int numWidgets, string widgetType, Load load,
			ProductionPlanningType pdScenario, bool contiguous) 
			: base(startDate, endDate)
		{
			this.numWidgets = numWidgets;
			this.widgetType = widgetType;
			this.load = load;
			this.pdScenario = pdScenario;
			this.contiguous = contiguous;
		}
		//members to be accessed by an analysis
		public string WidgetType 
		{
			// The type and the load have no setters, so outside callers can set them only through
			// the constructor.
			get{return widgetType;}
		}
		public lornelix.Plugins.LoadProfiles.Load Load 
		{
			get{return load;}
		}
		/// <summary>
		/// The count, the scenario and the flag can be changed after construction.
		/// </summary>
		public int NumWidgets 
		{
			get { return numWidgets; }
			set { numWidgets = value; }
		}
		public ProductionPlanningType PDScenario{get{return pdScenario;} set{pdScenario = value;}}
		public bool Contiguous{get{return contiguous;} set{contiguous = value;}}

	}
}
