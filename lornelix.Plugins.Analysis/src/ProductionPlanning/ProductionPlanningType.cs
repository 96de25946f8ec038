/*
 * Lists the price scenarios a production plan can be costed against: the predispatch price, plus
 * 43 numbered sensitivity scenarios. PPAnalyser.Calculate turns PDSn_PRICE into the data column
 * RRPEEPn, and a value it does not name falls back to RRPEEP1.
 */
namespace lornelix.Plugins.Analysis.ProductionPlanning
{
	/// <summary>
	/// The prefix string in the data sent to us
	/// </summary>
	public enum ProductionPlanningType 
	{
		PD_PRICE, // RRP
		PDS1_PRICE, // RRPEEP1
		PDS2_PRICE,
		PDS3_PRICE,
		PDS4_PRICE,
		PDS5_PRICE,
		PDS6_PRICE,
		PDS7_PRICE,
		PDS8_PRICE,
		PDS9_PRICE,
		PDS10_PRICE,
		PDS11_PRICE,
		PDS12_PRICE,
		PDS13_PRICE,
		PDS14_PRICE,
		PDS15_PRICE,
		PDS16_PRICE,
		PDS17_PRICE,
		PDS18_PRICE,
		PDS19_PRICE,
		PDS20_PRICE,
		PDS21_PRICE,
		PDS22_PRICE,
		PDS23_PRICE,
		PDS24_PRICE,
		PDS25_PRICE,
		PDS26_PRICE,
		PDS27_PRICE,
		PDS28_PRICE,
		PDS29_PRICE,
		PDS30_PRICE,
		PDS31_PRICE,
		PDS32_PRICE,
		PDS33_PRICE,
		PDS34_PRICE,
		PDS35_PRICE,
		PDS36_PRICE,
		PDS37_PRICE,
		PDS38_PRICE,
		PDS39_PRICE,
		PDS40_PRICE,
		PDS41_PRICE,
		PDS42_PRICE,
		/// <summary>
		/// PPAnalyser names every member up to this one in its switch.
		/// </summary>
		PDS43_PRICE
	}

}
