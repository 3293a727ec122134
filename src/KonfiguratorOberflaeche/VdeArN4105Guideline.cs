namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// VDE-AR-N 4105 (low voltage): the cos phi follows the AC power of the plant.
	/// </summary>
	public class VdeArN4105Guideline : NoGuideline
	{
		public VdeArN4105Guideline()
		{
		}

		public VdeArN4105Guideline(bool bInFilterGroundNeeded, bool bInUsePowerReduction) : base(bInFilterGroundNeeded, bInUsePowerReduction)
		{
		}

		public bool UsePowerReduction
		{
			get { return bUsePowerReduction; }
			set { bUsePowerReduction = value; }
		}

		/// <summary>
		/// cos phi 1 up to 3.68 kVA, 0.95 up to 13.8 kVA and 0.9 above (power in W).
		/// </summary>
		public override float GetCosPhi(float fAcPower)
		{
			if (fAcPower <= 3680f)
			{
				return 1f;
			}
			if (fAcPower <= 13800f)
			{
				return 0.95f;
			}
			return 0.9f;
		}

		public override string GetName()
		{
			return "VDE-AR-N 4105";
		}
	}
}
