/*
 * Splits a given number of modules across one, two or three inverter types and scores each split
 * from InverterValues. It either keeps the best split per inverter, pair and triple, or collects
 * every allowed split of one selected combination. Inputs are stored first with
 * SetStaticGetPossibleConfData or SetStaticDataForGetCombnInv. GetPossibleConfigurations then
 * fills StatbestCombi, and GetCombinationsOf1Inv, 2Inv or 3Inv fill the sorted StatfinalEntry,
 * each setting its finished flag last. Pair searches walk two CoSI arrays from opposite ends, and
 * Pkt values and the fixed third inverter travel through static fields, so two runs must not
 * overlap.
 */
using System;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
    /// <summary>
    /// Class which calculates all inverters, strings and configurations with the defined parameters.
    /// </summary>
    public class MultipleConfigurations : ConfigsOfSingleInverter
    {
        #region Data for Combinations of 3 Inverter
        /// <summary>
        /// Describe the third inverter's configuration currently being tried: its InverterValues
        /// entry, the module count of its CoSI entry, its id and its inverter count.
        /// GetPossibleConfigurations and GetCombinationsOf3Inv overwrite them for every
        /// configuration before starting a search, and FastSearchLoop3, FastSearchLoop3All and
        /// AddTo3CombInv read them instead of taking parameters.
        /// </summary>
        private static MyTypes.InverterValueStruct ivForAdd3;
        private static uint uiNumModulesForAdd3;
        private static uint uiWr1IdForAdd3;
        private static uint uiWr1NumforAdd3;
        /// <summary>
        /// Strings per inverter of the third inverter, used to reject a split whose other layouts
        /// repeat it; 60 modules on 2 inverters with 10 modules per string give 60 / 2 / 10 = 3.
        /// </summary>
        private static uint uiStrings3;
        /// <summary>
        /// ulConfigurationValue times ulPower of the third inverter, without its Pkt term, which
        /// the scoring adds separately as ulInv3Pkt times the third inverter's count.
        /// </summary>
        private static ulong ulConfVal3;
        /// <summary>
        /// Pkt values of the inverters in slots 1, 2 and 3; every scoring formula adds each slot's
        /// value multiplied by that slot's inverter count, so callers assign them just before each
        /// search.
        /// </summary>
        private static ulong ulInv1Pkt;
        private static ulong ulInv2Pkt;
        private static ulong ulInv3Pkt;
        #endregion

        #region Data for wr10000
        /// <summary>
        /// Holds the enlarged array built when FastSearchLoop3All runs out of room; the caller's
        /// bc3 reference is switched to it, so both refer to the same array afterwards.
        /// </summary>
        private static MyTypes.CombinationsOf3InverterWithoutNames[] temp;
        #endregion

        #region Data for GetCombinations-Calculation
        // Data of the selected Inverters
        private static uint uiStatNumModules;
        // Data of the selected String, Combination
        private static MyTypes.SortEntry Statsortentry;
        /// <summary>
        /// Sorted result of the last GetCombinationsOf1Inv, 2Inv or 3Inv run, produced by
        /// SortFinalEntries and handed out by GetStaticDataForGetCombnInv.
        /// </summary>
        private static MyTypes.SortFinalEntry[] StatfinalEntry;
        /// <summary>
        /// iStatIndex and iStatSubIndex are only stored by SetStaticDataForGetCombnInv and returned
        /// unchanged by GetStaticDataForGetCombnInv; no calculation here reads them.
        /// </summary>
        private static int iStatIndex; 
        private static int iStatSubIndex; 
        #endregion
        /// <summary>
        /// Best split per single inverter (bc1), per unordered pair (bc2) and per unordered triple
        /// (bc3), rebuilt from scratch on every GetPossibleConfigurations run.
        /// </summary>
        private static MyTypes.BestCombinations StatbestCombi;
        /// <summary>
        /// Number of caiAllInverter entries the best-combination search covers; it bounds every
        /// loop in GetPossibleConfigurations and its helpers.
        /// </summary>
        private static uint uiStatNumInverter;
        private static int iStatNumInv;	// any of the following values: 1 = calc 1-Inv, 2 = calc 1+2-Inv, 3 = calc 1+2+3-Inv

        //variables used to set Finished set to true when GetPossibleConfigurations or GetCombination* has finished.
        private static bool bIsGetCombFinished;
        /// <summary>
        /// A run ended by a thread abort returns without touching its flag, so a caller that
        /// cleared it beforehand keeps seeing false.
        /// </summary>
        private static bool bIsGetPossFinished;
        #region Data for calculating all inverters possibilities (defines, which memory is used (onlywr10000
        /// <summary>
        /// Supplies the symmetric feed-in checkbox modCalc1.cbSymEinsp and the wrParam table used
        /// to look up inverter names and their 3-phase flag; it must be assigned before any
        /// calculation starts.
        /// </summary>
        public static AnlageDim myAnlageDim;
        #endregion
        #region GetIsCombFinished,  SetIsCombFinished
        /// <summary>
        /// Reports whether the last GetCombinationsOf1Inv, 2Inv or 3Inv run has stored its
        /// StatfinalEntry result.
        /// </summary>
        public static bool GetIsCombFinished()
        {
            return bIsGetCombFinished;
        }
        /// <summary>
        /// Clearing the flag before a new run keeps a true left from an earlier run from being
        /// taken as the new result.
        /// </summary>
        public static void SetIsCombFinished(bool bInFinished)
        {
            bIsGetCombFinished = bInFinished;
        }
        #endregion
        #region GetIsPossFinished,  SetIsPossFinished
        /// <summary>
        /// Reports whether GetPossibleConfigurations has stored StatbestCombi.
        /// </summary>
        public static bool GetIsPossFinished()
        {
            return bIsGetPossFinished;
        }
        /// <summary>
        /// Same role as SetIsCombFinished, for the GetPossibleConfigurations flag.
        /// </summary>
        public static void SetIsPossFinished(bool bInFinished)
        {
            bIsGetPossFinished = bInFinished;
        }
        #endregion
        #region + SetStaticGetPossibleConfData
        /// <summary>
        /// Stores the inputs GetPossibleConfigurations reads, so it must be called first;
        /// uiInNumInverter indexes caiAllInverter and must not exceed its length, and iInNumInv
        /// picks the stages 1, 1+2 or 1+2+3.
        /// </summary>
        public static void SetStaticGetPossibleConfData(uint uiInNumInverter, uint uiInNumModules, int iInNumInv)
        {
            uiStatNumInverter = uiInNumInverter;
            uiStatNumModules = uiInNumModules;
            iStatNumInv = iInNumInv;
        }
        #endregion
        #region + GetStaticGetPossibleConfData
        /// <summary>
        /// Returns StatbestCombi and the stage count as stored; the values are meaningful once
        /// GetIsPossFinished returns true.
        /// </summary>
        public static void GetStaticGetPossibleConfData( out MyTypes.BestCombinations bestCombi, out int iNumInv)
        {
            bestCombi = StatbestCombi;
            iNumInv = iStatNumInv;
        }
        #endregion

        #region * GetPossibleConfigurations
        /**************************************************************************************
             Calculates the best combinations of inverters for a certain number of modules
          input: number of inverters, number of modules, inverters to calculate (1 / 1+2 / 1+2+3),
             set by SetStaticGetPossibleConfData
          output: the best combinations, read by GetStaticGetPossibleConfData
        **************************************************************************************/
        public static void GetPossibleConfigurations()
        {

            // The whole run sits inside the try so that a thread abort ends it through the handler
            // below, without setting bIsGetPossFinished.
            try
            {
                MyTypes.ConfigsOfSingleInverterStructArray cosi1;
                MyTypes.ConfigsOfAllInverterStructArray aico1;
                MyTypes.ConfigsOfSingleInverterStructArray[] cosi;
                int i, j, k, index2, index3, inv3;
                ulong uiSize2, uiSize3;

                // bc2 and bc3 get one slot per unordered pair and triple with repetition; 0 and 1
                // inverters are sized directly, since CalcArraySize needs n − k of at least 1
                // inside nChoosek.
                if (uiStatNumInverter == 0)
                {
                    uiSize2 = 0;
                    uiSize3 = 0;
                }
                else if (uiStatNumInverter == 1)
                {
                    uiSize2 = 1;
                    uiSize3 = 1;
                }
                else
                {
                    // For N inverters these are C(N+1, 2) and C(N+2, 3); with N = 4 that gives 10
                    // pair slots and 20 triple slots.
                    uiSize2 = CalcArraySize(uiStatNumInverter, 2);
                    uiSize3 = CalcArraySize(uiStatNumInverter, 3);
                }

                StatbestCombi = new MyTypes.BestCombinations();

                // bc1 is indexed by inverter position, while bc2 and bc3 are filled in the loop
                // order below, which the later searches rely on when they write by index.
                StatbestCombi.bc1 = new MyTypes.CombinationsOf1Inverter[uiStatNumInverter];
                StatbestCombi.bc2 = new MyTypes.CombinationsOf2Inverter[uiSize2];
                StatbestCombi.bc3 = new MyTypes.CombinationsOf3Inverter[uiSize3];
                // CreateArray is called on every run, before caiAllInverter and InverterValues are
                // read.
                CreateArray();

                // Writes the ids of every pair i ≤ j and triple i ≤ j ≤ k in lexicographic order
                // and zeroes their values; with 2 inverters bc2 is (0,0), (0,1), (1,1) and bc3 is
                // (0,0,0), (0,0,1), (0,1,1), (1,1,1). A zero value means no split stored yet.
                index2 = index3 = 0;
                for (i = 0; i < uiStatNumInverter; i++)
                    for (j = i; j < uiStatNumInverter; j++)
                    {
                        StatbestCombi.bc2[index2].uiInverterId1 = caiAllInverter[i].uiInverterId;
                        StatbestCombi.bc2[index2].uiInverterId2 = caiAllInverter[j].uiInverterId;
                        StatbestCombi.bc2[index2].ulCombinationValue = 0;
                        index2++;
                        // k starts at j, so each triple of positions is listed once, with its
                        // positions non-decreasing.
                        for (k = j; k < uiStatNumInverter; k++)
                        {
                            StatbestCombi.bc3[index3].uiInverterId1 = caiAllInverter[i].uiInverterId;
                            StatbestCombi.bc3[index3].uiInverterId2 = caiAllInverter[j].uiInverterId;
                            StatbestCombi.bc3[index3].uiInverterId3 = caiAllInverter[k].uiInverterId;
                            StatbestCombi.bc3[index3].ulCombinationValue = 0;
                            index3++;
                        }
                    }

                cosi1 = new MyTypes.ConfigsOfSingleInverterStructArray();
                aico1 = new MyTypes.ConfigsOfAllInverterStructArray();

                // Each stage writes only its own array of StatbestCombi: stage 1 fills bc1, stage
                // 2 adds bc2, stage 3 adds bc3, and arrays of stages not run keep their zeroed
                // values.
                if (iStatNumInv > 0)
                    AddSingleInverterComb(uiStatNumModules, uiStatNumInverter, ref StatbestCombi);

                // calculation of 1+2 inverter combinations
                if (iStatNumInv > 1)
                {
                    // 100 is the upper limit on the total number of inverters in one split.
                    CalcCombisOf2Inv(uiStatNumModules, uiStatNumInverter, ref StatbestCombi, 100);
                }

                // calculation of 1+2+3 inverter combinations
                if (iStatNumInv == 3)
                {
                    // index is the first bc3 slot whose first position equals inv3; that block
                    // holds every pair (a, b) with inv3 ≤ a ≤ b, in the same order
                    // CalcCombisOf3Inv steps through them.
                    ulong index=0;

                    // Fixes each inverter in turn as the third member and tries every
                    // configuration it has, each CoSI entry and each InverterValues entry in its
                    // range, against all pairs at equal or later positions.
                    for (inv3 = 0; inv3 < uiStatNumInverter; inv3++)
                    {
                        aico1 = caiAllInverter[inv3];
                        ulInv3Pkt = aico1.ulInverterPkt;
                        cosi = aico1.CoSI;

                        for (i = 0; i < cosi.Length; i++)
                        {
                            cosi1 = cosi[i];
                            for (j = 0; j < cosi1.uiIvEndIndex - cosi1.uiIvStartIndex + 1; j++)
                            {
                                // The static third-inverter fields are refreshed before every
                                // call, since CalcCombisOf3Inv and AddTo3CombInv read them instead
                                // of parameters.
                                ivForAdd3 = InverterValues[j + cosi1.uiIvStartIndex];
                                uiNumModulesForAdd3 = cosi1.uiNumModules;

                                uiWr1IdForAdd3 = cosi1.uiInverterId;
                                uiWr1NumforAdd3 = ivForAdd3.uiNumInverter;

                                // Strings per inverter for this configuration by integer division;
                                // 60 modules, 2 inverters and 10 modules per string give 3.
                                uiStrings3 = uiNumModulesForAdd3 / ivForAdd3.uiNumInverter / ivForAdd3.uiNumModulesPerString;
                                ulConfVal3 = ivForAdd3.ulConfigurationValue * ivForAdd3.ulPower;

                                // The pair must take the modules and inverter budget left over;
                                // with 100 modules, an entry holding 40 and 2 third inverters, the
                                // pair search looks for 60 modules on at most 98 inverters. index
                                // is passed by value, so every configuration competes for the same
                                // slots and the highest value stays.
                                CalcCombisOf3Inv(uiStatNumModules - (uint)cosi1.uiNumModules, uiWr1IdForAdd3, uiWr1NumforAdd3, uiStatNumInverter, 
                                                     ref StatbestCombi, 100 - ivForAdd3.uiNumInverter, index, inv3);
                            }
                        }
                        // Skips past the inv3 block of C(N − inv3 + 1, 2) slots; with 3 inverters
                        // the blocks have 6, 3 and 1 slots, and the last block needs no skip. The
                        // guard also keeps the argument of CalcArraySize at 2 or more.
                        if (uiStatNumInverter - inv3 > 1)
                            index += CalcArraySize((uint)(uiStatNumInverter - inv3), 2);
                    }
                }
                // Reached only when every requested stage completed; the result is then ready for
                // GetStaticGetPossibleConfData.
                bIsGetPossFinished = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ResetAbort cancels the abort so the thread leaves the method normally;
                // StatbestCombi may then be partly filled while the finished flag stays as it was.
                System.Threading.Thread.ResetAbort();
            }
        }
        #endregion
        #region - AddSingleInverterComb
        /// <summary>
        /// For each inverter, records the best configuration that places all uiNumModules on that
        /// inverter type alone.
        /// </summary>
        private static void AddSingleInverterComb(uint uiNumModules, uint uiNumInverter, ref MyTypes.BestCombinations bestCombi)
        {
            MyTypes.ConfigsOfSingleInverterStructArray cosi;
            MyTypes.ConfigsOfAllInverterStructArray aico1;
            MyTypes.InverterValueStruct iv;

            for (int inv1 = 0; inv1 < uiNumInverter; inv1++)
            {
                aico1 = caiAllInverter[inv1];
                // Inverters without any CoSI entry get no bc1 value.
                if (aico1.CoSI.Length > 0)
                {
                    // Only the last CoSI entry is checked, and it counts only when its module
                    // count equals the whole module count.
                    cosi = aico1.CoSI[aico1.CoSI.Length - 1];
                    if (cosi.uiNumModules == uiNumModules)
                    {
                        int iMaxIndex, j;
                        ulong ulMaxValue = 0;

                        // -1 marks that no configuration qualified yet; ulMaxValue starts at 0, so
                        // a configuration with value 0 is never chosen.
                        iMaxIndex = -1;
                        for (j = 0; j <= (cosi.uiIvEndIndex - cosi.uiIvStartIndex); j++)
                        {
                            // A configuration wins when its ulConfigurationValue is strictly above
                            // the best so far, so ties keep the earlier one; with symmetric
                            // feed-in checked it must also be 3-phase or use a multiple of 3
                            // inverters, so 6 inverters without the 3-phase flag qualify and 4 do
                            // not.
                            if (ulMaxValue < InverterValues[cosi.uiIvStartIndex + j].ulConfigurationValue && 
                               (false == myAnlageDim.modCalc1.cbSymEinsp.Checked || 
                                true == (StaticMethods.GetInvb3Phase(StaticMethods.GetInvName((int)aico1.uiInverterId, myAnlageDim.wrParam), myAnlageDim.wrParam) || 
                                InverterValues[j + cosi.uiIvStartIndex].uiNumInverter % 3 == 0)))
                            {
                                iMaxIndex = j;
                                ulMaxValue = InverterValues[j + cosi.uiIvStartIndex].ulConfigurationValue;
                            }
                        }

                        // If nothing qualified, the bc1 slot keeps its zeroed values.
                        if (iMaxIndex > -1)
                        {
                            iv = InverterValues[iMaxIndex + cosi.uiIvStartIndex];
                            bestCombi.bc1[inv1].uiInverterId = aico1.uiInverterId;
                            bestCombi.bc1[inv1].uiNumInverter = iv.uiNumInverter;
                            bestCombi.bc1[inv1].uiNumModulesPerString = iv.uiNumModulesPerString;
                            // For example 90 modules over 3 inverters at 15 modules per string
                            // give 2 strings each.
                            bestCombi.bc1[inv1].uiNumStrings = uiNumModules / iv.uiNumInverter / iv.uiNumModulesPerString;
                            // The choice above used ulConfigurationValue alone, but the stored
                            // value is ulConfigurationValue times ulPower plus the inverter's Pkt
                            // value times its count; value 4, power 50, Pkt 10 and 2 inverters
                            // give 200 + 20 = 220.
                            bestCombi.bc1[inv1].ulConfigurationValue1 = iv.ulConfigurationValue * iv.ulPower + aico1.ulInverterPkt * iv.uiNumInverter;
                        }
                    }
                }
            }
        }
        #endregion
        #region + CalcCombisOf2Inv
        /// <summary>
        /// Fills bc2 with the best two-inverter split for every pair of positions i ≤ j, in the
        /// same order GetPossibleConfigurations listed the pairs.
        /// </summary>
        private static void CalcCombisOf2Inv(uint uiNumModules, uint uiNumInverter, ref MyTypes.BestCombinations bestCombi, uint uiMaxNumInverter)
        {
            MyTypes.ConfigsOfSingleInverterStructArray[] aico1, aico2;
            uint index;

            index = 0;
            for (uint i = 0; i < uiNumInverter; i++)
            {
                for (uint j = i; j < uiNumInverter; j++)
                {
                    aico1 = caiAllInverter[i].CoSI;
                    aico2 = caiAllInverter[j].CoSI;

                    // Pairs where one inverter has no CoSI entries are skipped and keep value 0;
                    // FastSearchLoop2 starts at the last element of each array, so both must be
                    // non-empty.
                    if ((aico1.Length > 0) && (aico2.Length > 0))
                    {
                        // AddTo2CombInv reads these statics while scoring, so they are set for
                        // this pair before the search.
                        ulInv1Pkt = caiAllInverter[i].ulInverterPkt;
                        ulInv2Pkt = caiAllInverter[j].ulInverterPkt;

                        // Calculation of the combinations for 2 inverters
                        FastSearchLoop2((int)i, (int)j, aico1, aico2, uiNumModules, uiMaxNumInverter, ref bestCombi.bc2[index]);
                    }
                    // Advanced for skipped pairs as well, keeping index aligned with the bc2
                    // layout.
                    index++;
                }
            }
        }
        #endregion
        #region + CalcCombisOf3Inv
        /// <summary>
        /// Searches every pair (inv3, inv2) with iStartInverter ≤ inv3 ≤ inv2 for the best split of
        /// uiNumModules, with the third inverter already fixed through the static fields, and
        /// writes each result into bc3 from uiStartIndex on.
        /// </summary>
        private static void CalcCombisOf3Inv(uint uiNumModules, uint uiWr1IdForAdd3, uint uiWr1NumforAdd3, uint uiNumInverter, 
                                             ref MyTypes.BestCombinations bestCombi, uint uiMaxNumInverter, ulong uiStartIndex, int iStartInverter)
        {
            MyTypes.ConfigsOfSingleInverterStructArray[] cosi1, cosi2;
            // iEndIndex[p] is the last CoSI index of inverter p whose module count fits into
            // uiNumModules, or -1 when none does; it shortens the arrays the pair search walks.
            int[] iEndIndex = new int[uiNumInverter];
            int inv3inv2, iIndex;
            
            for (inv3inv2 = iStartInverter; inv3inv2 < uiNumInverter; inv3inv2++)
            {
                if (caiAllInverter[inv3inv2].CoSI.Length > 0)
                {
                    iIndex = caiAllInverter[inv3inv2].CoSI.Length - 1;

                    // Walks down from the end; with entry module counts 10, 20, 30, 40 and 25
                    // modules left, it stops at index 1.
                    while (iIndex >= 0 && caiAllInverter[inv3inv2].CoSI[iIndex].uiNumModules > uiNumModules)
                        iIndex--;
                    iEndIndex[inv3inv2] = iIndex;
                }
                else
                {
                    iEndIndex[inv3inv2] = -1;
                }
            }

            // Pair members sit at or after iStartInverter, matching the block of bc3 slots that
            // begins at uiStartIndex.
            for (uint inv3 = (uint)iStartInverter; inv3 < uiNumInverter; inv3++)
            {
                for (uint inv2 = inv3; inv2 < uiNumInverter; inv2++)
                {
                    // Pair Pkt values are set per pair; ulInv3Pkt for the third inverter was set
                    // by the caller.
                    ulInv1Pkt = caiAllInverter[inv3].ulInverterPkt;
                    ulInv2Pkt = caiAllInverter[inv2].ulInverterPkt;
                    cosi1 = caiAllInverter[inv3].CoSI;
                    cosi2 = caiAllInverter[inv2].CoSI;

                    // A pair is skipped if either member has no entry small enough.
                    if ((iEndIndex[inv3] > -1) && (iEndIndex[inv2] > -1))
                    {
                        FastSearchLoop3(uiWr1IdForAdd3, uiWr1NumforAdd3, (int)inv3, (int)inv2, cosi1, cosi2, uiNumModules, uiMaxNumInverter, ref bestCombi.bc3[uiStartIndex], iEndIndex);
                    }
                    // uiStartIndex advances for every pair, searched or not, and is local to this
                    // call.
                    uiStartIndex++;
                }
            }
        }
        #endregion

        #region - FastSearchLoop2
        /// <summary>
        /// Two-pointer search over two CoSI arrays for entries whose module counts add up to
        /// uiNumModules, keeping the best-valued pair of configurations in bc2 through
        /// AddTo2CombInv. It relies on each array being ordered by rising uiNumModules and on both
        /// being non-empty.
        /// </summary>
        unsafe private static void FastSearchLoop2(int i, int j, MyTypes.ConfigsOfSingleInverterStructArray[] alcosi1, 
                                                   MyTypes.ConfigsOfSingleInverterStructArray[] alcosi2,
                                                   uint uiNumModules, uint uiMaxNumInverter, ref MyTypes.CombinationsOf2Inverter bc2)
        {
            // fixed pins the arrays so the raw pointers below stay valid for the whole walk.
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi1Start = alcosi1)
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi2Start = alcosi2)
                fixed (MyTypes.InverterValueStruct* ivStart = InverterValues)
                {
                    MyTypes.ConfigsOfSingleInverterStructArray* cosi1, cosi2, cosi1End;
                    MyTypes.InverterValueStruct* iv1, iv2;
                    uint ui1;
                    bool bToBeAddedInCase1;

                    bToBeAddedInCase1 = false;
                    // cosi1 starts at the smallest entry of the first array and cosi2 at the
                    // largest of the second, so the pointers move toward each other.
                    cosi1 = alcosi1Start;
                    cosi2 = alcosi2Start + alcosi2.Length - 1;
                    cosi1End = cosi1 + alcosi1.Length - 1;

                    do
                    {
                        // With module counts 10, 20, 30 in one array used on both sides and 40
                        // wanted: 10+30 matches and both move; 20+20 matches and both move; then
                        // 30 and 10 have crossed and the same-array check ends the walk.
                        ui1 = cosi1->uiNumModules + cosi2->uiNumModules;

                        if (ui1 == uiNumModules)
                        {
                            // Splits whose least possible inverter counts already exceed the limit
                            // are skipped.
                            if (cosi1->uiMinNumInverter + cosi2->uiMinNumInverter <= uiMaxNumInverter)
                            {
                                // Names and 3-phase flags are looked up for every matching split,
                                // before either branch uses them.
                                iv1 = ivStart + cosi1->uiIvStartIndex;
                                uint num1 = iv1->uiNumInverter;
                                string name1 = StaticMethods.GetInvName((int)cosi1->uiInverterId, myAnlageDim.wrParam);
                                bool b3p1 = StaticMethods.GetInvb3Phase(name1, myAnlageDim.wrParam);
                                iv2 = ivStart + cosi2->uiIvStartIndex;
                                uint num2 = iv2->uiNumInverter;
                                string name2 = StaticMethods.GetInvName((int)cosi2->uiInverterId, myAnlageDim.wrParam);
                                bool b3p2 = StaticMethods.GetInvb3Phase(name2, myAnlageDim.wrParam);

                                // When each entry has exactly one configuration, that single pair
                                // goes straight to AddTo2CombInv, skipping the ulMaxValue bound.
                                if (cosi1->uiIvStartIndex == cosi1->uiIvEndIndex && 
                                    cosi2->uiIvStartIndex == cosi2->uiIvEndIndex)
                                {
                                    // With symmetric feed-in checked, each side needs a count
                                    // divisible by 3 or a 3-phase inverter; unchecked, the pair is
                                    // always offered.
                                    if (false == myAnlageDim.modCalc1.cbSymEinsp.Checked ||
                                        ((num1 % 3 == 0 || b3p1) && (num2 % 3 == 0 || b3p2)))
                                    {
                                        AddTo2CombInv(ref bc2, *(ivStart + cosi1->uiIvStartIndex), *(ivStart + cosi2->uiIvStartIndex), *cosi1, *cosi2);
                                    }
                                }
                                else if (cosi1->ulMaxValue + cosi2->ulMaxValue > bc2.ulCombinationValue)
                                {
                                    // Dreifach-Schleife
                                    for (iv1 = ivStart + cosi1->uiIvStartIndex; iv1 <= (ivStart + cosi1->uiIvEndIndex); iv1++)
                                        {
                                        // Runs only when a side has several configurations and the
                                        // two ulMaxValue fields together exceed the stored
                                        // bc2.ulCombinationValue; every configuration pair is then
                                        // tried.
                                        for (iv2 = ivStart + cosi2->uiIvStartIndex; iv2 <= (ivStart + cosi2->uiIvEndIndex); iv2++)
                                        {
                                            // The combined inverter count must stay within
                                            // uiMaxNumInverter.
                                            if (iv1->uiNumInverter + iv2->uiNumInverter <= uiMaxNumInverter)
                                            {
                                                if (false == myAnlageDim.modCalc1.cbSymEinsp.Checked ||
                                                    ((iv1->uiNumInverter % 3 == 0 || b3p1) && (iv2->uiNumInverter % 3 == 0 || b3p2)))
                                                {
                                                    AddTo2CombInv(ref bc2, *iv1, *iv2, *cosi1, *cosi2);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                            // After a match both pointers move inward; the walk ends instead if
                            // either pointer is already at its end.
                            if (cosi1 == cosi1End || cosi2 == alcosi2Start)
                                break;
                            cosi1++;
                            cosi2--;
                        }
                        else if (ui1 > uiNumModules)
                        {
                            // Sum too large: the second pointer moves to a smaller entry, or the
                            // walk ends at its start.
                            if (cosi2 == alcosi2Start)
                                break;
                            cosi2--;
                        }
                        else
                        {
                            // Sum too small: the first pointer moves to a larger entry, or the
                            // walk ends at its last entry.
                            if (cosi1 == cosi1End)
                                break;
                            cosi1++;
                        }

                        // When both arrays belong to the same inverter, split (a, b) equals (b,
                        // a), so the walk stops once the pointers cross.
                        if (i == j && cosi1 > cosi2)
                            break;

                        // The loop continues while both pointers lie inside their arrays; the
                        // breaks above already end it at the edges.
                        bToBeAddedInCase1 = (cosi1 <= cosi1End) && (cosi2 >= alcosi2Start);
                    }
                    while (bToBeAddedInCase1);
                }
        }
        #endregion
        #region - FastSearchLoop3
        /// <summary>
        /// Works like FastSearchLoop2 for the pair of a three-inverter split, walking each array
        /// only up to its iEndIndex, and hands matches to AddTo3CombInv, which adds the fixed third
        /// inverter from the static fields.
        /// </summary>
        unsafe private static void FastSearchLoop3(uint uiWr1IdForAdd3, uint uiWr1NumforAdd3, int i, int j, MyTypes.ConfigsOfSingleInverterStructArray[] alcosi1,
                                                   MyTypes.ConfigsOfSingleInverterStructArray[] alcosi2, uint uiNumModules, uint uiMaxNumInverter,
                                                   ref MyTypes.CombinationsOf3Inverter bc3, int[] iEndIndex)
        {
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi1Start = alcosi1)
                fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi2Start = alcosi2)
                    fixed (MyTypes.InverterValueStruct* ivStart = InverterValues)
                    {
                        MyTypes.ConfigsOfSingleInverterStructArray* cosi1, cosi2, cosi1End;
                        MyTypes.InverterValueStruct* iv1, iv2, ivadd3;
                        uint ui1;
                        bool bToBeAddedInCase1;

                        bToBeAddedInCase1 = false;
                        cosi1 = alcosi1Start;
                        // The upper ends come from iEndIndex, so entries holding more modules than
                        // are left are never visited; CalcCombisOf3Inv calls this only when both
                        // indices are at least 0.
                        cosi2 = alcosi2Start + iEndIndex[j];
                        cosi1End = cosi1 + iEndIndex[i];

                        do
                        {
                            ui1 = cosi1->uiNumModules + cosi2->uiNumModules;

                            if (ui1 == uiNumModules)
                            {
                                if (cosi1->uiMinNumInverter + cosi2->uiMinNumInverter <= uiMaxNumInverter)
                                {
                                    // The third inverter's id and count come from the parameters
                                    // filled from the static fields, not from the arrays.
                                    uint num1 = uiWr1NumforAdd3;
                                    string name1 = StaticMethods.GetInvName((int)uiWr1IdForAdd3, myAnlageDim.wrParam);
                                    bool b3p1 = StaticMethods.GetInvb3Phase(name1, myAnlageDim.wrParam);
                                    ivadd3 = ivStart + cosi1->uiIvStartIndex;
                                    uint numadd3 = ivadd3->uiNumInverter;
                                    // The 3-phase flag paired with the first pair member's count
                                    // is looked up from cosi1End's inverter id.
                                    string nameadd3 = StaticMethods.GetInvName((int)cosi1End->uiInverterId, myAnlageDim.wrParam);
                                    bool b3padd3 = StaticMethods.GetInvb3Phase(nameadd3, myAnlageDim.wrParam);
                                    iv2 = ivStart + cosi2->uiIvStartIndex;
                                    uint num2 = iv2->uiNumInverter;
                                    string name2 = StaticMethods.GetInvName((int)cosi2->uiInverterId, myAnlageDim.wrParam);
                                    bool b3p2 = StaticMethods.GetInvb3Phase(name2, myAnlageDim.wrParam);

                                    if (cosi1->uiIvStartIndex == cosi1->uiIvEndIndex &&
                                        cosi2->uiIvStartIndex == cosi2->uiIvEndIndex)
                                    {
                                        // With symmetric feed-in checked, the split is dropped
                                        // unless the third inverter and the first pair member each
                                        // have a count divisible by 3 or a 3-phase flag, and the
                                        // second pair member does too.
                                        if (true == myAnlageDim.modCalc1.cbSymEinsp.Checked &&
                                            (!((num1 % 3 == 0 || b3p1) && (numadd3 % 3 == 0 || b3padd3)) || (num2 % 3 != 0 && !b3p2)))
                                        {
                                            /* do not insert - wrong configuration for symmetric checking */
                                        }
                                        else
                                        {
                                            AddTo3CombInv(ref bc3, *(ivStart + cosi1->uiIvStartIndex), *(ivStart + cosi2->uiIvStartIndex), *cosi1, *cosi2);
                                        }
                                    }
                                    else if (cosi1->ulMaxValue + cosi2->ulMaxValue + ulConfVal3 > bc3.ulCombinationValue)
                                    {
                                        // Dreifach-Schleife
                                        for (iv1 = ivStart + cosi1->uiIvStartIndex; iv1 <= (ivStart + cosi1->uiIvEndIndex); iv1++)
                                        {
                                            // Runs only when a side has several configurations and
                                            // both ulMaxValue fields plus ulConfVal3 exceed the
                                            // stored bc3.ulCombinationValue.
                                            for (iv2 = ivStart + cosi2->uiIvStartIndex; iv2 <= (ivStart + cosi2->uiIvEndIndex); iv2++)
                                            {
                                                if (iv1->uiNumInverter + iv2->uiNumInverter <= uiMaxNumInverter)
                                                {
                                                    // Same symmetric rule as above, now using each
                                                    // configuration's own inverter count for the first
                                                    // pair member.
                                                    if (true == myAnlageDim.modCalc1.cbSymEinsp.Checked &&
                                                        (!((num1 % 3 == 0 || b3p1) && (iv1->uiNumInverter % 3 == 0 || b3padd3)) || (iv2->uiNumInverter % 3 != 0 && !b3p2)))
                                                    {
                                                        /* do not insert - wrong configuration for symmetric checking */
                                                    }
                                                    else
                                                    {
                                                        AddTo3CombInv(ref bc3, *iv1, *iv2,*cosi1, *cosi2);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Pointer moves and exits follow the same rules as in
                                // FastSearchLoop2.
                                if (cosi1 == cosi1End || cosi2 == alcosi2Start)
                                    break;
                                cosi1++;
                                cosi2--;
                            }
                            else if (ui1 > uiNumModules)
                            {
                                if (cosi2 == alcosi2Start)
                                    break;
                                cosi2--;
                            }
                            else
                            {
                                if (cosi1 == cosi1End)
                                    break;
                                cosi1++;
                            }

                            if (i == j && cosi1 > cosi2)
                                break;

                            bToBeAddedInCase1 = (cosi1 <= cosi1End) && (cosi2 >= alcosi2Start);
                        }
                        while (bToBeAddedInCase1);
                    }
        }
        #endregion
        #region - AddTo2CombInv
        /// <summary>
        /// Scores a pair of configurations and stores it in bc2 when it beats the current best.
        /// </summary>
        private static void AddTo2CombInv(ref MyTypes.CombinationsOf2Inverter bc2, MyTypes.InverterValueStruct iv1, MyTypes.InverterValueStruct iv2,
                                          MyTypes.ConfigsOfSingleInverterStructArray cosi1, MyTypes.ConfigsOfSingleInverterStructArray cosi2)
        {
            // Configuration value times power for each side plus each side's Pkt value times its
            // inverter count; for example 3·100 + 2·50 + 10·2 + 5·1 = 425.
            ulong combiValue = iv1.ulConfigurationValue * iv1.ulPower + iv2.ulConfigurationValue * iv2.ulPower + 
                               ulInv1Pkt * iv1.uiNumInverter + ulInv2Pkt * iv2.uiNumInverter;

            // Strictly greater, so on equal values the first pair found stays.
            if (bc2.ulCombinationValue < combiValue)
            {
                // Strings per inverter on each side, by integer division of the entry's modules.
                uint uiNumString1 = (uint)cosi1.uiNumModules / iv1.uiNumInverter / iv1.uiNumModulesPerString;
                uint uiNumString2 = (uint)cosi2.uiNumModules / iv2.uiNumInverter / iv2.uiNumModulesPerString;
                // A pair is stored only when its two string layouts differ in modules per string
                // or in strings per inverter; two identical layouts are dropped even with a higher
                // value.
                if ((iv1.uiNumModulesPerString != iv2.uiNumModulesPerString) ||
                    (uiNumString1 != uiNumString2))
                {
                    bc2.uiNumInverter1 = iv1.uiNumInverter;
                    bc2.uiNumInverter2 = iv2.uiNumInverter;
                    bc2.uiNumModulesPerString1 = iv1.uiNumModulesPerString;
                    bc2.uiNumModulesPerString2 = iv2.uiNumModulesPerString;
                    bc2.uiNumStrings1 = uiNumString1;
                    bc2.uiNumStrings2 = uiNumString2;
                    bc2.ulCombinationValue = combiValue;
                }
            }
        }
        #endregion
        #region - AddTo3CombInv
        /// <summary>
        /// Scores the pair plus the fixed third inverter from the static fields and stores the
        /// split in bc3 when it beats the current best.
        /// </summary>
        private static void AddTo3CombInv(ref MyTypes.CombinationsOf3Inverter bc3, MyTypes.InverterValueStruct iv1, MyTypes.InverterValueStruct iv2,
                                          MyTypes.ConfigsOfSingleInverterStructArray cosi1, MyTypes.ConfigsOfSingleInverterStructArray cosi2)
        {
            // Adds ulConfVal3 and the third inverter's Pkt term to the two-inverter formula of
            // AddTo2CombInv.
            ulong combiValue = iv1.ulConfigurationValue * iv1.ulPower + iv2.ulConfigurationValue * iv2.ulPower + ulConfVal3 +
                               ulInv1Pkt * iv1.uiNumInverter + ulInv2Pkt * iv2.uiNumInverter + ulInv3Pkt * ivForAdd3.uiNumInverter;
            
            if (bc3.ulCombinationValue < combiValue)
            {
                uint uiNumString1 = (uint)cosi1.uiNumModules / iv1.uiNumInverter / iv1.uiNumModulesPerString;
                uint uiNumString2 = (uint)cosi2.uiNumModules / iv2.uiNumInverter / iv2.uiNumModulesPerString;
                // Each of the three layouts, modules per string and strings per inverter, must
                // differ from the other two; 10×3, 10×4 and 12×3 pass, while 10×3 twice fails.
                if ((iv1.uiNumModulesPerString != ivForAdd3.uiNumModulesPerString || uiNumString1 != uiStrings3) &&
                    (iv2.uiNumModulesPerString != ivForAdd3.uiNumModulesPerString || uiNumString2 != uiStrings3) &&
                    (iv1.uiNumModulesPerString != iv2.uiNumModulesPerString || uiNumString1 != uiNumString2))
                {
                    // Slots are written crosswise: the first pair member goes to slot 3, the
                    // second to slot 1 and the third inverter to slot 2.
                    bc3.uiNumInverter3 = iv1.uiNumInverter;
                    bc3.uiNumInverter1 = iv2.uiNumInverter;
                    bc3.uiNumInverter2 = ivForAdd3.uiNumInverter;
                    bc3.uiNumModulesPerString3 = iv1.uiNumModulesPerString;
                    bc3.uiNumModulesPerString1 = iv2.uiNumModulesPerString;
                    bc3.uiNumModulesPerString2 = ivForAdd3.uiNumModulesPerString;
                    bc3.uiNumStrings3 = uiNumString1;
                    bc3.uiNumStrings1 = uiNumString2;
                    bc3.uiNumStrings2 = uiStrings3;
                    bc3.ulCombinationValue = combiValue;
                }
            }
        }
        #endregion

        #region CalcArraySize
        /// <summary>
        /// Counts the ways to pick uiNumPerConfiguration inverters out of uiNumInv when one may
        /// repeat, C(n + k − 1, k); 3 inverters give 6 pairs and 10 triples.
        /// </summary>
        private static ulong CalcArraySize(uint uiNumInv, uint uiNumPerConfiguration)
        {
            return nChoosek(uiNumInv + uiNumPerConfiguration - 1, uiNumPerConfiguration);
        }
        #endregion
        #region CalcnChoosek
        /// <summary>
        /// Binomial coefficient as the falling product n·(n−1)·…·(n−k+1) divided by k!; nChoosek(4,
        /// 2) = 12 / 2 = 6.
        /// </summary>
        private static ulong nChoosek(uint n, uint k)
        {
            ulong UpperPart, LowerPart;
            ulong uiNumerator = 0;
            ulong uiResult = 0;

            // Fakt stops only at 1, so these calls need n − k and k to be at least 1.
            UpperPart = Fakt(n);
            LowerPart = Fakt(n - k) * Fakt(k);

            // calculation of the numenator
            uiNumerator = n;
            // Multiplies n by each value down to n − k + 1; for k = 1 the loop does not run and
            // the numerator is n.
            for (uint i = (n-1); i >= (n - k + 1); i--)
            {
                uiNumerator *= i;
            }

            // calculation of the denominator
            uiResult = 1;
            // k! built up from 1, so k of 0 or 1 gives 1.
            for (uint i = 2; i <= k; i++)
            {
                uiResult *= i;
            }

            // A product of k consecutive integers is always divisible by k!, so the division is
            // exact.
            ulong res = uiNumerator / uiResult;
            return res;
        }
        #endregion
        #region CalcFakt
        /// <summary>
        /// Recursive factorial ending at 1, so n must be at least 1; Fakt(4) = 4·3·2·1 = 24.
        /// </summary>
        private static ulong Fakt(uint n)
        {
            if (n == (uint)1)
                return n;
            else
                return n * Fakt(n - (uint)1);
        }
        #endregion
        #region GetCombinations(Arrays)
        #region - FastSearchLoop2All
        /// <summary>
        /// Same two-pointer walk as FastSearchLoop2, but it keeps every configuration pair within
        /// the inverter limit whose two string layouts differ, appending each to bc2 and returning
        /// the count in uiCombIndex. There is no value bound and no symmetric filter; the caller
        /// filters afterwards.
        /// </summary>
        unsafe private static void FastSearchLoop2All(int i, int j, MyTypes.ConfigsOfSingleInverterStructArray[] alcosi1,
                                                   MyTypes.ConfigsOfSingleInverterStructArray[] alcosi2, 
                                                   uint uiNumModules, uint uiMaxNumInverter, ref MyTypes.CombinationsOf2InverterWithoutNames[] bc2,
                                                   out uint uiCombIndex)
        {
            // Counting starts at 0 on each call, so writing begins at the first slot of bc2.
            uiCombIndex = 0;
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi1Start = alcosi1)
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi2Start = alcosi2)
            fixed (MyTypes.InverterValueStruct* ivStart = InverterValues)
            {
                MyTypes.ConfigsOfSingleInverterStructArray* cosi1, cosi2, cosi1End;
                MyTypes.InverterValueStruct* iv1, iv2;
                uint ui1;
                bool bToBeAddedInCase1;

                bToBeAddedInCase1 = false;
                // Both arrays need at least one entry, since the pointers start at their first and
                // last elements.
                cosi1 = alcosi1Start;
                cosi2 = alcosi2Start + alcosi2.Length - 1;
                cosi1End = cosi1 + alcosi1.Length - 1;

                do
                {
                    ui1 = cosi1->uiNumModules + cosi2->uiNumModules;

                    if (ui1 == uiNumModules)
                    {
                        // Triple loop loop
                        for (iv1 = ivStart + cosi1->uiIvStartIndex; iv1 <= (ivStart + cosi1->uiIvEndIndex); iv1++)
                            for (iv2 = ivStart + cosi2->uiIvStartIndex; iv2 <= (ivStart + cosi2->uiIvEndIndex); iv2++)
                            {
                                if (iv1->uiNumInverter + iv2->uiNumInverter <= uiMaxNumInverter)
                                {
                                    // Strings per inverter on each side; 40 modules, 2 inverters
                                    // and 10 per string give 2 strings each.
                                    uint iStrings1 = (uint)cosi1->uiNumModules / iv1->uiNumInverter / iv1->uiNumModulesPerString;
                                    uint iStrings2 = (uint)cosi2->uiNumModules / iv2->uiNumInverter / iv2->uiNumModulesPerString;
                                    // Pairs with identical layouts on both sides are left out, as
                                    // in AddTo2CombInv.
                                    if ((iv1->uiNumModulesPerString != iv2->uiNumModulesPerString) ||
                                        (iStrings1 != iStrings2))
                                    {
                                        bc2[uiCombIndex].uiNumInverter1 = iv1->uiNumInverter;
                                        bc2[uiCombIndex].uiNumInverter2 = iv2->uiNumInverter;
                                        bc2[uiCombIndex].uiNumModulesPerString1 = iv1->uiNumModulesPerString;
                                        bc2[uiCombIndex].uiNumModulesPerString2 = iv2->uiNumModulesPerString;
                                        bc2[uiCombIndex].uiNumStrings1 = (uint)cosi1->uiNumModules / iv1->uiNumInverter / iv1->uiNumModulesPerString;
                                        bc2[uiCombIndex].uiNumStrings2 = (uint)cosi2->uiNumModules / iv2->uiNumInverter / iv2->uiNumModulesPerString;
                                        // Scored with the same formula as AddTo2CombInv, using the
                                        // Pkt statics set by the caller.
                                        bc2[uiCombIndex].ulCombinationValue = iv1->ulConfigurationValue * iv1->ulPower + iv2->ulConfigurationValue * iv2->ulPower +
                                                                              ulInv1Pkt * iv1->uiNumInverter + ulInv2Pkt * iv2->uiNumInverter;

                                        uiCombIndex++;
                                    }
                                    // Grows when only two free slots remain: the array is replaced
                                    // by one with 1000 more entries and the stored entries are
                                    // copied. Since uiCombIndex rises by at most 1 between checks,
                                    // the array never fills, provided it starts with a length of
                                    // at least 2.
                                    if (bc2.Length == uiCombIndex + 2)
                                    {
                                        // increase memory for combinations
                                        MyTypes.CombinationsOf2InverterWithoutNames[] tempregs =
                                            new MyTypes.CombinationsOf2InverterWithoutNames[bc2.Length + 1000];
                                        for (int k = 0; k < uiCombIndex; k++)
                                        {
                                            (tempregs[k]) = bc2[k];
                                        }
                                        // bc2 is a ref parameter, so the caller receives the
                                        // enlarged array.
                                        bc2 = tempregs;
                                    }
                                }
                            }

                        if (cosi1 == cosi1End || cosi2 == alcosi2Start)
                            break;
                        cosi1++;
                        cosi2--;
                    }
                    else if (ui1 > uiNumModules)
                    {
                        if (cosi2 == alcosi2Start)
                            break;
                        cosi2--;
                    }
                    else
                    {
                        if (cosi1 == cosi1End)
                            break;
                        cosi1++;
                    }

                    if (i == j && cosi1 > cosi2)
                        break;

                    bToBeAddedInCase1 = (cosi1 <= cosi1End) && (cosi2 >= alcosi2Start);
                }
                while (bToBeAddedInCase1);
            }
        }
        #endregion
        #region - FastSearchLoop3All
        /// <summary>
        /// Collects every allowed pair split for a fixed third inverter, appending entries to bc3
        /// at uiCombIndex; both are passed by reference, so repeated calls for different
        /// third-inverter configurations add to one growing list.
        /// </summary>
        unsafe private static void FastSearchLoop3All(int i, int j,
                                                      MyTypes.ConfigsOfSingleInverterStructArray[] alcosi1, MyTypes.ConfigsOfSingleInverterStructArray[] alcosi2, 
                                                      uint uiNumModules, uint uiMaxNumInverter, ref MyTypes.CombinationsOf3InverterWithoutNames[] bc3,
                                                      int iEndIndex1, int iEndIndex2, ref uint uiCombIndex)
        {
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi1Start = alcosi1)
            fixed (MyTypes.ConfigsOfSingleInverterStructArray* alcosi2Start = alcosi2)
            fixed (MyTypes.InverterValueStruct* ivStart = InverterValues)
            {
                MyTypes.ConfigsOfSingleInverterStructArray* cosi1, cosi2, cosi1End;
                MyTypes.InverterValueStruct* iv1, iv2;
                uint ui1;
                bool bToBeAddedInCase1;

                bToBeAddedInCase1 = false;
                cosi1 = alcosi1Start;
                // iEndIndex1 and iEndIndex2 cap each array at the last entry that fits into
                // uiNumModules; callers pass them only when both are at least 0.
                cosi2 = alcosi2Start + iEndIndex2;
                cosi1End = cosi1 + iEndIndex1;

                do
                {
                    ui1 = cosi1->uiNumModules + cosi2->uiNumModules;

                    if (ui1 == uiNumModules)
                    {
                        // Triple loop loop
                        for (iv1 = ivStart + cosi1->uiIvStartIndex; iv1 <= (ivStart + cosi1->uiIvEndIndex); iv1++)
                            for (iv2 = ivStart + cosi2->uiIvStartIndex; iv2 <= (ivStart + cosi2->uiIvEndIndex); iv2++)
                            {
                                // The pair's combined count is checked against uiMaxNumInverter,
                                // which the caller has already reduced by the third inverter's
                                // count.
                                if (iv1->uiNumInverter + iv2->uiNumInverter <= uiMaxNumInverter)
                                {
                                    uint iStrings1 = (uint)cosi1->uiNumModules / iv1->uiNumInverter / iv1->uiNumModulesPerString;
                                    uint iStrings2 = (uint)cosi2->uiNumModules / iv2->uiNumInverter / iv2->uiNumModulesPerString;
                                    if ((iv1->uiNumModulesPerString != iv2->uiNumModulesPerString || iStrings1 != iStrings2) &&
                                        (iv1->uiNumModulesPerString != ivForAdd3.uiNumModulesPerString || iStrings1 != uiStrings3) &&
                                        (iv2->uiNumModulesPerString != ivForAdd3.uiNumModulesPerString || iStrings2 != uiStrings3) &&
                                        (iv1->uiNumModulesPerString != iv2->uiNumModulesPerString || iStrings1 != iStrings2))
                                    {
                                        // all three string configurations differ from each other

                                        ulong combiValue = iv1->ulConfigurationValue * iv1->ulPower + iv2->ulConfigurationValue * iv2->ulPower + ulConfVal3 +
                                                               ulInv1Pkt * iv1->uiNumInverter + ulInv2Pkt * iv2->uiNumInverter + ulInv3Pkt * ivForAdd3.uiNumInverter;

                                        // Slots follow the caller's selection: first pair member
                                        // in slot 1, second in slot 2, third inverter in slot 3.
                                        bc3[uiCombIndex].uiNumInverter1 = iv1->uiNumInverter;
                                        bc3[uiCombIndex].uiNumInverter2 = iv2->uiNumInverter;
                                        bc3[uiCombIndex].uiNumInverter3 = ivForAdd3.uiNumInverter;
                                        bc3[uiCombIndex].uiNumModulesPerString1 = iv1->uiNumModulesPerString;
                                        bc3[uiCombIndex].uiNumModulesPerString2 = iv2->uiNumModulesPerString;
                                        bc3[uiCombIndex].uiNumModulesPerString3 = ivForAdd3.uiNumModulesPerString;
                                        bc3[uiCombIndex].uiNumStrings1 = iStrings1;
                                        bc3[uiCombIndex].uiNumStrings2 = iStrings2;
                                        bc3[uiCombIndex].uiNumStrings3 = uiStrings3;
                                        bc3[uiCombIndex].ulCombinationValue = combiValue;

                                        uiCombIndex++;
                                    }
                                    // Same growth rule as FastSearchLoop2All, built through the
                                    // static temp array.
                                    if (bc3.Length == uiCombIndex + 2)
                                    {
                                        // increase memory for combinations
                                        temp = new MyTypes.CombinationsOf3InverterWithoutNames[bc3.Length + 1000];
                                        for (int k = 0; k < uiCombIndex; k++)
                                        {
                                            (temp[k]) = bc3[k];
                                        }
                                        // bc3 is passed by reference, so the caller and later
                                        // calls continue with the enlarged array.
                                        bc3 = temp;
                                    }
                                }
                            }
                        if (cosi1 == cosi1End || cosi2 == alcosi2Start)
                            break;
                        cosi1++;
                        cosi2--;
                    }
                    else if (ui1 > uiNumModules)
                    {
                        if (cosi2 == alcosi2Start)
                            break;
                        cosi2--;
                    }
                    else
                    {
                        if (cosi1 == cosi1End)
                            break;
                        cosi1++;
                    }
                    if (i == j && cosi1 > cosi2)
                        break;

                    bToBeAddedInCase1 = (cosi1 <= cosi1End) && (cosi2 >= alcosi2Start);
                }
                while (bToBeAddedInCase1);
            }
        }
        #endregion
        #region Set-/GetStaticDataForGetCombnInv
        /// <summary>
        /// Stores the module count and the selected SortEntry whose uiInv1, uiInv2 and uiInv3 ids
        /// the GetCombinationsOf*Inv methods search for; call it before starting one of them.
        /// </summary>
        public static void SetStaticDataForGetCombnInv(uint uiInStatNumModules, MyTypes.SortEntry InStatsortentry, 
                                                        int iInStatIndex, int iInStatSubIndex)
        {
            uiStatNumModules = uiInStatNumModules;
            Statsortentry = InStatsortentry;
            iStatIndex = iInStatIndex;
            iStatSubIndex = iInStatSubIndex;
        }
        /// <summary>
        /// Returns StatfinalEntry together with the inputs stored above; StatfinalEntry is current
        /// once GetIsCombFinished returns true.
        /// </summary>
        public static void GetStaticDataForGetCombnInv(out MyTypes.SortFinalEntry[] finalEntry, out MyTypes.SortEntry sortentry, 
                                                        out int  iIndex, out int iSubIndex)
        {
            finalEntry = StatfinalEntry;
            sortentry = Statsortentry;
            iIndex = iStatIndex;
            iSubIndex = iStatSubIndex;
        }
        #endregion
        #region - GetCombinationsOf1Inv
        /// <summary>
        /// Lists every configuration that places all modules on the inverter with id
        /// Statsortentry.uiInv1, filters the list for symmetric feed-in, and stores it sorted in
        /// StatfinalEntry.
        /// </summary>
        public static void GetCombinationsOf1Inv()
        {
            try
            {
                MyTypes.CombinationsOf1InverterWithoutNames[] ResultCombi;
                MyTypes.CombinationsOf1InverterWithoutNames[] combinations;
                MyTypes.ConfigsOfSingleInverterStructArray aInvIndex1;
                MyTypes.ConfigsOfAllInverterStructArray aInvIndex;
                MyTypes.SortFinalEntries sortFinalEntries;
                MyTypes.InverterValueStruct iv;
                int iIndex;
                bool bStringNumApproved;
                uint ui;

                bStringNumApproved = false;
                sortFinalEntries = new MyTypes.SortFinalEntries();
                // Empty arrays, so a missing inverter or a non-matching module count yields an
                // empty result rather than null.
                ResultCombi = new MyTypes.CombinationsOf1InverterWithoutNames[0];
                combinations = new MyTypes.CombinationsOf1InverterWithoutNames[0];

                // all inverters
                for (int i = 0; i < caiAllInverter.Length && !bStringNumApproved; i++)
                {
                    // The loop stops after the first inverter whose id matches, since
                    // bStringNumApproved is then set.
                    aInvIndex = caiAllInverter[i];

                    // see if the inverter index is the same as the selected one
                    if (aInvIndex.uiInverterId == Statsortentry.uiInv1)
                    {
                        // all Powerconditioner
                        if (aInvIndex.CoSI.Length > 0)
                        {
                            // As in AddSingleInverterComb, only the last CoSI entry is used, and
                            // its module count must equal the total.
                            aInvIndex1 = aInvIndex.CoSI[aInvIndex.CoSI.Length - 1];
                            // see if the num modules of the string are the same as the selected one
                            if (aInvIndex1.uiNumModules == uiStatNumModules)
                            {
                                iIndex = 0;
                                // One result per InverterValues entry in the entry's range, stored
                                // at ui minus the range start.
                                ResultCombi = new MyTypes.CombinationsOf1InverterWithoutNames[aInvIndex1.uiIvEndIndex - aInvIndex1.uiIvStartIndex + 1];

                                // all inverter configurations
                                for (ui = aInvIndex1.uiIvStartIndex; ui <= aInvIndex1.uiIvEndIndex; ui++)
                                {
                                    iv = InverterValues[ui];
                                    ResultCombi[ui - aInvIndex1.uiIvStartIndex].uiNumInverter = iv.uiNumInverter;
                                    ResultCombi[ui - aInvIndex1.uiIvStartIndex].uiNumModulesPerString = iv.uiNumModulesPerString;
                                    ResultCombi[ui - aInvIndex1.uiIvStartIndex].uiNumStrings = uiStatNumModules / iv.uiNumInverter / iv.uiNumModulesPerString;
                                    // Same value formula as bc1 in AddSingleInverterComb: value
                                    // times power plus Pkt times inverter count.
                                    ResultCombi[ui - aInvIndex1.uiIvStartIndex].ulConfigurationValue1 = iv.ulConfigurationValue * iv.ulPower + aInvIndex.ulInverterPkt * iv.uiNumInverter;
                                    iIndex++;
                                }
                                bStringNumApproved = true;

                                int iAnzPhase = 0;
                                int k = 0;

                                // count the configurations allowed for symmetric feed-in
                                for(int m = 0; m < iIndex; m++)
                                {
                                    // Counts only while symmetric feed-in is checked, so iAnzPhase
                                    // is 0 when it is unchecked.
                                    if((true == myAnlageDim.modCalc1.cbSymEinsp.Checked &&
                                     (ResultCombi[m].uiNumInverter % 3 == 0 || true == StaticMethods.GetInvb3Phase(StaticMethods.GetInvName((int)aInvIndex.uiInverterId, myAnlageDim.wrParam), myAnlageDim.wrParam))))
                                    {
								        iAnzPhase++;
                                    }
                                }

                                int iSizeCombn = 0;

                                // Checked: the array holds exactly the configurations passing the
                                // rule, possibly none; unchecked: it holds all. For 5
                                // configurations using 1 to 5 inverters without the 3-phase flag,
                                // that is 1 entry checked and 5 unchecked.
                                if(iAnzPhase > 0 || true == myAnlageDim.modCalc1.cbSymEinsp.Checked)
                                {
                                    iSizeCombn = iAnzPhase;
                                }
                                else
                                {
                                    iSizeCombn = iIndex;
                                }

                                combinations = new MyTypes.CombinationsOf1InverterWithoutNames[iSizeCombn];
                                for (int j = 0; j < iIndex; j++)
                                {
                                    // Copies with the same rule that counted, so k ends equal to
                                    // the array size.
                                    if((false == myAnlageDim.modCalc1.cbSymEinsp.Checked ||
                                     (ResultCombi[j].uiNumInverter % 3 == 0 || true == StaticMethods.GetInvb3Phase(StaticMethods.GetInvName((int)aInvIndex.uiInverterId, myAnlageDim.wrParam), myAnlageDim.wrParam))))
                                    {
                                        combinations[k] = ResultCombi[j];
                                        k++;
                                    }
                                }
                            }
                        }
                    }
                }

                // Only the single-inverter array is filled, with empty arrays for the two- and
                // three-inverter parts; the flag is set after GetArray has stored the sorted
                // result.
                sortFinalEntries.SetData(combinations, new MyTypes.CombinationsOf2InverterWithoutNames[0], new MyTypes.CombinationsOf3InverterWithoutNames[0]);
                sortFinalEntries.CreateSortedArray();
                sortFinalEntries.GetArray(out StatfinalEntry);
                bIsGetCombFinished = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // As in GetPossibleConfigurations, an abort leaves the flag unset.
                System.Threading.Thread.ResetAbort();
            }
        }
        #endregion
        #region - GetCombinationsOf2Inv
        /// <summary>
        /// Lists every split of the modules between the inverters with ids uiInv1 and uiInv2 of
        /// Statsortentry, filters it for symmetric feed-in, and stores the sorted list in
        /// StatfinalEntry.
        /// </summary>
        public static void GetCombinationsOf2Inv()
        {
            MyTypes.CombinationsOf2InverterWithoutNames[] ResultCombi;
            MyTypes.ConfigsOfAllInverterStructArray ai1, ai2;
            MyTypes.CombinationsOf2InverterWithoutNames[] bc2;
            MyTypes.SortFinalEntries sortFinalEntries;
            uint uiComIndex;

            int iAnzComb = 0;

            try
            {
                bool bStringNumApproved = false;
                sortFinalEntries = new MyTypes.SortFinalEntries();
                ResultCombi = new MyTypes.CombinationsOf2InverterWithoutNames[0];
                bc2 = new MyTypes.CombinationsOf2InverterWithoutNames[0];
                
                // Search for Inverter 1
                for (int i = 0; i < caiAllInverter.Length && !bStringNumApproved; i++)
                {
                    // Both searches scan all positions, so one position serves as both inverters
                    // when the ids are equal; the loops end after the first matching pair.
                    ai1 = caiAllInverter[i];
                    if (ai1.uiInverterId == Statsortentry.uiInv1)
                    {
                        // Search for Inverter 2
                        for (int j = 0; j < caiAllInverter.Length && !bStringNumApproved; j++)
                        {
                            ai2 = caiAllInverter[j];
                            if (ai2.uiInverterId == Statsortentry.uiInv2)
                            {
                                // Pkt statics are set before FastSearchLoop2All scores the pairs.
                                ulInv1Pkt = caiAllInverter[i].ulInverterPkt;
                                ulInv2Pkt = caiAllInverter[j].ulInverterPkt;
                                // Starting buffer of 1000 entries, which FastSearchLoop2All
                                // enlarges as needed.
                                bc2 = new MyTypes.CombinationsOf2InverterWithoutNames[1000];

                                // Calculation of the combinations for 2 inverters
                                FastSearchLoop2All(i, j, ai1.CoSI, ai2.CoSI, uiStatNumModules, 100, ref bc2, out uiComIndex);

                                // Trims the buffer to the uiComIndex entries actually found.
                                ResultCombi = new MyTypes.CombinationsOf2InverterWithoutNames[uiComIndex];
                                for (uint k = 0; k < uiComIndex; k++)
                                {
                                    (ResultCombi[k]) = bc2[k];
                                    iAnzComb += 1;
                                }		
                                bStringNumApproved = true;

                                int iNumComAnz   = 0,
                                    l           = 0;

                                // Counts entries allowed by the symmetric rule; the count stays 0
                                // when the checkbox is unchecked.
                                for(int m = 0; m < iAnzComb; m++)
                                {
                                    string invName1 = StaticMethods.GetInvName((int)ai1.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                    bool b3phase1 = StaticMethods.GetInvb3Phase(invName1, myAnlageDim.wrParam);
                                    string invName2 = StaticMethods.GetInvName((int)ai2.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                    bool b3phase2 = StaticMethods.GetInvb3Phase(invName2, myAnlageDim.wrParam);

                                    if ((true == myAnlageDim.modCalc1.cbSymEinsp.Checked &&
                                        (ResultCombi[m].uiNumInverter1 % 3 == 0 || true == b3phase1) &&
                                        (ResultCombi[m].uiNumInverter2 % 3 == 0 || true == b3phase2)))
                                    {
                                        iNumComAnz++;
                                    }
                                }
                            
                                int iPhFencoCom = 0;

                                // Same size rule as GetCombinationsOf1Inv: checked gives the
                                // allowed count, unchecked gives every entry.
                                if(iNumComAnz > 0 || true == myAnlageDim.modCalc1.cbSymEinsp.Checked)
                                {
                                    iPhFencoCom = iNumComAnz;
                                }
                                else
                                {
                                    iPhFencoCom = iAnzComb;
                                }

                                // The filtered array is sized by the allowed count, or by all
                                // entries when symmetric feed-in is off.
                                bc2 = new MyTypes.CombinationsOf2InverterWithoutNames[iPhFencoCom];
                                
                                // Copies the entries that pass the rule, with l as the write
                                // position.
                                for (int k = 0; k < iAnzComb; k++)
                                {
                                    string invName1 = StaticMethods.GetInvName((int)ai1.uiInverterId, myAnlageDim.wrParam);
                                    bool b3phase1 = StaticMethods.GetInvb3Phase(invName1, myAnlageDim.wrParam);
                                    string invName2 = StaticMethods.GetInvName((int)ai2.uiInverterId, myAnlageDim.wrParam);
                                    bool b3phase2 = StaticMethods.GetInvb3Phase(invName2, myAnlageDim.wrParam);

                                    if ((false == myAnlageDim.modCalc1.cbSymEinsp.Checked ||
                                        (ResultCombi[k].uiNumInverter1 % 3 == 0 || true == b3phase1) &&
                                        (ResultCombi[k].uiNumInverter2 % 3 == 0 || true == b3phase2)))
                                    {
                                        (bc2[l]) = ResultCombi[k];
                                        l++;
                                    }
                                }
                            }
                        }
                    }
                }

                // Only the pair array is passed to sorting; the other two are empty.
                sortFinalEntries.SetData(new MyTypes.CombinationsOf1InverterWithoutNames[0], bc2, new MyTypes.CombinationsOf3InverterWithoutNames[0]);
                sortFinalEntries.CreateSortedArray();
                sortFinalEntries.GetArray(out StatfinalEntry);
                bIsGetCombFinished = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();
            }
        }
        #endregion
        #region - GetCombinationsOf3Inv
        /// <summary>
        /// Lists every split of the modules over three selected inverters, fixing uiInv3 in turn to
        /// each of its configurations and splitting the rest between uiInv1 and uiInv2; the list is
        /// filtered for symmetric feed-in, sorted, stripped of duplicates and stored in
        /// StatfinalEntry.
        /// </summary>
        public static void GetCombinationsOf3Inv()
        {
            MyTypes.ConfigsOfAllInverterStructArray ai1, ai2, ai3;
            MyTypes.CombinationsOf3InverterWithoutNames[] combn, bc3;
            MyTypes.ConfigsOfSingleInverterStructArray cosi3;
            MyTypes.ConfigsOfSingleInverterStructArray[] cosi1, cosi2, cosiInv3;
            MyTypes.SortFinalEntries sortFinalEntries;
            int iEndIndex1, iEndIndex2;
            uint uiCombIndex;
            int j, k, iSize, index1, erg;
            int iSizeCombn = 0;
            try
            {
                bool bStringNumApproved = false;
                // uiCombIndex collects across all FastSearchLoop3All calls below, so it starts at
                // 0 once for the whole run.
                uiCombIndex = 0;
                sortFinalEntries = new MyTypes.SortFinalEntries();
                combn = new MyTypes.CombinationsOf3InverterWithoutNames[0];
                bc3 = new MyTypes.CombinationsOf3InverterWithoutNames[0];

                // Search for Inv1
                for (int i = 0; i < caiAllInverter.Length && !bStringNumApproved; i++)
                {
                    ai1 = caiAllInverter[i];
                    // Position i holds the uiInv3 inverter, the fixed third member; j holds uiInv1
                    // and k holds uiInv2.
                    if (ai1.uiInverterId == Statsortentry.uiInv3)
                    {
                        // Search for Inv2
                        for(j = 0; j < caiAllInverter.Length && !bStringNumApproved; j++)
                        {
                            ai2 = caiAllInverter[j];
                            if(ai2.uiInverterId == Statsortentry.uiInv1)
                            {
                                // Search for Inv3
                                for(k = 0; k < caiAllInverter.Length && !bStringNumApproved; k++)
                                {
								    ai3 = caiAllInverter[k];
								    if(ai3.uiInverterId == Statsortentry.uiInv2)
								    {
                                        // Pkt statics follow the slots FastSearchLoop3All writes:
                                        // slot 1 from j, slot 2 from k, slot 3 from i.
                                        ulInv1Pkt = caiAllInverter[j].ulInverterPkt;
							            ulInv2Pkt = caiAllInverter[k].ulInverterPkt;
							            ulInv3Pkt = caiAllInverter[i].ulInverterPkt;
                                        bc3 = new MyTypes.CombinationsOf3InverterWithoutNames[1000];

                                        cosiInv3 = ai1.CoSI;
                                        // Every CoSI entry of the third inverter and every
                                        // InverterValues entry in its range is tried as the fixed
                                        // third configuration.
                                        for (int l = 0; l < cosiInv3.Length; l++)
                                        {
                                            cosi3 = cosiInv3[l];
                                            for (int m = 0; m < cosi3.uiIvEndIndex - cosi3.uiIvStartIndex + 1; m++)
                                            {
                                                // Third-inverter statics are refreshed before each
                                                // search, since FastSearchLoop3All reads them.
                                                ivForAdd3 = InverterValues[m + cosi3.uiIvStartIndex];
                                                uiNumModulesForAdd3 = cosi3.uiNumModules;

                                                uiStrings3 = uiNumModulesForAdd3 / ivForAdd3.uiNumInverter / ivForAdd3.uiNumModulesPerString;
                                                ulConfVal3 = ivForAdd3.ulConfigurationValue * ivForAdd3.ulPower;

                                                if (caiAllInverter[j].CoSI.Length > 0)
                                                {
                                                    // Last CoSI index of inverter j that fits into the
                                                    // modules the third configuration leaves, or -1 when
                                                    // none fits or the array is empty.
                                                    iSize = caiAllInverter[j].CoSI.Length - 1;

                                                    while (iSize >= 0 &&
                                                        caiAllInverter[j].CoSI[iSize].uiNumModules > uiStatNumModules - cosi3.uiNumModules)
                                                        iSize--;
                                                        iEndIndex1 = iSize;
                                                }
                                                else
                                                {
							                        iEndIndex1 = -1;
                                                }

                                                if(caiAllInverter[k].CoSI.Length > 0)
                                                {
                                                    // Same end index for inverter k.
                                                    iSize = caiAllInverter[k].CoSI.Length - 1;

                                                    while (iSize >= 0 &&
                                                        caiAllInverter[k].CoSI[iSize].uiNumModules > uiStatNumModules - cosi3.uiNumModules)
                                                        iSize--;
                                                        iEndIndex2 = iSize;
                                                }
                                                else
                                                {
                                                    iEndIndex2 = -1;
                                                }

                                                cosi1 = caiAllInverter[j].CoSI;
                                                cosi2 = caiAllInverter[k].CoSI;

                                                // The pair is searched only when both inverters have
                                                // an entry that fits; the inverter limit is 100
                                                // minus the third configuration's count.
                                                if(iEndIndex1 > -1 && iEndIndex2 > -1)
                                                {
                                                    FastSearchLoop3All(j, k, cosi1, cosi2, uiStatNumModules - cosi3.uiNumModules, 100 - ivForAdd3.uiNumInverter,
                                                                            ref bc3, iEndIndex1, iEndIndex2, ref uiCombIndex);
                                                }
                                            }
                                        }

										// Copies the uiCombIndex entries found into an array of
										// exact size.
										combn = new MyTypes.CombinationsOf3InverterWithoutNames[uiCombIndex];
                                        for(uint n = 0; n < uiCombIndex; n++)
                                        {
                                            combn[n] = bc3[n];
                                            iSizeCombn += 1;
                                        }
                                        // iSizeCombn ends as the number of entries found.
                                        iSizeCombn = combn.Length;

                                        bStringNumApproved = true;
                                        
                                        
                                        // Counts entries passing the symmetric rule, checking slot
                                        // 1 against uiInv1's 3-phase flag, slot 3 against uiInv3's
                                        // and slot 2 against uiInv2's.
                                        int iNumComb = 0;
                                        for(index1 = 0; index1 < iSizeCombn; index1++)
										{
                                            string invName1 = StaticMethods.GetInvName((int)ai2.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                            bool b3phase1 = StaticMethods.GetInvb3Phase(invName1, myAnlageDim.wrParam);
                                            string invName2 = StaticMethods.GetInvName((int)ai1.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                            bool b3phase2 = StaticMethods.GetInvb3Phase(invName2, myAnlageDim.wrParam);
                                            string invName3 = StaticMethods.GetInvName((int)ai3.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                            bool b3phase3 = StaticMethods.GetInvb3Phase(invName3, myAnlageDim.wrParam);

                                            if(true == myAnlageDim.modCalc1.cbSymEinsp.Checked &&
                                                (combn[index1].uiNumInverter1 % 3 == 0 || true == b3phase1) &&
                                                (combn[index1].uiNumInverter3 % 3 == 0 || true == b3phase2) &&
                                                (combn[index1].uiNumInverter2 % 3 == 0 || true == b3phase3))
                                            {
                                                iNumComb += 1;
                                            }
										}

                                        // Checked: the allowed count, possibly 0; unchecked: all
                                        // entries.
                                        if(iNumComb > 0)
                                        {
                                            erg = iNumComb;
                                        }
                                        else if(0 == iNumComb && true == myAnlageDim.modCalc1.cbSymEinsp.Checked)
                                        {
                                            erg = 0;
                                        }
                                        else
                                        {
                                            erg = iSizeCombn;
                                        }

                                        bc3 = new MyTypes.CombinationsOf3InverterWithoutNames[erg];

                                        // iIndex is the write position and advances only for kept
                                        // entries.
                                        for(int iIndex = 0, iIndex1 = 0; iIndex1 < iSizeCombn; iIndex1++)
										{
                                            string invName1 = StaticMethods.GetInvName((int)ai2.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                            bool b3phase1 = StaticMethods.GetInvb3Phase(invName1, myAnlageDim.wrParam);
                                            string invName2 = StaticMethods.GetInvName((int)ai1.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                            bool b3phase2 = StaticMethods.GetInvb3Phase(invName2, myAnlageDim.wrParam);
                                            string invName3 = StaticMethods.GetInvName((int)ai3.CoSI[0].uiInverterId, myAnlageDim.wrParam);
                                            bool b3phase3 = StaticMethods.GetInvb3Phase(invName3, myAnlageDim.wrParam);

                                            if(false == myAnlageDim.modCalc1.cbSymEinsp.Checked ||
                                                (combn[iIndex1].uiNumInverter1 % 3 == 0 || true == b3phase1) &&
                                                (combn[iIndex1].uiNumInverter3 % 3 == 0 || true == b3phase2) &&
                                                (combn[iIndex1].uiNumInverter2 % 3 == 0 || true == b3phase3))
                                            {
                                                bc3[iIndex] = combn[iIndex1];
                                                iIndex++;
                                            }
										}
                                    }
								}
							}
						}
					}
				}

                // Only the triple array is passed to sorting; the other two are empty.
                sortFinalEntries.SetData(new MyTypes.CombinationsOf1InverterWithoutNames[0], new MyTypes.CombinationsOf2InverterWithoutNames[0], bc3);
                sortFinalEntries.CreateSortedArray();
                // remove all duplicates, because this optimization algo produces lots of them.
                sortFinalEntries.RemoveDuplicates();
                // The flag is set only after StatfinalEntry holds the sorted, deduplicated list.
                sortFinalEntries.GetArray(out StatfinalEntry);
			    bIsGetCombFinished = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                System.Threading.Thread.ResetAbort();
            }
        }
        #endregion
        #endregion
    }
}
