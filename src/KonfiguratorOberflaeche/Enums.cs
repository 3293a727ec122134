namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Farbe eines Matrixfeldes; 3 steht fuer die beste Anordnung
	/// </summary>
	public enum ConfigColor : uint
	{
		Green_MinMax = 0,
		Yellow = 1,
		Red = 2,
		Green = 4,
		Blue = 5,
		Diabled = uint.MaxValue
	}

	/// <summary>
	/// Wechselrichter mit Strombegrenzung; die Werte sind die WRId aus param.xml
	/// </summary>
	public enum Inverters
	{
		IV_5k = 40, IV_6k = 41, IV_7k = 42, IV_8k = 43, IV_10k = 44, IV_11k = 45, IV_14k = 46, IV_18k = 47,
		IV_20k = 48, IV_24k = 49, WBF_5J = 50, WBF_5KT = 51, WBF_5K = 52, WBF_6K = 53, WBF_10t = 54
	}

	/// <summary>
	/// Art des Generatoranschlusskastens
	/// </summary>
	public enum GAKTypes
	{
		eGAKNone, eGAKGAK, eGAKStringControl, eGAKStringContro10012,
		eGAKStringContro25025, eGAKStringContro25030, eGAKDCBox6012, eGAKDCBox
	}
}
