/*
 * Delegate signatures and plain value types that carry one inverter's calculation inputs, matrix
 * cells, valid configurations and the best combinations of one, two or three inverter types. The
 * types hold data only. Nothing here computes, checks ranges or fills defaults, so each field
 * starts at zero, false or null until set. Several types come in pairs: one holds an ArrayList and
 * the other a fixed array or an index range. The combination types come with and without inverter
 * ids.
 */
using System;
using System.Collections;

namespace MyTypes
{
  /// <summary>
  /// These are callback signatures. ButtonPressDelegate passes a module count and a string count,
  /// while the ButtonList variant and SetActViewDelegate each pass a single index. The remaining
  /// two pass nothing.
  /// </summary>
  public delegate void SetActViewDelegate(int iIndex);
  public delegate void ParamChangedDelegate();
  public delegate void ButtonPressDelegate(int iNumModules, int iNumStrings);
  public delegate void ButtonPressDelegateButtonList(int iIndex);
  public delegate void AbortThreadDelegate();

  /// <summary>
  /// Eingangswerte der Berechnung fuer einen Wechselrichter (Standort, Modul, WR-Daten)
  /// </summary>
  public struct CalcSingleInverterStruct
  {
    /// <summary>
    /// Double and float fields are mixed here, so copying a double into a float member such as
    /// fAbsMinInv needs an explicit cast.
    /// </summary>
    public double dCold;
    public double dHot;
    public double dTOffset;
    public double dPowerAtMpp;
    public double dUOc25;
    public double dUOcDegr25;
    public double dUMpp25;
    public double dTC;
    public double dTkI;
    public double dTCabs;
    public double dCurrentAtMpp;
    public double dISC;
    public float fMaxModvltg;
    public double dTkP;
    public double dPowerAtTmax;
    public string strName;
    public float NominalLeistung;
    public float fGreenMinInv;
    public float fGreenMaxInv;
    public float fAbsMinInv;
    public float fAbsMaxInv;
    public double dUMax;
    public double dUMin;
  }

  /// <summary>
  /// Ein Feld der Matrix: Anzahl Strings x Module pro String (genau diese neun Felder)
  /// </summary>
  public struct ButtonTableArrayStruct
  {
    public uint uiNumStrings;
    public uint uiNumModules;
    public string strPower;
    public string strDimRelation;
    public string strWrName;
    public bool bBestConfig;
    public int iWrId;
    public int iFarbintensitaet;
    public uint uiColor;
  }

  public struct MinMaxStruct
  {
    /// <summary>
    /// These are bounds for module and string counts; the struct itself does not enforce that a
    /// minimum stays below its maximum.
    /// </summary>
    public uint uiMinModules;
    public uint uiMaxModules;
    public uint uiMinNumStrings;
    public uint uiMaxNumStrings;
  }

  /// <summary>
  /// Eine gueltige Anordnung eines Wechselrichters
  /// </summary>
  public struct InverterConfigurationsArrayStruct
  {
    public uint uiNumStrings;
    public uint uiNumModules;
    /// <summary>
    /// ulPower is an unsigned integer, so it holds whole numbers only, while the ratio is kept as a
    /// float.
    /// </summary>
    public float fDimRelation;
    public ulong ulPower;
    public uint uiUMpp;
  }

  /// <summary>
  /// Nur einfache Felder, wird ueber Zeiger gelesen
  /// </summary>
  public struct InverterValueStruct
  {
    public ulong ulConfigurationValue;
    public uint uiNumInverter;
    public uint uiNumModulesPerString;
    public ulong ulPower;
  }

  /// <summary>
  /// Alle Anordnungen eines WR-Typs mit genau uiNumModules Modulen
  /// </summary>
  public struct ConfigsOfSingleInverterStruct
  {
    public uint uiNumModules;
    public uint uiNumCombinations;
    public uint uiMinNumInverter;
    public uint uiMaxValue;
    /// <summary>
    /// InverterValues is an untyped ArrayList and is null in a default instance, so it must be
    /// created before entries are added.
    /// </summary>
    public ArrayList InverterValues;
  }

