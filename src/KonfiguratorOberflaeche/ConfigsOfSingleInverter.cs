/*
 * Builds, for each inverter, a table of the module counts it can take and the values of the
 * configurations that reach them, then flattens all tables into two static arrays. The calls must
 * come in the order ResetData, then SetInverterInfo once per inverter, then CreateArray; the
 * static list alAllInverterCombinations carries the data between them. SetInverterInfo tries every
 * string configuration with 1, 2, ... inverters and hands each count that fits to AddCombination.
 * AddCombination keeps one entry per distinct module count, in ascending order. CreateArray copies
 * the nested lists into caiAllInverter and a flat InverterValues array, which entries address by
 * start and end index.
 */
using System.Collections;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Zusammenfassung für ConfigsOfSingleInverter.
	/// </summary>
	//diese Klasse enthält alle Konfigurationsmöglichkeiten, 
	//die es für jeden Wechselrichter gibt (auch bei mehr als einem Wechselrichter),
	//sortiert nach Anzahl Module, Anzahl Wechselrichter, Größe   
	public class ConfigsOfSingleInverter
	{		
		public ConfigsOfSingleInverter()
		{			
		}

		/// <summary>
		/// Creates the shared list before any static member is used, so ResetData and
		/// SetInverterInfo never find it null.
		/// </summary>
		static ConfigsOfSingleInverter()
		{
			alAllInverterCombinations=new ArrayList();
		}

		/// <summary>
		/// Holds one element per SetInverterInfo call since the last ResetData, in call order;
		/// caiAllInverter keeps the same order.
		/// </summary>
		private static ArrayList alAllInverterCombinations;
		protected static MyTypes.ConfigsOfAllInverterStructArray[] caiAllInverter ;
		protected static MyTypes.InverterValueStruct[] InverterValues;
		
		//für die Evaluierung

		public static uint uiEvalPkt15;	//Start der Evaluierung		
		public static uint uiEvalPkt20;	//Beispielpunkt 20/40      Punkt auf Kennlinie  
		public static uint uiEvalPkt30;	//für Punkt 30
		public static uint uiEvalPkt40;	//Beispielpunkt 50/80
		public static uint uiEvalPkt60;	//für Punkt 60
		public static uint uiEvalPkt400;//für Punkt 400
		public static uint uiEvalPkt500;//für Punkt 500		

		
		//wird am Anfang jeder Konfiguration einmal aufgerufen
		public static void ResetData()
		{
			alAllInverterCombinations.Clear();				
		}		


		/// <summary>
		/// Records every configuration of this inverter whose total module count fits into
		/// uiNumModules. The total is modules per string times strings times inverters, e.g. 10 x 2
		/// x 3 = 60. The element is added even when nothing fits, so CreateArray still yields an
		/// element for this inverter, with no entries.
		/// </summary>
		public static void SetInverterInfo(ArrayList ivlist, uint uiNumModules, uint uiInverterId, int maxInverter)
		{
			MyTypes.InverterConfigurationsArrayStruct ic;			
			//--------------	
			MyTypes.ConfigsOfAllInverterStruct ai;  //alle Konfigurationen sortiert
			ai=new MyTypes.ConfigsOfAllInverterStruct();
			ai.uiInverterId=uiInverterId;
			
			ai.ulInverterPkt=BasicConfigAlg.GetInvPkt(uiInverterId);
			ai.iMaxMoreThan1Cfg=0;
			ai.iNumMoreThan1Cfg=0;
			ai.CoSI=new ArrayList();
			
			uint uiModules;
			bool bContinue=true;
			bool bFound=false;
			// The first pass always runs; later passes run only if some configuration has fit.
			// Totals grow with i, so if nothing fits with one inverter the loop stops after i=1;
			// otherwise it runs up to maxInverter.
			for(uint i=1;(bFound || bContinue) && i<=maxInverter;i++)
			{
				bContinue=false;
				uint uiPower;
				for(int j1=0;j1<ivlist.Count;j1++)
				{
					ic=(MyTypes.InverterConfigurationsArrayStruct)ivlist[j1];
					
					uiModules=ic.uiNumModules*ic.uiNumStrings*i;
					if(uiModules<=uiNumModules)
					{
						bFound=true;
						uiPower=BasicConfigAlg.CalcCfgValue(ic.fDimRelation,ic.uiUMpp);
						AddCombination(ref ai, i,uiModules,ic.uiNumModules, uiPower,ic.ulPower);
					}
				}
			}				
			alAllInverterCombinations.Add(ai);			

		}

		/// <summary>
		/// Finds the entry for uiNumModules in the ascending list, or the position where one
		/// belongs. It then either inserts a new entry or adds the configuration to the existing
		/// entry.
		/// </summary>
		private static void AddCombination(ref MyTypes.ConfigsOfAllInverterStruct cai, uint uiNumInverter,uint uiNumModules, uint uiNumModulesPerString, uint uiValue, ulong ulPower)
		{  			
			if(cai.CoSI.Count==0)
			{
				InsertCombination(ref cai.CoSI, 0,uiNumModules,uiNumInverter,uiValue,uiNumModulesPerString,ulPower);
				return;
			}
			//wenn es nur einen Eintrag gibt		
			int index, low, high;			
			bool bFound=false;
			uint uiModules;

			if(cai.CoSI.Count==1)
			{
				uiModules=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[0]).uiNumModules;
				if(uiModules==uiNumModules)
				{
					bFound=true;
					index=0;
				}
				else
				{
					if(uiModules>uiNumModules)	
						index=0;
					else
						index=1;
					
				}
			}
			else
			{
				// Binary search; once low and high are neighbours, the remaining candidate
				// decides. The pass count is capped at range, so the loop ends even if high
				// collapses onto low. Example with counts 4, 8, 12 and 10 wanted: index 1 holds 8
				// < 10, so low=1 and index=2; 12 > 10 stops with index 2, giving 4, 8, 10, 12
				// after insertion. For 14 the index becomes 3, the end of the list.
				int range=cai.CoSI.Count;
				low=0;
				high=range-1;
				index=(high/2); //jetzt ist index=Anzahl Elemente/2
				for(int i=0; i<range;i++)
				{					
					uiModules=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index]).uiNumModules;
					if(uiModules==uiNumModules)
					{
						bFound=true;
						break;
					}
					else
					{
						if(uiModules>uiNumModules)
						{
							high=index;
							if(low==high-1)
							{
								index=low;
								uiModules=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index]).uiNumModules;
								if(uiModules==uiNumModules)
									bFound=true;
								else if(uiModules<uiNumModules)
										index++; //jetzt ist index immer der nächst höhere Wert, der größer als uiNumModules ist oder aus der Liste rausfaellt						
									else
										while(index>0 && ((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index-1]).uiNumModules>uiNumModules) 
											index--;
								break;
							}
							index=(low+high)/2;	
						}
						else //uiModules<uiNumModules
						{
							low=index;
							if(low==high-1)
							{
								index=high;
								uiModules=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index]).uiNumModules;
								if(uiModules==uiNumModules)
									bFound=true;
								else if(uiModules<uiNumModules)
								{
										while(index<range-1 && ((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index+1]).uiNumModules<uiNumModules) 
											index++;
										index++; //jetzt liegt index drüber 
								}
								break;
							}
							index=(low+high)/2;
						}
					}
				}
			}
			
			// On a match, a smaller inverter count lowers uiMinNumInverter; otherwise a larger
			// value raises uiMaxValue. The edited entry goes back at the same index, so the order
			// holds. In every case the configuration is then appended through the other overload.
			if(bFound)
			{	
				MyTypes.ConfigsOfSingleInverterStruct cis;
				uint uiNumComb, uiNumInv, uiMax;
				uiNumComb=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index]).uiNumCombinations;
				uiNumInv=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index]).uiMinNumInverter;
				uiMax=((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index]).uiMaxValue;
				cis=(MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[index];
				if(uiNumInv>uiNumInverter)	
				{
					cis.uiMinNumInverter=uiNumInverter;
					cai.CoSI.RemoveAt(index);
					cai.CoSI.Insert(index,cis);
					AddCombination(ref cai, index, uiNumInverter, uiValue, uiNumModulesPerString,ulPower);					
				}
				else if(uiMax<uiValue)
					{
						cis.uiMaxValue=uiValue;
						cai.CoSI.RemoveAt(index);
						cai.CoSI.Insert(index,cis);
						AddCombination(ref cai, index, uiNumInverter, uiValue, uiNumModulesPerString,ulPower);					
					}
					else
						AddCombination(ref cai, index, uiNumInverter, uiValue, uiNumModulesPerString,ulPower);					
				
			}
			else
			{				
					
				// No entry has this count; index is the insertion point and may equal Count, which
				// appends.
				InsertCombination(ref cai.CoSI, index,uiNumModules,uiNumInverter,uiValue,uiNumModulesPerString,ulPower);
				
					
			}
		}

		/// <summary>
		/// A new entry starts with this single configuration, so its minimum inverter count and
		/// maximum value are this configuration's own.
		/// </summary>
		private static void InsertCombination(ref ArrayList cosi, int iIndex, uint uiNumModules, uint uiNumInverter, uint uiValue, uint uiNumModulesPerString, ulong ulPower)
		{
			MyTypes.ConfigsOfSingleInverterStruct cis;			
			cis=new MyTypes.ConfigsOfSingleInverterStruct();
			
			MyTypes.InverterValueStruct iv;			
			iv=new MyTypes.InverterValueStruct();

			iv.ulConfigurationValue=uiValue;
			iv.uiNumInverter=uiNumInverter;			
			iv.uiNumModulesPerString=uiNumModulesPerString;
			iv.ulPower=ulPower;

			cis.uiNumModules=uiNumModules;
			cis.uiNumCombinations=1;
			cis.uiMinNumInverter=uiNumInverter;
			cis.uiMaxValue=uiValue;
			cis.InverterValues=new ArrayList();							
			cis.InverterValues.Add(iv);
			

			cosi.Insert(iIndex,cis);
			
		}

		private static void GetCombination(ArrayList cosi, int iActIndex,int iIndex, out uint uiTempInv, out ulong ulTempValue)
		{
			ulTempValue=((MyTypes.InverterValueStruct)((MyTypes.ConfigsOfSingleInverterStruct)cosi[iActIndex]).InverterValues[iIndex]).ulConfigurationValue;
			uiTempInv=((MyTypes.InverterValueStruct)((MyTypes.ConfigsOfSingleInverterStruct)cosi[iActIndex]).InverterValues[iIndex]).uiNumInverter;
		
		}

		private static void SetCombination(ref ArrayList cosi, int iActIndex, int iIndex, uint uiNumInverter, uint uiValue, uint uiNumModulesPerString, ulong ulPower)
		{
			MyTypes.InverterValueStruct iv;			
			iv=new MyTypes.InverterValueStruct();

			iv.ulConfigurationValue=uiValue;
			iv.uiNumInverter=uiNumInverter;
			iv.uiNumModulesPerString=uiNumModulesPerString;
			iv.ulPower=ulPower;

			MyTypes.ConfigsOfSingleInverterStruct cis=(MyTypes.ConfigsOfSingleInverterStruct)cosi[iActIndex];

			cis.InverterValues.RemoveAt(iIndex);
			cis.InverterValues.Insert(iIndex,iv);			
			cosi.RemoveAt(iActIndex);
			cosi.Insert(iActIndex,cis);			
		}

		/// <summary>
		/// iMaxMoreThan1Cfg becomes the longest configuration list reached here, and
		/// iNumMoreThan1Cfg counts every configuration beyond an entry's first. Example: entries
		/// holding 1, 3 and 2 configurations give 3 and 3; if only single-configuration entries
		/// exist, both stay 0.
		/// </summary>
		private static void AddCombination(ref MyTypes.ConfigsOfAllInverterStruct cai, int iActIndex, uint uiNumInverter, uint uiValue, uint uiNumModulesPerString, ulong ulPower)
		{
			MyTypes.InverterValueStruct iv;			
			
			iv=new MyTypes.InverterValueStruct();

			iv.ulConfigurationValue=uiValue;
			iv.uiNumInverter=uiNumInverter;
			iv.uiNumModulesPerString=uiNumModulesPerString;
			iv.ulPower=ulPower;
			
			((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[iActIndex]).InverterValues.Add(iv);

			if(((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[iActIndex]).InverterValues.Count > cai.iMaxMoreThan1Cfg) 
				cai.iMaxMoreThan1Cfg =	((MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[iActIndex]).InverterValues.Count;
			
			cai.iNumMoreThan1Cfg=cai.iNumMoreThan1Cfg+1;
		}

		/// <summary>
		/// A first pass counts all configurations to size the flat array exactly; the second pass
		/// copies them and gives each entry its inclusive range, e.g. 2 and 3 configurations get
		/// 0..1 and 2..4.
		/// </summary>
		public static void CreateArray()
		{
			MyTypes.ConfigsOfAllInverterStruct cai;
			MyTypes.ConfigsOfSingleInverterStruct cis;
			MyTypes.InverterValueStruct iv;
			uint ui=0;			
			uint uiNumInverterValues=0;
			foreach(MyTypes.ConfigsOfAllInverterStruct ai in alAllInverterCombinations)
			{
				foreach(MyTypes.ConfigsOfSingleInverterStruct ci in ai.CoSI)
				{
					uiNumInverterValues=uiNumInverterValues+(uint)ci.InverterValues.Count;
				}
			}
			
			//Datenübergabe am Schluss

			InverterValues=new MyTypes.InverterValueStruct[uiNumInverterValues];
			caiAllInverter=new MyTypes.ConfigsOfAllInverterStructArray[alAllInverterCombinations.Count];
			int i,j,k;
			for(i=0;i<alAllInverterCombinations.Count;i++)
			{
				cai=(MyTypes.ConfigsOfAllInverterStruct)alAllInverterCombinations[i];				
				caiAllInverter[i].iMaxMoreThan1Cfg=cai.iMaxMoreThan1Cfg;
				caiAllInverter[i].iNumMoreThan1Cfg=cai.iNumMoreThan1Cfg;
				caiAllInverter[i].ulInverterPkt=cai.ulInverterPkt;
				caiAllInverter[i].uiInverterId=cai.uiInverterId;
//Inneres			
				caiAllInverter[i].CoSI=new MyTypes.ConfigsOfSingleInverterStructArray[cai.CoSI.Count] ;			
				for(j=0;j<cai.CoSI.Count;j++)
				{
					cis=(MyTypes.ConfigsOfSingleInverterStruct)cai.CoSI[j];
					// The entry's best value times its module count, e.g. 50 and 12 modules give
					// 600.
					caiAllInverter[i].CoSI[j].ulMaxValue=cis.uiMaxValue*cis.uiNumModules;
					caiAllInverter[i].CoSI[j].uiMinNumInverter=cis.uiMinNumInverter;
					caiAllInverter[i].CoSI[j].uiNumCombinations=cis.uiNumCombinations;
					caiAllInverter[i].CoSI[j].uiNumModules=cis.uiNumModules;
					caiAllInverter[i].CoSI[j].uiIvStartIndex=ui;
					caiAllInverter[i].CoSI[j].uiInverterId=cai.uiInverterId;
					caiAllInverter[i].CoSI[j].uiIvEndIndex=(uint)(ui+cis.InverterValues.Count-1);					
					for(k=0;k<cis.InverterValues.Count;k++)
					{
						iv=(MyTypes.InverterValueStruct)cis.InverterValues[k];
						InverterValues[ui].ulConfigurationValue=iv.ulConfigurationValue;
						InverterValues[ui].uiNumInverter=iv.uiNumInverter;
						InverterValues[ui].uiNumModulesPerString=iv.uiNumModulesPerString;
						// The per-inverter power is multiplied by the configuration's inverter
						// count, e.g. 3 x 2000 = 6000.
						InverterValues[ui].ulPower=iv.ulPower*iv.uiNumInverter;
						ui++;
					}
				}
			}			
			

		}
	}
}
