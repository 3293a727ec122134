namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Grid-code guideline: the cos phi that scales the nominal inverter power and the inverters
	/// it leaves out. Form1 restores the saved guideline by its type name, so every class needs a
	/// public parameterless constructor.
	/// </summary>
	public interface IGuideline
	{
		float CosPhi { get; set; }
		bool FilterGroundNeeded { get; set; }
		float GetCosPhi(float fAcPower);
		float GetCosPhiWithPowerReduction(float fAcPower);
		string GetName();
		uint[] GetNotFilteredInverters();
		bool IsInverterFiltered(uint uiWRId);
		void ResetCosPhi();
	}
}
