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
		IV_5k = 0, IV_6k = 1, IV_7k = 2, IV_8k = 3, IV_10k = 4, IV_11k = 5, IV_14k = 6, IV_18k = 7,
		IV_20k = 8, IV_24k = 9, WBF_5J = 10, WBF_5KT = 11, WBF_5K = 12, WBF_6K = 13, WBF_10t = 14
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
