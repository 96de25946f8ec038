/*
 * Pairs a value, stored as object, with singular, plural and adjective text for it, each read and
 * written through a matching property.
 */
namespace lornelix.Plugins.Analysis {
	public class EnumMap
	{
		#region Attributes

		private object val;
		private string singular = string.Empty;
		private string plural = string.Empty;
		private string adjective = string.Empty;
		#endregion

		public EnumMap()
		{
		}

		/// <summary>
		/// Stores the texts exactly as passed, so a null argument replaces the empty default.
		/// </summary>
		public EnumMap(object val, string singular, string plural, string adjective)
		{
			this.val = val;
			this.singular = singular;
			this.plural = plural;
			this.adjective = adjective;
		}

		public string Singular
		{
			get { return singular; }
			set { singular = value; }
		}

		public string Plural
		{
			get { return plural; }
			set { plural = value; }
		}

		public string Adjective
		{
			get { return adjective; }
			set { adjective = value; }
		}

		public object Value
		{
			get { return val; }
			set { val = value; }
		}
	}
}
