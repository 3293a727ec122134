namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// BDEW medium-voltage guideline: the cos phi the user sets in ModCalc applies to every
	/// inverter.
	/// </summary>
	public class BdewGuideline : NoGuideline
	{
		public BdewGuideline()
		{
		}

		public BdewGuideline(bool bInFilterGroundNeeded, float fInCosPhi) : base(bInFilterGroundNeeded, false)
		{
			CosPhi = fInCosPhi;
		}

		public override float GetCosPhi(float fAcPower)
		{
			return CosPhi;
		}

		public override string GetName()
		{
			return "BDEW";
		}

		/// <summary>
		/// The user's cos phi stays for the next calculation.
		/// </summary>
		public override void ResetCosPhi()
		{
		}
	}
}
