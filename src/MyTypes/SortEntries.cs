/*
 * Sorts inverter arrangements by value, highest first. SortCombinations collects SortEntry items
 * through Add; after CreateSortedArray, GetArray hands out a copy of the sorted order.
 * SortFinalEntries does the same for arrangements of one, two or three inverters, which SetData
 * flattens into SortFinalEntry items, and it can drop entries that are equal by value and group
 * content. Both comparers put larger ulValue first. GetArray reads the array that the earlier
 * steps fill, so it must be called after them.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace MyTypes 
{
  /// <summary>
  /// Zum Sortieren von Anordnungen mit zwei Wechselrichtern
  /// </summary>
  public class SortEntry : System.Object
  {
    /// <summary>
    /// Plain data holder: three inverter fields, uiValidEntries and the sort key ulValue, all set
    /// by SortCombinations.Add.
    /// </summary>
    public uint uiInv1; 
    public uint uiInv2;
    public uint uiInv3;
    public uint uiValidEntries;
    public ulong ulValue; 
  }


  /// <summary>
  /// Wird zum sortieren von SortEntry[] benoetigt
  /// </summary>
  public class mySortEntryComparer : System.Collections.IComparer
  {
    /// <summary>
    /// Both arguments are cast to SortEntry, so the sorted array may hold only that type.
    /// </summary>
    int System.Collections.IComparer.Compare( Object x, Object y )
    {
      // Compares y with x so entries with larger ulValue come first.
      return ((SortEntry)y).ulValue.CompareTo(((SortEntry)x).ulValue);
    }
  }

  /// <summary>
  /// Sortieren der Anordnungen mit zwei Wechselrichtern
  /// </summary>
  public class SortCombinations
  {
    #region private datamembers
    /// <summary>
    /// Entries in the order they were added; seArray is their sorted copy and stays null until
    /// CreateSortedArray runs.
    /// </summary>
    private ArrayList alSortEntries;
    private SortEntry[] seArray;
    #endregion private datamembers

    #region constructor / destructor
    /// <summary>
    /// Initialisierung
    /// </summary>
    public SortCombinations()
    {
      alSortEntries = new ArrayList();
    }
    #endregion

    #region Methods   
    /// <summary>
    /// Empties the list only; an array already sorted stays as it is until the next
    /// CreateSortedArray.
    /// </summary>
    public void Reset()
    {
      alSortEntries.Clear();
    }

    /// <summary>
    /// Fuegt einen Eintrag zur Liste aller Eintraege hinzu.
    /// </summary>
    public void Add( uint ui1, uint ui2, uint ui3, uint uiVal, ulong ulValue )
    {
      SortEntry se                            = new SortEntry();
      se.uiInv1                               = ui1;
      se.uiInv2                               = ui2;
      se.uiInv3                               = ui3;
      se.uiValidEntries                       = uiVal;
      se.ulValue                              = ulValue;
     
      alSortEntries.Add( se );
    }

    /// <summary>
    /// Hier werden alle Sortiert
    /// </summary>
    public void CreateSortedArray()
    {
      // Array.Sort is not stable, so entries with equal ulValue may come out in any order relative
      // to each other.
      mySortEntryComparer seComp = new mySortEntryComparer();
      // Alle in ein Array umwandeln
      seArray = new SortEntry[alSortEntries.Count];
      for (int i = 0; i < alSortEntries.Count; i++)
      {
        seArray[i] = (SortEntry)(alSortEntries[i]);
      }
      // und Sortieren
      Array.Sort( seArray, seComp ); 
    }


    /// <summary>
    /// Liste aller sortierten Eintraege
    /// </summary>
    public void GetArray( out SortEntry[] seIn)
    {
      // Copies the references into a new array, so the caller can reorder it without touching
      // seArray; the SortEntry objects themselves are shared. CreateSortedArray must run first,
      // because seArray is null until then.
      seIn = new SortEntry[seArray.Length];
      for (int i = 0; i < seArray.Length; i++)
      {
        seIn[i] = seArray[i];
      }
    }
    #endregion
  }

  /// <summary>
  /// Zum Sortieren von endgültigen Anordnungen mit bis zu 3 Wechselrichtern
  /// </summary>
  public class SortFinalEntry 
  {
    /// <summary>
    /// Up to three inverter groups, each with string count, modules per string and inverter fields;
    /// groups that are not used hold 0.
    /// </summary>
    public uint uiNumStrings1; 
    public uint uiNumStrings2;
    public uint uiNumStrings3;

    public uint uiNumModules1; 
    public uint uiNumModules2;
    public uint uiNumModules3;

    public uint uiNumInverter1;
    public uint uiNumInverter2;
    public uint uiNumInverter3;

    /// <summary>
    /// Sort key, copied in SetData from the arrangement's value.
    /// </summary>
    public ulong ulValue; 

    /// <summary>
    /// Two entries are equal when their ulValue matches and their three groups are the same in any
    /// order. For example, groups 1/10/2 and 0/0/0 in slots one and two equal the same groups
    /// placed in slots two and one.
    /// </summary>
    public override bool Equals(object obj)
    {
      if(!(obj is SortFinalEntry))
      {
        return false;
      }

      SortFinalEntry checkObj = (SortFinalEntry)obj;
      // Comparing keys first means the string lists are built only when the keys match.
      if (checkObj.ulValue != this.ulValue)
      {
        return false;
      }

      List<string> objList = new List<string>();
      // Each group becomes one string of inverter, modules and strings, e.g. 1, 10, 2 gives
      // "1/10/2"; unused groups give "0/0/0".
      objList.Add(checkObj.uiNumInverter1.ToString() + "/" + checkObj.uiNumModules1.ToString() + "/" + checkObj.uiNumStrings1.ToString());
      objList.Add(checkObj.uiNumInverter2.ToString() + "/" + checkObj.uiNumModules2.ToString() + "/" + checkObj.uiNumStrings2.ToString());
      objList.Add(checkObj.uiNumInverter3.ToString() + "/" + checkObj.uiNumModules3.ToString() + "/" + checkObj.uiNumStrings3.ToString());

      List<string> thisList = new List<string>();
      thisList.Add(this.uiNumInverter1.ToString() + "/" + this.uiNumModules1.ToString() + "/" + this.uiNumStrings1.ToString());
      thisList.Add(this.uiNumInverter2.ToString() + "/" + this.uiNumModules2.ToString() + "/" + this.uiNumStrings2.ToString());
      thisList.Add(this.uiNumInverter3.ToString() + "/" + this.uiNumModules3.ToString() + "/" + this.uiNumStrings3.ToString());

      return this.AllContained(objList, thisList);
    }

    /// <summary>
    /// Checks that each string of o is found in thi and removes each match from thi, so a repeated
    /// group must appear equally often in both: two 0/0/0 groups match only two 0/0/0 groups. The
    /// call changes thi.
    /// </summary>
    private bool AllContained(List<string> o, List<string> thi)
    {
      foreach (string s in o.ToArray())
      {
        if (!thi.Contains(s))
        {
          return false;
        }
        else
        {
          thi.Remove(s);
        }
      }
      return true;

    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }


  /// <summary>
  /// Wird zum sortieren von SortFinalEntry[] benoetigt
  /// </summary>
  public class mySortEntryComparer2 : System.Collections.IComparer
  {
    /// <summary>
    /// Both arguments are cast to SortFinalEntry, the only type SetData puts into seArray.
    /// </summary>
    int System.Collections.IComparer.Compare( Object x, Object y )
    {
      // Compares y with x so larger ulValue values sort first, as in mySortEntryComparer.
      return ((SortFinalEntry)y).ulValue.CompareTo(((SortFinalEntry)x).ulValue);
    }
  }

  /// <summary>
  /// Sortieren allle möglichen Anordnungen ein bis 3 Wechselrichter
  /// </summary>
  public class SortFinalEntries
  {
    #region private datamembers
    /// <summary>
    /// Flattened arrangements from SetData; null until SetData runs, and reordered or shortened in
    /// place by the later methods.
    /// </summary>
    private SortFinalEntry[] seArray;
    #endregion private datamembers

    #region constructor / destructor
    /// <summary>
    /// Initialisierung
    /// </summary>
    public SortFinalEntries()
    {
    }
    #endregion

    #region Methods
    /// <summary>
    /// Zum Uebergeben der Anordnungen mit einem, zwei bzw. drei Wechselrichtern
    /// </summary>
    public void SetData( CombinationsOf1InverterWithoutNames[] co1, 
      CombinationsOf2InverterWithoutNames[] co2, 
      CombinationsOf3InverterWithoutNames[] co3 )
    {

      // One slot per input arrangement: co1 first, then co2, then co3, with counter carrying on
      // across the three loops. For example, lengths 2, 3 and 1 fill indices 0–1, 2–4 and 5.
      seArray = new SortFinalEntry[co1.Length + co2.Length + co3.Length];
      int counter = 0;
      for( counter = 0; counter < co1.Length; counter++ )
      {
        seArray[counter]                                     = new SortFinalEntry();      
        seArray[counter].uiNumModules1                       = co1[counter].uiNumModulesPerString;
        seArray[counter].uiNumStrings1                       = co1[counter].uiNumStrings;
        seArray[counter].uiNumInverter1                      = co1[counter].uiNumInverter;
        // Single-inverter arrangements leave groups two and three at zero.
        seArray[counter].uiNumModules2                       = 0;
        seArray[counter].uiNumStrings2                       = 0;
        seArray[counter].uiNumInverter2                      = 0;
        seArray[counter].uiNumModules3                       = 0;
        seArray[counter].uiNumStrings3                       = 0;
        seArray[counter].uiNumInverter3                      = 0;
        // Single-inverter arrangements take their key from ulConfigurationValue1, while two and
        // three inverters use ulCombinationValue.
        seArray[counter].ulValue                             = co1[counter].ulConfigurationValue1;
      }

      for( int counter2 = 0; counter2 < co2.Length; counter2++,counter++  )
      {
        seArray[counter]                                     = new SortFinalEntry();      
        seArray[counter].uiNumModules1                       = co2[counter2].uiNumModulesPerString1;
        seArray[counter].uiNumStrings1                       = co2[counter2].uiNumStrings1;
        seArray[counter].uiNumInverter1                      = co2[counter2].uiNumInverter1;
        seArray[counter].uiNumModules2                       = co2[counter2].uiNumModulesPerString2;
        seArray[counter].uiNumStrings2                       = co2[counter2].uiNumStrings2;
        seArray[counter].uiNumInverter2                      = co2[counter2].uiNumInverter2;
        // Two-inverter arrangements leave group three at zero.
        seArray[counter].uiNumModules3                       = 0;
        seArray[counter].uiNumStrings3                       = 0;
        seArray[counter].uiNumInverter3                      = 0;
        seArray[counter].ulValue                             = co2[counter2].ulCombinationValue;
      }

      for( int counter3 = 0; counter3 < co3.Length; counter3++,counter++ )
      {
        seArray[counter]                                     = new SortFinalEntry();      
        seArray[counter].uiNumModules1                       = co3[counter3].uiNumModulesPerString1;
        seArray[counter].uiNumStrings1                       = co3[counter3].uiNumStrings1;
        seArray[counter].uiNumInverter1                      = co3[counter3].uiNumInverter1;
        seArray[counter].uiNumModules2                       = co3[counter3].uiNumModulesPerString2;
        seArray[counter].uiNumStrings2                       = co3[counter3].uiNumStrings2;
        seArray[counter].uiNumInverter2                      = co3[counter3].uiNumInverter2;
        seArray[counter].uiNumModules3                       = co3[counter3].uiNumModulesPerString3;
        seArray[counter].uiNumStrings3                       = co3[counter3].uiNumStrings3;
        seArray[counter].uiNumInverter3                      = co3[counter3].uiNumInverter3;
        seArray[counter].ulValue                             = co3[counter3].ulCombinationValue;
      }
    }

    /// <summary>
    /// Hier werden alle Sortiert
    /// </summary>
    public void CreateSortedArray()
    {
      // Sorts seArray in place, largest ulValue first; the order of equal values is not kept.
      mySortEntryComparer2 seComp = new mySortEntryComparer2();
      // und Sortieren
      Array.Sort( seArray, seComp ); 
    }

    /// <summary>
    /// Liste aller sortierten Eintraege
    /// </summary>
    public void GetArray( out SortFinalEntry[] seIn)
    {
      // Copies the references into a new array; SetData must have run first.
      seIn = new SortFinalEntry[seArray.Length];
      for (int i = 0; i < seArray.Length; i++)
      {
        seIn[i] = seArray[i];
      }
    }

    /// <summary>
    /// Removes every entry that equals an earlier one, keeping the first of each group. Each pair i
    /// &lt; j is compared, and j is listed only once, even if it matches several earlier entries.
    /// For example, A, B, A, A gives toDelete 2, 3; removing index 2 lowers the 3 to 2, which is
    /// removed next, leaving A, B.
    /// </summary>
    public void RemoveDuplicates()
    {
      // Slots that are not filled stay 0; every listed index is at least 1, so those zeros never
      // match.
      int[] toDelete = new int[this.seArray.Length];
      int deletePointer = 0;

      for (int i = 0; i < seArray.Length - 1; ++i)
      {
        for (int j = i + 1; j < seArray.Length; ++j)
        {
          if (this.seArray[i].Equals(this.seArray[j]) && !this.Contains(toDelete, j))
          {
            toDelete[deletePointer] = j;
            ++deletePointer;
          }
        }
      }

      //Entfernt alle Elemente, welche an toDelete stehen
      for (int i = 0; i < deletePointer; ++i)
      {
        // Index 0 is never listed and stored indices are lowered only above a removed one, so
        // every stored index passes this check.
        if (toDelete[i]>0)
        {
          this.RemoveEntryAt(toDelete[i]);
          // After each removal every stored index behind the removed one is lowered by one to
          // follow the shortened array.
          for (int j = 0; j < toDelete.Length; ++j)
          {
            if (toDelete[j] > toDelete[i]) toDelete[j]--;
          }
        }
      }
    }

    /// <summary>
    /// Linear search over the whole array, including slots that are still zero. Here j is always at
    /// least 1, so those zeros do not match.
    /// </summary>
    private bool Contains(int[] toDelete, int j)
    {
      int i = 0;
      while (i < toDelete.Length && toDelete[i] != j)
      {
        ++i;
      }
      if (i < toDelete.Length)
      {
        return toDelete[i] == j;
      }
      else
        return false;
    }

    /// <summary>
    /// Builds an array one shorter that leaves out index j and keeps the order of the rest. A j at
    /// or past the end leaves seArray as it was.
    /// </summary>
    private void RemoveEntryAt(int j)
    {
      if (j < this.seArray.Length)
      {
        SortFinalEntry[] help = new SortFinalEntry[this.seArray.Length - 1];
        int n = 0;
        for (int i = 0; i < this.seArray.Length; ++i)
        {
          if (i != j)
          {
            help[n] = this.seArray[i];
            ++n;
          }
        }
        this.seArray = help;
      }
    }
    #endregion

  }
}
