using System.Collections;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// No grid-code guideline: cos phi 1; only the inverters the module cannot run with are left
	/// out.
	/// </summary>
	public class NoGuideline : IGuideline
	{
		private float fCosPhi = 1f;
		private bool bFilterGroundNeeded;
		protected bool bUsePowerReduction;

		public NoGuideline()
		{
		}

		public NoGuideline(bool bInFilterGroundNeeded, bool bInUsePowerReduction)
		{
			bFilterGroundNeeded = bInFilterGroundNeeded;
			bUsePowerReduction = bInUsePowerReduction;
		}

		public float CosPhi
		{
			get { return fCosPhi; }
			set { fCosPhi = value; }
		}

		/// <summary>
		/// True when the module is not transformerless compatible (it needs grounding).
		/// </summary>
		public bool FilterGroundNeeded
		{
			get { return bFilterGroundNeeded; }
			set { bFilterGroundNeeded = value; }
		}

		public virtual float GetCosPhi(float fAcPower)
		{
			return 1f;
		}

		/// <summary>
		/// With the 70 % power reduction the cos phi follows the AC power left after the limit.
		/// </summary>
		public float GetCosPhiWithPowerReduction(float fAcPower)
		{
			if (bUsePowerReduction)
			{
				fAcPower *= 0.7f;
			}
			return GetCosPhi(fAcPower);
		}

		public virtual string GetName()
		{
			return StaticMethods.rm.GetString("GuidelineNone", StaticMethods.culture);
		}

		/// <summary>
		/// Transformerless inverters are left out for a module that needs grounding.
		/// </summary>
		public bool IsInverterFiltered(uint uiWRId)
		{
			return bFilterGroundNeeded && AnlageDim.statWrParam.WRds[(int)uiWRId].strWrFamilyName.Equals("Torvavel IG TL");
		}

		/// <summary>
		/// WRds indices of the inverters not left out, in the order of the single-inverter combo
		/// (AnlageDim.FillInverterCombo), so a combo index maps to its inverter.
		/// </summary>
		public uint[] GetNotFilteredInverters()
		{
			WRParam wrParam = AnlageDim.statWrParam;
			ArrayList alIds = new ArrayList();
			for (int i = 0; i < wrParam.WRds.Count; i++)
			{
				for (int j = 0; j < wrParam.WRds.Count; j++)
				{
					if (wrParam.WRds[j].uiAnzeigeIndex == i && IsInverterFiltered(wrParam.WRds[j].WRId) == false)
					{
						alIds.Add(wrParam.WRds[j].WRId);
					}
				}
			}
			return (uint[])alIds.ToArray(typeof(uint));
		}

		public virtual void ResetCosPhi()
		{
			fCosPhi = 1f;
		}
	}
}