  public struct ConfigsOfAllInverterStruct
  {
    /// <summary>
    /// The other four fields match ConfigsOfAllInverterStructArray, but CoSI here is an untyped
    /// ArrayList rather than a typed array.
    /// </summary>
    public uint uiInverterId;
    public ulong ulInverterPkt;
    public int iMaxMoreThan1Cfg;
    public int iNumMoreThan1Cfg;
    public ArrayList CoSI;
  }

  /// <summary>
  /// Nur einfache Felder, wird ueber Zeiger gelesen; uiIvEndIndex ist inklusive
  /// </summary>
  public struct ConfigsOfSingleInverterStructArray
  {
    /// <summary>
    /// ulMaxValue is 64-bit, where uiMaxValue in ConfigsOfSingleInverterStruct is 32-bit. Start and
    /// end mark a range with both ends included, so start 4 and end 6 cover three entries (6 - 4 +
    /// 1), and equal indexes cover one.
    /// </summary>
    public ulong ulMaxValue;
    public uint uiMinNumInverter;
    public uint uiNumCombinations;
    public uint uiNumModules;
    public uint uiIvStartIndex;
    public uint uiIvEndIndex;
    public uint uiInverterId;
  }

  public struct ConfigsOfAllInverterStructArray
  {
    public uint uiInverterId;
    public ulong ulInverterPkt;
    public int iMaxMoreThan1Cfg;
    public int iNumMoreThan1Cfg;
    public ConfigsOfSingleInverterStructArray[] CoSI;
  }

  /// <summary>
  /// This holds the inverter id with its count, modules per string and strings; the WithoutNames
  /// structs below have the same fields minus the ids.
  /// </summary>
  public struct CombinationsOf1Inverter
  {
    public uint uiInverterId;
    public uint uiNumInverter;
    public uint uiNumModulesPerString;
    public uint uiNumStrings;
    public ulong ulConfigurationValue1;
  }

  public struct CombinationsOf2Inverter
  {
    public uint uiInverterId1, uiInverterId2;
    public uint uiNumInverter1, uiNumInverter2;
    public uint uiNumModulesPerString1, uiNumModulesPerString2;
    public uint uiNumStrings1, uiNumStrings2;
    /// <summary>
    /// The one-inverter struct names its value ulConfigurationValue1, while the two- and
    /// three-inverter structs name it ulCombinationValue.
    /// </summary>
    public ulong ulCombinationValue;
  }

  public struct CombinationsOf3Inverter
  {
    public uint uiInverterId1, uiInverterId2, uiInverterId3;
    public uint uiNumInverter1, uiNumInverter2, uiNumInverter3;
    public uint uiNumModulesPerString1, uiNumModulesPerString2, uiNumModulesPerString3;
    public uint uiNumStrings1, uiNumStrings2, uiNumStrings3;
    public ulong ulCombinationValue;
  }

  public struct CombinationsOf1InverterWithoutNames
  {
    public uint uiNumInverter;
    public uint uiNumModulesPerString;
    public uint uiNumStrings;
    public ulong ulConfigurationValue1;
  }

  public struct CombinationsOf2InverterWithoutNames
  {
    public uint uiNumInverter1, uiNumInverter2;
    public uint uiNumModulesPerString1, uiNumModulesPerString2;
    public uint uiNumStrings1, uiNumStrings2;
    public ulong ulCombinationValue;
  }

  public struct CombinationsOf3InverterWithoutNames
  {
    public uint uiNumInverter1, uiNumInverter2, uiNumInverter3;
    public uint uiNumModulesPerString1, uiNumModulesPerString2, uiNumModulesPerString3;
    public uint uiNumStrings1, uiNumStrings2, uiNumStrings3;
    public ulong ulCombinationValue;
  }

  /// <summary>
  /// Beste Anordnung je WR-Typ, je Paar und je Tripel von WR-Typen
  /// </summary>
  public struct BestCombinations
  {
    /// <summary>
    /// Each array is null in a default instance and must be allocated before use.
    /// </summary>
    public CombinationsOf1Inverter[] bc1;
    public CombinationsOf2Inverter[] bc2;
    public CombinationsOf3Inverter[] bc3;
  }
}
