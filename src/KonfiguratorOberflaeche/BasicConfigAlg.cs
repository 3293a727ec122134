/*
 * Sizes photovoltaic module strings for one inverter and scores the results. GetValues looks up
 * the weather row and module row that match the form's combo boxes. It fills a
 * CalcSingleInverterStruct with temperatures, module electrical data and inverter power limits,
 * and through GetMinOptMax it writes the static uiMinOptDimRel, uiOptDimRel and uiMaxOptDimRel.
 * GetPossibleStrings turns that struct into a range of string counts. GetTable and
 * GetInverterConfigurations then step the module count per string from the first count that passes
 * MinCond while MaxCond holds, and emit one row per count. CalcCfgValue scores a dimensioning
 * ratio against the static optimum and point tables, so GetValues has to run before it.
 */
namespace KonfiguratorOberflaeche
{
    using System.Collections.Generic;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless apart from the public static fields below, which callers fill and which GetValues
    /// overwrites on every call.
    /// </summary>
    public class BasicConfigAlg
    {
        /// <summary>
        /// Upper cap, in percent of inverter power, for every dimensioning ratio produced by
        /// GetMinOptMax; GetValues also uses it as the raw maximum when power reduction is on.
        /// </summary>
        public const float cfMaxDimRel = 145;

        /// <summary>
        /// Score given to a ratio within 1 point of uiOptDimRel; GetDimPkt subtracts table values
        /// from it and floors the result at 0.
        /// </summary>
        public static uint uiEvalStartPkt;
        /// <summary>
        /// These three are written by GetValues through GetMinOptMax and read by CalcCfgValue and
        /// GetDimRel, so scoring uses whichever inverter GetValues handled last.
        /// </summary>
        public static uint uiOptDimRel;
        public static uint uiMinOptDimRel;
        public static uint uiMaxOptDimRel;
        /// <summary>
        /// Point tables indexed by whole percent deviation minus one. CalcCfgValue only uses them
        /// for deviations from 1 to 20, so indices 0 to 19 fit the 20 entries. Pl is used above the
        /// optimum and Mi below it; the Gelb variants apply once the deviation crosses
        /// uiMinOptDimRel.
        /// </summary>
        public static uint[] uiEvalPktSubPl = new uint[20];
        public static uint[] uiEvalPktSubMi = new uint[20];
        public static uint[] uiEvalPktSubPlGelb = new uint[20];
        public static uint[] uiEvalPktSubMiGelb = new uint[20];
        /// <summary>
        /// Voltage points: uiEvalPkt200 for 200 to 279 V and uiEvalPkt280 from 280 V, as chosen by
        /// CalcVoltagePkt.
        /// </summary>
        public static uint uiEvalPkt200;
        public static uint uiEvalPkt280;

        public static int iTMin;
        public static int iTMax;

        /// <summary>
        /// Must be assigned before GetInvPkt is called, and before GetTable runs with power
        /// reduction on; both index WRds with an inverter id.
        /// </summary>
        public static WRParam wrParamTemp;
        
        /// <summary>
        /// Bounds for the summed short-circuit current of all parallel strings, in the unit of the
        /// module's ShortCircuitCurrent.
        /// </summary>
        private class CurrentRange
        {
            public double Min { get; set; }
            public double Max { get; set; }
        }
        /// <summary>
        /// Looked up by GetTable after casting the inverter id to Inverters. A sum above Min and up
        /// to Max turns a row yellow, and a sum above Max marks it disabled. Inverters without an
        /// entry get no current check.
        /// </summary>
        private static IDictionary<Inverters, CurrentRange> _currentLimitation = new Dictionary<Inverters, CurrentRange>()
                                                                                  {
                                                                                      { Inverters.IV_14k, new CurrentRange { Min = 17.6d, Max = 20d } },
                                                                                      { Inverters.IV_18k, new CurrentRange { Min = 17.6d, Max = 20d } },
                                                                                      { Inverters.IV_20k, new CurrentRange { Min = 17.6d, Max = 24d} },
                                                                                      { Inverters.IV_24k, new CurrentRange { Min = 17.6d, Max = 24d} },
                                                                                      { Inverters.IV_11k, new CurrentRange { Min = 35.2d, Max = 48d} },
                                                                                      { Inverters.IV_5k, new CurrentRange { Min = 35.2d, Max = 48d} },
                                                                                      { Inverters.IV_6k, new CurrentRange { Min = 35.2d, Max = 48d} }, 
                                                                                      { Inverters.IV_7k, new CurrentRange { Min = 35.2d, Max = 48d} }, 
                                                                                      { Inverters.IV_8k, new CurrentRange { Min = 35.2d, Max = 48d} }, 
                                                                                      { Inverters.IV_10k, new CurrentRange { Min = 35.2d, Max = 48d} },
                                                                                      { Inverters.WBF_5J, new CurrentRange { Min = 42d, Max = 62d} },
                                                                                      { Inverters.WBF_5KT, new CurrentRange { Min = 44.5d, Max = 62d} },
                                                                                      { Inverters.WBF_5K,new CurrentRange { Min = 53.5d, Max = 90d} },
                                                                                      { Inverters.WBF_6K, new CurrentRange { Min = 54d, Max = 90d} },
                                                                                      { Inverters.WBF_10t, new CurrentRange { Min = 54.5d, Max = 90d} }
                                                                                  };

        /// <summary>
        /// Berechnet die benötigten Werte aus den Datenbankwerten zur Berechnung der Module
        /// </summary>
        /// <param name="values"></param>
        /// <param name="wrParam"></param>
        /// <param name="iInvId"></param>
        /// <param name="bForSingleInv"></param>
        /// <param name="dsConfigurator"></param>
        /// <param name="form"></param>
        /// <param name="uiIrrPc"></param>
        /// <param name="cosphi"></param>
        public static void GetValues(out MyTypes.CalcSingleInverterStruct values, WRParam wrParam, int iInvId, bool bForSingleInv, KonfiguratorPC dsConfigurator, AnlageDim form, uint uiIrrPc, float cosphi)
        {
            // Fills values from the data set and the form; the mounting ratios also go to the
            // static fields used for scoring.
            values = new MyTypes.CalcSingleInverterStruct();
            float fMin;
            float fMinIdeal;
            float fIdeal;
            float fMaxIdeal;
            float fMax;
            uint uiMin;
            uint uiMax;
            // Stops at the first weather row whose country and place equal the combo texts. The
            // combos are expected to hold a pair present in WetterDB, because i is used as the row
            // index right after the loop.
            int i = 0;
            for (; i < dsConfigurator.WetterDB.Count; i++)
            {
                if (dsConfigurator.WetterDB[i].LandId.CompareTo(form.singelInvPanel1.CountryCombo.Text) == 0 && dsConfigurator.WetterDB[i].OrtName.CompareTo(form.singelInvPanel1.LocationCombo.Text) == 0)
                {
                    break;
                }
            }
            // dCold drives the cold-day voltages in MaxCond and GetPossibleStrings, and dHot
            // drives the hot-day voltages in MinCond and GetInverterConfigurations.
            values.dCold = dsConfigurator.WetterDB[i].MinTemp;
            values.dHot = dsConfigurator.WetterDB[i].MaxTemp;
            // Zero here, but MinCond, GetPossibleStrings and GetInverterConfigurations still add
            // it to their temperature difference.
            values.dTOffset = 0.0d;
            i = 0;
            // Same first-match search, this time over modules, by module name and manufacturer.
            for (; i < dsConfigurator.Modul.Count; i++)
            {
                if (dsConfigurator.Modul[i].ModulId.CompareTo(form.singelInvPanel1.ModuleNameCombo.Text) == 0 && dsConfigurator.Modul[i].HerstellerId.CompareTo(form.singelInvPanel1.ManufacturerCombo.Text) == 0)
                {
                    break;
                }
            }
            // MPP power per module, for example 8 A × 30 V = 240 W; every power figure in the
            // tables is a multiple of this value.
            values.dPowerAtMpp = dsConfigurator.Modul[i].Current_at_MPP * dsConfigurator.Modul[i].Voltage_at_MPP;

            values.dUOc25 = dsConfigurator.Modul[i].OpenCircuitVoltage;
            // With degradation on, open-circuit voltage is raised by Degr percent, for example 40
            // V with Degr 2 gives 40.8 V. Only MaxCond's cold-day voltage uses this value.
            if (AnlageDim.bUseDegrFaktors)
            {
                values.dUOcDegr25 = dsConfigurator.Modul[i].OpenCircuitVoltage * (1 + (float)dsConfigurator.Modul[i].Degr / 100);
            }
            else
            {
                values.dUOcDegr25 = dsConfigurator.Modul[i].OpenCircuitVoltage * 1;
            }
            values.dUMpp25 = dsConfigurator.Modul[i].Voltage_at_MPP;

            values.dTC = dsConfigurator.Modul[i].TempKoeff;
            values.dTkI = dsConfigurator.Modul[i].TempKoeffI;
            // Absolute voltage change per kelvin taken from the percent coefficient, for example
            // 40 V × -0.3 × 0.01 = -0.12 V/K.
            values.dTCabs = dsConfigurator.Modul[i].OpenCircuitVoltage * 1 * values.dTC * 0.01;
            values.dCurrentAtMpp = dsConfigurator.Modul[i].Current_at_MPP;
            values.dISC = dsConfigurator.Modul[i].ShortCircuitCurrent;
            // When positive, this module system voltage caps the inverter's MaxU in
            // GetPossibleStrings and MaxCond.
            values.fMaxModvltg = dsConfigurator.Modul[i].Systemspannung;
            string invName = wrParam.WRds[iInvId].WRName;

            // The zero substituted below makes dPowerAtTmax equal dPowerAtMpp, and it makes
            // GetOptDimValues fall back to -0.004.
            values.dTkP = dsConfigurator.Modul[i].TempKoeffP;
            if( values.dTkP == 1 )
                values.dTkP = 0;// Wenn der Wert in der Datenbank 1 ist dann ist die Temperaturerhöhung egal.

            // Example: 240 W, dTkP -0.4 and dHot 35 give 240 + 240 × -0.4 × 0.01 × 10 = 230.4 W.
            values.dPowerAtTmax = values.dPowerAtMpp + values.dPowerAtMpp * values.dTkP * 0.01 * (values.dHot - 25);
            // The mount combo index selects one of four tables. Any other index leaves all five
            // values at 0.
            GetMountingValues(form.singelInvPanel1.MountCombo.SelectedIndex, wrParam, iInvId, bForSingleInv, out fMin, out fMinIdeal, out fIdeal, out fMaxIdeal, out fMax);

            // The raw maximum is raised to 145, and GetMinOptMax caps its scaled result at 145 in
            // any case.
            if (form.UsePowerReduction)
            {
                fMax = cfMaxDimRel;
            }

            // Writes the three static optimum fields as a side effect; uiMin and uiMax stay local
            // and only feed the power limits below.
            GetMinOptMax(fMin, fMinIdeal, fIdeal, fMaxIdeal, fMax, uiIrrPc, out uiMin, out uiMinOptDimRel, out uiOptDimRel, out uiMaxOptDimRel, out uiMax);

            values.strName = wrParam.WRds[iInvId].WRName;
            // Effective nominal power, for example 5000 W × 0.95 = 4750 W; all four power limits
            // are percentages of it.
            values.NominalLeistung = wrParam.WRds[iInvId].WROptW * cosphi;
            // Example: 4750 W with uiMinOptDimRel 90 gives a green band starting at 4275 W, and
            // uiMax 120 gives an absolute top of 5700 W.
            values.fGreenMinInv = values.NominalLeistung * uiMinOptDimRel / 100;
            values.fGreenMaxInv = values.NominalLeistung * uiMaxOptDimRel / 100;
            values.fAbsMinInv = values.NominalLeistung * uiMin / 100;
            values.fAbsMaxInv = values.NominalLeistung * uiMax / 100;
            // MinCond and MaxCond use this window together with the module counts.
            values.dUMax = wrParam.WRds[iInvId].MaxU;
            values.dUMin = wrParam.WRds[iInvId].MinU;
        }

        /// <summary>
        /// Berechnet die Optimalen Dimensionierungswerte für die entsprechenden Wechselrichtermodelle 
        /// </summary>
        /// <param name="values"></param>
        /// <param name="bIsEWA"></param>
        /// <param name="uiIrr"></param>
        /// <param name="fMin"></param>
        /// <param name="fMax"></param>
        /// <param name="uiMin"></param>
        /// <param name="uiMinOptDimRel"></param>
        /// <param name="uiIdeal"></param>
        /// <param name="uiMaxOptDimRel"></param>
        /// <param name="uiMax"></param>
        /// <param name="wrParam"></param>
        /// <param name="iInv"></param>
        /// <param name="iMounting"></param>
        public static void GetOptDimValues(MyTypes.CalcSingleInverterStruct values, bool bIsEWA, uint uiIrr, float fMin, float fMax, out uint uiMin, out uint uiMinOptDimRel, out uint uiIdeal, out uint uiMaxOptDimRel, out uint uiMax, 
                                            WRParam wrParam, int iInv, int iMounting)
        {
            // Computes the five dimensioning percentages for one inverter without touching the
            // static fields.
            float uimaxdimrelativ = 0;
            double tkP = values.dTkP;
            float fNominalLeistung = values.NominalLeistung;
          
            //if tk-P = 1 (replaced for nullvalue in db) 
            if (values.dTkP == 0)
                tkP = -0.004;
            else
                tkP = tkP / 100; // Erzeugen des richtigen Temperaturkoeffizienten Bsp 0,2 -> 0,002
            // Power after temperature derating. Its ratio to nominal is 100 × (1 - (dHot - 25) ×
            // tkP), for example dHot 35 and tkP -0.004 give 104.
            float fNominalLeistungWithTemp = (float)(fNominalLeistung - fNominalLeistung * ((values.dHot - 25) * tkP));
            //Mit Daten aus der Ausgewählten Tabelle weiter rechnen                      
            uimaxdimrelativ = ((float)fNominalLeistungWithTemp / fNominalLeistung) * 100;  //uiMaxOptDimRel

            // EWA gets fixed bounds of 75 and 100, an ideal halfway to the temperature ratio and a
            // maximum 10 above it. Example: 104 gives an ideal of 102 and a maximum of 114.
            if (bIsEWA)
            {
                uiMin = 75;
                uiMinOptDimRel = 100;
                uiIdeal = 100 + ((uint)uimaxdimrelativ - 100 ) / 2;  //(uiMaxOptDimRel - 100)/2 +1 
                uiMaxOptDimRel = (uint)uimaxdimrelativ;
                uiMax = uiMaxOptDimRel + 10;
            }
            else
            {
                float fMinOptDimRel;
                float fIdeal;
                float fMaxOptDimRel;

                // Reads the group tables because bForSingleInv is false; the fMin and fMax
                // arguments are replaced here by the table values.
                GetMountingValues(iMounting, wrParam, iInv, false, out fMin, out fMinOptDimRel, out fIdeal, out fMaxOptDimRel, out fMax);
                uiMin = (uint)fMin;
                uiMinOptDimRel = (uint)fMinOptDimRel;
                uiIdeal = (uint)fIdeal;
                uiMaxOptDimRel = (uint)fMaxOptDimRel;
                // The optimum ceiling and the absolute maximum are both capped at the temperature
                // ratio, for example table values 115 and 130 with a ratio of 104 both become 104.
                if ((float)uiMaxOptDimRel > uimaxdimrelativ)
                {
                    uiMaxOptDimRel = (uint)uimaxdimrelativ;
                }
                uiMax = (uint)Math.Min(uimaxdimrelativ, fMax);
            }
        }
        /// <summary>
        /// Berechnet die Optimalen Dimensionierungswerte für die entsprechenden Wechselrichtermodelle
        /// </summary>
        /// <param name="fMin"></param>
        /// <param name="fMinIdeal"></param>
        /// <param name="fIdeal"></param>
        /// <param name="fMaxIdeal"></param>
        /// <param name="fMax"></param>
        /// <param name="uiIrr"></param>
        /// <param name="uiMin"></param>
        /// <param name="uiMinIdeal"></param>
        /// <param name="uiIdeal"></param>
        /// <param name="uiMaxIdeal"></param>
        /// <param name="uiMax"></param>
        public static void GetMinOptMax(float fMin, float fMinIdeal, float fIdeal, float fMaxIdeal, float fMax, uint uiIrr, out uint uiMin, out uint uiMinIdeal, out uint uiIdeal, out uint uiMaxIdeal, out uint uiMax)
        { 
            // Each mounting value is scaled to percent of uiIrr and capped at 145, for example
            // fMax 1300 with uiIrr 1000 gives 130.
            float temp = (fMax * 100 / uiIrr);
            if (temp > cfMaxDimRel)
            {
                uiMax = (uint)Math.Round((float)(cfMaxDimRel));
            }
            else
            {
                uiMax = (uint)Math.Round(temp);
            }
            temp = (fMaxIdeal * 100 / uiIrr);
            if (temp > cfMaxDimRel)
            {
                uiMaxIdeal = (uint)Math.Round((float)(cfMaxDimRel));
            }
            else
            {
                uiMaxIdeal = (uint)Math.Round(temp);
            }
            // When the ideal exceeds the cap, it is pinned at 145 and the two lower values keep
            // their raw, unscaled distance below fIdeal. Example: fIdeal 150, fMinIdeal 140 and
            // fMin 120 give 145, 135 and 115.
            temp = (fIdeal * 100 / uiIrr);
            if (temp > cfMaxDimRel)
            {
                uiIdeal = (uint)Math.Round((float)(cfMaxDimRel));
                uiMinIdeal = (uint)Math.Round((float)(cfMaxDimRel - fIdeal + fMinIdeal));
                uiMin = (uint)Math.Round((float)(cfMaxDimRel - fIdeal + fMin));
            }
            else
            {
                uiIdeal = (uint)Math.Round(temp);
                uiMinIdeal = (uint)Math.Round(fMinIdeal * 100d / (float)uiIrr);
                uiMin = (uint)Math.Round(fMin * 100d / (float)uiIrr);
            }
        }
        /// <summary>
        /// Gibt das Punkezahl des entsprechenden Wechselrichtermodels zurück
        /// </summary>
        /// <param name="uiInverterId"></param>
        /// <returns></returns>
        public static ulong GetInvPkt(uint uiInverterId)
        {
            // The id indexes WRds directly, so wrParamTemp must hold a list covering it.
            return wrParamTemp.WRds[(int)uiInverterId].WRPkt;
        }
        /// <summary>
        /// Bekommt die Dimensionierungswerte je nach Verwendeter Montage
        /// </summary>
        /// <param name="iSelMounting"></param>
        /// <param name="wrparam"></param>
        /// <param name="i"></param>
        /// <param name="bForSingleInv"></param>
        /// <param name="fMin"></param>
        /// <param name="fMinIdeal"></param>
        /// <param name="fIdeal"></param>
        /// <param name="fMaxIdeal"></param>
        /// <param name="fMax"></param>
        public static void GetMountingValues(int iSelMounting, WRParam wrparam, int i, bool bForSingleInv, out float fMin, out float fMinIdeal, out float fIdeal, out float fMaxIdeal, out float fMax)
        {
            // Defaults returned when iSelMounting is not 0 to 3.
            fMin = 0;
            fMinIdeal = 0;
            fIdeal = 0;
            fMaxIdeal = 0;
            fMax = 0;

            // bForSingleInv picks the EW tables and otherwise the GA tables; i is the row for the
            // inverter in either set.
            if (bForSingleInv)
            {
                switch (iSelMounting)
                {
                    case 0:
                        //- Anlage nachgeführt -------------------------------
                        fMin = wrparam.EWnachgefuert[i].Min;
                        fMinIdeal = wrparam.EWnachgefuert[i].MinIdeal;
                        fIdeal = wrparam.EWnachgefuert[i].Ideal;
                        fMaxIdeal = wrparam.EWnachgefuert[i].MaxIdeal;
                        fMax = wrparam.EWnachgefuert[i].Max;
                        break;
                    case 1:
                        //- Freistehend optimale Ausrichtung -----------------
                        fMin = wrparam.EWfreistehend[i].Min;
                        fMinIdeal = wrparam.EWfreistehend[i].MinIdeal;
                        fIdeal = wrparam.EWfreistehend[i].Ideal;
                        fMaxIdeal = wrparam.EWfreistehend[i].MaxIdeal;
                        fMax = wrparam.EWfreistehend[i].Max;
                        break;
                    case 2:
                        //- Integriert/Indach optimale Ausrichtung -----------
                        fMin = wrparam.EWintegriert[i].Min;
                        fMinIdeal = wrparam.EWintegriert[i].MinIdeal;
                        fIdeal = wrparam.EWintegriert[i].Ideal;
                        fMaxIdeal = wrparam.EWintegriert[i].MaxIdeal;
                        fMax = wrparam.EWintegriert[i].Max;
                        break;
                    case 3:
                        //- Aufdach optimale Ausrichtung ---------------------
                        fMin = wrparam.EWaufdach[i].Min;
                        fMinIdeal = wrparam.EWaufdach[i].MinIdeal;
                        fIdeal = wrparam.EWaufdach[i].Ideal;
                        fMaxIdeal = wrparam.EWaufdach[i].MaxIdeal;
                        fMax = wrparam.EWaufdach[i].Max;
                        break;
                }
            }
            else
            {
                switch (iSelMounting)
                {
                    case 0:
                        //- Anlage nachgeführt -------------------------------
                        fMin = wrparam.GAnachgefuert[i].Min;
                        fMinIdeal = wrparam.GAnachgefuert[i].MinIdeal;
                        fIdeal = wrparam.GAnachgefuert[i].Ideal;
                        fMaxIdeal = wrparam.GAnachgefuert[i].MaxIdeal;
                        fMax = wrparam.GAnachgefuert[i].Max;
                        break;
                    case 1:
                        //- Freistehend optimale Ausrichtung -----------------
                        fMin = wrparam.GAfreistehend[i].Min;
                        fMinIdeal = wrparam.GAfreistehend[i].MinIdeal;
                        fIdeal = wrparam.GAfreistehend[i].Ideal;
                        fMaxIdeal = wrparam.GAfreistehend[i].MaxIdeal;
                        fMax = wrparam.GAfreistehend[i].Max;
                        break;
                    case 2:
                        //- Integriert/Indach optimale Ausrichtung -----------
                        fMin = wrparam.GAintegriert[i].Min;
                        fMinIdeal = wrparam.GAintegriert[i].MinIdeal;
                        fIdeal = wrparam.GAintegriert[i].Ideal;
                        fMaxIdeal = wrparam.GAintegriert[i].MaxIdeal;
                        fMax = wrparam.GAintegriert[i].Max;
                        break;
                    case 3:
                        //- Aufdach optimale Ausrichtung ---------------------
                        fMin = wrparam.GAaufdach[i].Min;
                        fMinIdeal = wrparam.GAaufdach[i].MinIdeal;
                        fIdeal = wrparam.GAaufdach[i].Ideal;
                        fMaxIdeal = wrparam.GAaufdach[i].MaxIdeal;
                        fMax = wrparam.GAaufdach[i].Max;
                        break;
                }
            }
        }
        /// <summary>
        /// Rechnet die Möglichen und die Minimal und Maximal möglichen Strings
        /// </summary>
        /// <param name="values"></param>
        /// <param name="uiStringsMin"></param>
        /// <param name="uiStringsMax"></param>
        /// <returns></returns>
        public static bool GetPossibleStrings(MyTypes.CalcSingleInverterStruct values, out uint uiStringsMin, out uint uiStringsMax)
        {
            // Both counts stay 0 when it returns false.
            uiStringsMin = 0;
            uiStringsMax = 0;
            double temp;
            double maxU = 0;

            // The effective voltage ceiling is the lower of module system voltage and inverter
            // MaxU; a non-positive module value leaves MaxU alone. MaxCond uses the same rule.
            if (values.fMaxModvltg > 0)
            {
                if (values.fMaxModvltg < values.dUMax)
                {
                    maxU = values.fMaxModvltg;
                }
                else
                {
                    maxU = values.dUMax;
                }
            }
            else
            {
                maxU = values.dUMax;
            }

            // Cold-day MPP voltage of a single module, for example 30 + (-0.12) × (-10 - 25) =
            // 34.2 V. If even one module reaches the ceiling, no string count is possible.
            double VoltsAtMppATempMax = values.dUMpp25 + values.dTCabs * (values.dCold - 25);

            if (VoltsAtMppATempMax < maxU)
            {

                // Raises the string count until the modules per string needed to reach fAbsMinInv
                // fit under the ceiling. Example: 3750 W at 240 W per module with a 500 V ceiling
                // needs 16 modules × 34.2 V = 547 V for one string, which is too high, but 2
                // strings need 8 × 34.2 = 273.6 V, so the minimum is 2.
                do
                {
                    uiStringsMin++;
                    temp = values.fAbsMinInv / (values.dPowerAtMpp * uiStringsMin);
                    temp = Math.Ceiling(temp);
                }
                while ((values.dUMpp25 + values.dTCabs * (values.dCold - 25 + values.dTOffset)) * temp > maxU);

                // The string count at which single-module strings reach fAbsMaxInv, for example
                // 5700 / 240 = 23.75, so 24.
                uiStringsMax = (uint)Math.Ceiling(values.fAbsMaxInv / values.dPowerAtMpp);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Berechnet Anzahl Module und Strings und Anzahl möglicher Wechselrichter
        /// </summary>
        /// <param name="uiStringsMin"></param>
        /// <param name="uiStringsMax"></param>
        /// <param name="values"></param>
        /// <param name="iWRID"></param>
        /// <param name="bt"></param>
        public static void GetTable(uint uiStringsMin, uint uiStringsMax, MyTypes.CalcSingleInverterStruct values, int iWRID, AnlageDim anlageDim, ref ArrayList bt)
        {                      
            // For inverter id 24 the lower voltage limit seen by MinCond in this method is 290 V.
            if (iWRID == 24)
                values.dUMin = 290;
            
            // For each string count, the first loop finds the smallest module count that passes
            // MinCond, trying at most about 12 million steps. Each further count that still passes
            // MaxCond becomes a row, so rows come out ordered by strings and then by modules.
            for (uint i = uiStringsMin; i <= uiStringsMax; i++)
            {
                uint uiCounter = 0;
                uint uiModuleCount = 1;

                while (!MinCond(values, i, uiModuleCount) && uiModuleCount <= 12000000)
                    uiModuleCount++;
                while (MaxCond(values, i, uiModuleCount))
                {                    
                    // Example: 240 W × 8 modules × 2 strings = 3840 W.
                    uint uiPower = (uint)Math.Round(values.dPowerAtMpp * uiModuleCount * i);
                                        
                    MyTypes.ButtonTableArrayStruct btValues;
                    btValues.uiNumStrings = i;
                    btValues.uiNumModules = uiModuleCount;
                    btValues.strPower = uiPower.ToString();
                    // Example: 3840 / 4750 × 100 = 80.8, shown as "81%".
                    btValues.strDimRelation = Math.Round((float)uiPower / values.NominalLeistung * 100d).ToString() + "%";
                    btValues.strWrName = values.strName;
                    btValues.bBestConfig = false;
                    btValues.iWrId = iWRID;
                    btValues.iFarbintensitaet = 0;

                    // Power inside the green band gives Green_MinMax, power below it gives Green,
                    // and power above it gives Red.
                    if( uiPower >= values.fGreenMinInv && uiPower <= values.fGreenMaxInv )
                        btValues.uiColor = (uint)ConfigColor.Green_MinMax;//Green
                    else if (uiPower <= values.fGreenMaxInv)
                        btValues.uiColor = (uint)ConfigColor.Green;
                    else
                    {
                        btValues.uiColor = (uint)ConfigColor.Red;
                        // Red rows get a colour intensity: the distance between their power and
                        // the middle of the green band, measured in steps of 1/400 of the absolute
                        // min to max power span, at least 1 W (a span below 400 W).
                        int iGreenDimensioning = (int)Math.Round((float)uiPower / values.NominalLeistung * 100d);
                        // Example with a green band of 4275 to 5225 W and absolute limits of
                        // 3562.5 to 5700 W: the middle is 4750 and the span 2138 gives 5 steps. A
                        // 5300 W row then gets |4750 - 5300| / 5 = 110.
                        int iMidGreenDimensioning = (int)Math.Round(values.fGreenMinInv + ((values.fGreenMaxInv - values.fGreenMinInv) / 2));
                        int fYellowIntensity = (int)Math.Round((float)(values.fAbsMaxInv - values.fAbsMinInv));
                        int iNumSteps = Math.Max(1, fYellowIntensity / 400);
                        int iYellowIntensity = (int)((iMidGreenDimensioning - uiPower) / iNumSteps);

                        if (iYellowIntensity < 0)
                        {
                            iYellowIntensity = -iYellowIntensity;
                        }

                        btValues.iFarbintensitaet = iYellowIntensity; 
                    }

                    // With power reduction the colour chosen above is replaced. A ratio above
                    // (nominal power / 0.7) as a percent of WROptW turns the row Blue, and
                    // anything else turns it Green. Example: "5000 W" with WROptW 5000 gives a
                    // limit of 142.86, so 143% is blue.
                    if (anlageDim.UsePowerReduction)
                    {
                        float fMaxNomPower = float.Parse(wrParamTemp.WRds[iWRID].strNomPower.Replace(" W", ""));

                        if (((int)Math.Round((float)uiPower / values.NominalLeistung * 100d)) > ((fMaxNomPower / 0.7) / wrParamTemp.WRds[iWRID].WROptW * 100)) //Check if dimrel>maxPowerReductionDimRel 
                        {
                            btValues.uiColor = (uint)ConfigColor.Blue;
                        }
                        else
                        {
                            btValues.uiColor = (uint)ConfigColor.Green;
                        }                           
                    }

                    //Die Ströme der Wechselrichter einfärben, wenn sie im Kritschen Bereich liegen...
                    double iscsumme = values.dISC * i;

                    // Runs after the power colouring, so yellow or disabled override it. Example:
                    // 9 A × 2 strings = 18 A lies within (17.6, 20] for IV_14k and gives yellow.
                    if (_currentLimitation.ContainsKey((Inverters)iWRID))
                    {
                        CurrentRange cr = _currentLimitation[(Inverters)iWRID];
                        if (iscsumme > cr.Min && iscsumme <= cr.Max)
                        {
                            btValues.uiColor = (uint)ConfigColor.Yellow;//Gelb
                        }
                        if (iscsumme > cr.Max)
                        {
                            btValues.uiColor = (uint)ConfigColor.Diabled;//diabled
                        }
                    }

                    // Rows whose colour equals uint.MaxValue are not added.
                    if (btValues.uiColor < uint.MaxValue) //Nur einfügen, wenn nicht nein
                    {
                        bt.Add(btValues);
                        uiCounter++;
                    }

                    uiModuleCount++;
                }
            }

            // Best-configuration marking only happens when the main form's flag is set. The first
            // pass flags every Green_MinMax row across all of bt, not just the rows this call
            // added.
            if (Form1.bShowBestconfig)
            {
                
                uint BestConfigCount = 0;
                float fGreenMidOptDim = 0;
                
                //zähle wie viele Best config gibt
                for (int i = 0; i < bt.Count; i++)
                {
                    MyTypes.ButtonTableArrayStruct btValues = (MyTypes.ButtonTableArrayStruct)bt[i];
                    if (btValues.uiColor == (uint)ConfigColor.Green_MinMax)
                    {
                        btValues.bBestConfig = true;
                        BestConfigCount++;
                        bt[i] = btValues;
                    }
                }

                //Wenn mehr als eine best config gibt wähle max dim unter grün
                uint BestConfigModuleCount = 0;
                // With several candidates, only those whose power is at or below the middle of the
                // green band and that pass CheckMppVltgRange stay flagged. With exactly one
                // candidate this pass is skipped and BestConfigModuleCount stays 0.
                if (BestConfigCount > 1)
                {
                    for (int i = 0; i < bt.Count; i++)
                    {
                        MyTypes.ButtonTableArrayStruct btValues = (MyTypes.ButtonTableArrayStruct)bt[i];
                        if (btValues.bBestConfig)
                        {
                            uint uiPower = (uint)Math.Round(values.dPowerAtMpp * btValues.uiNumModules * btValues.uiNumStrings);
                                                        
                            fGreenMidOptDim = values.fGreenMaxInv - ((values.fGreenMaxInv - values.fGreenMinInv) / 2);//Leistung vom Rechteckwechselrichter
                                                                                                                       
                            if ((float)Convert.ToDouble(btValues.strPower) <= fGreenMidOptDim)
                            {
                                bool temp = false;
                                temp = CheckMppVltgRange((uint)btValues.iWrId,btValues.uiNumModules);

                                if (temp == true)
                                {
                                    btValues.bBestConfig = true;
                                    BestConfigModuleCount++;
                                }
                                else
                                {
                                    btValues.bBestConfig = false;
                                }
                            }
                            else
                            {
                                btValues.bBestConfig = false;
                            }
                        }
                        bt[i] = btValues;
                    }
                }


                // When nothing survived, Green_MinMax rows are walked in list order. A row with at
                // least as many modules as the running maximum raises that maximum and is counted
                // if CheckMppVltgRange accepts it, while a row with fewer modules is unflagged.
                if (BestConfigModuleCount == 0)
                {
                    // wähle max module
                    uint uiMaxModuleCnt = 0;
                    for (int i = 0; i < bt.Count; i++)
                    {
                        MyTypes.ButtonTableArrayStruct btValues = (MyTypes.ButtonTableArrayStruct)bt[i];

                        if (btValues.uiColor == (uint)ConfigColor.Green_MinMax)
                        {
                            if (!(uiMaxModuleCnt > btValues.uiNumModules))
                            {
                                uiMaxModuleCnt = btValues.uiNumModules;
                                bool temp = false;
                                temp = CheckMppVltgRange((uint)btValues.iWrId, btValues.uiNumModules);
                                if (temp == true)
                                {
                                    btValues.bBestConfig = true;
                                    BestConfigModuleCount++;
                                }
                            }
                            else
                            {
                                btValues.bBestConfig = false;
                            }
                        }
                        bt[i] = btValues;
                    }
                }


                // With several survivors, a flagged row stays flagged only if its module count is
                // strictly greater than every earlier flagged row's count.
                if (BestConfigModuleCount > 1)
                {
                    // wähle max module
                    uint uiMaxModuleCnt = 0;
                    for (int i = 0; i < bt.Count; i++)
                    {
                        MyTypes.ButtonTableArrayStruct btValues = (MyTypes.ButtonTableArrayStruct)bt[i];

                        if (btValues.bBestConfig)
                        {
                            if (uiMaxModuleCnt < btValues.uiNumModules)
                            {
                                uiMaxModuleCnt = btValues.uiNumModules;
                                btValues.bBestConfig = true;
                                BestConfigModuleCount++;
                            }
                            else
                            {
                                btValues.bBestConfig = false;
                            }
                        }
                        bt[i] = btValues;
                    }
                }
            }
        }

        /// <summary>
        /// Berechnet für die Wechselrichterkonfiguration 
        /// </summary>
        /// <param name="uiStringsMin"></param>
        /// <param name="uiStringsMax"></param>
        /// <param name="values"></param>
        /// <param name="ic"></param>
        public static void GetInverterConfigurations(uint uiStringsMin, uint uiStringsMax, MyTypes.CalcSingleInverterStruct values, ref ArrayList ic)
        {
            // Builds the same string and module enumeration as GetTable, but without the iteration
            // cap, the colouring or the filtering; the list is cleared first.
            ic.Clear();
            for (uint uiCountStrings = uiStringsMin; uiCountStrings <= uiStringsMax; uiCountStrings++)
            {
                uint uiCounter = 0;
                uint uiCountModules = 1;

                while (!MinCond(values, uiCountStrings, uiCountModules))
                    uiCountModules++;
                while (MaxCond(values, uiCountStrings, uiCountModules))
                {
                    ulong ulPower = (uint)Math.Round(values.dPowerAtMpp * uiCountModules * uiCountStrings);
                    MyTypes.InverterConfigurationsArrayStruct invCfg = new MyTypes.InverterConfigurationsArrayStruct();

                    invCfg.uiNumStrings = uiCountStrings;
                    invCfg.uiNumModules = uiCountModules;
                    invCfg.fDimRelation = (float)(ulPower / (float)values.NominalLeistung * 100d);
                    invCfg.ulPower = ulPower;
                    // Hot-day MPP voltage of one string, for example (30 + -0.12 × (35 - 25)) × 8
                    // = 230.4, so 230 V.
                    invCfg.uiUMpp = (uint)Math.Round((values.dUMpp25 + values.dTCabs * (values.dHot - 25 + values.dTOffset)) * uiCountModules);
                    
                    ic.Add(invCfg);

                    uiCounter++;
                    uiCountModules++;
                }
            }
        }


        /// <summary>
        /// Berechnet für die Wechselrichterkonfiguration 
        /// </summary>
        /// <param name="uiStringsMin"></param>
        /// <param name="uiStringsMax"></param>
        /// <param name="values"></param>
        /// <param name="ic"></param>
        public static void GetInverterConfigurations(uint uiStringsMin, uint uiStringsMax, MyTypes.CalcSingleInverterStruct values, ref ArrayList ic, float cosphi)
        {
            // Same as the overload above, except that the ratio is also divided by cosphi.
            ic.Clear();
            for (uint uiCountStrings = uiStringsMin; uiCountStrings <= uiStringsMax; uiCountStrings++)
            {
                uint uiCounter = 0;
                uint uiCountModules = 1;

                while (!MinCond(values, uiCountStrings, uiCountModules))
                    uiCountModules++;
                while (MaxCond(values, uiCountStrings, uiCountModules))
                {
                    ulong ulPower = (uint)Math.Round(values.dPowerAtMpp * uiCountModules * uiCountStrings);
                    MyTypes.InverterConfigurationsArrayStruct invCfg = new MyTypes.InverterConfigurationsArrayStruct();

                    invCfg.uiNumStrings = uiCountStrings;
                    invCfg.uiNumModules = uiCountModules;
                    // Example: 3840 W with NominalLeistung 4512.5 and cosphi 0.95 gives 3840 /
                    // 4512.5 / 0.95 × 100 ≈ 89.6.
                    invCfg.fDimRelation = (float)(ulPower / (float)values.NominalLeistung / cosphi * 100d);
                    invCfg.ulPower = ulPower;
                    invCfg.uiUMpp = (uint)Math.Round((values.dUMpp25 + values.dTCabs * (values.dHot - 25 + values.dTOffset)) * uiCountModules);

                    ic.Add(invCfg);

                    uiCounter++;
                    uiCountModules++;
                }
            }
        }
        /// <summary>
        /// Wird benutzt, um das Minimum der
        /// Summe der Module zu finden
        /// </summary>
        /// <returns></returns>
        public static bool MinCond(MyTypes.CalcSingleInverterStruct values, uint uiStrings, uint uiNummodules)
        {
            // True once one string's hot-day MPP voltage is strictly above dUMin and the total
            // power is strictly above fAbsMinInv. Example: 28.8 V per module with dUMin 200 needs
            // 7 modules (201.6 V).
            double UOcDiff = values.dUOc25 * 1 * values.dTC * 0.01;
            double CalcAbsVoltageAtMin = (values.dUMpp25 + UOcDiff * (values.dHot - 25 + values.dTOffset)) * uiNummodules;
            int CalcAbsPowerAtMin = (int)Math.Round(values.dPowerAtMpp * uiStrings * uiNummodules);
                                   
            if (CalcAbsVoltageAtMin > values.dUMin && CalcAbsPowerAtMin > values.fAbsMinInv)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Wird benutzt, um das Maximum der
        /// Summe der Module zu finden
        /// </summary>
        /// <param name="values"></param>
        /// <param name="uiStrings"></param>
        /// <param name="uiNummodules"></param>
        /// <returns></returns>
        public static bool MaxCond(MyTypes.CalcSingleInverterStruct values, uint uiStrings, uint uiNummodules)
        {
            // Voltage ceiling, chosen by the same rule as in GetPossibleStrings.
            double maxU = 0;

            if (values.fMaxModvltg > 0) // if not null
            {
                if (values.fMaxModvltg < values.dUMax)
                {
                    maxU = values.fMaxModvltg; 
                }
                else
                {
                    maxU = values.dUMax;
                }
            }
            else
            {
                maxU = values.dUMax;
            }

            //Spannung an MPP am kältesten Tag Leerlauf
            double UOcDiff = values.dUOc25 * 1 * values.dTC * 0.01;
            // Cold-day open-circuit voltage including degradation, for example 40.8 + (-0.12) ×
            // (-35) = 45 V per module. Against a 500 V ceiling, 11 modules (495 V) pass and 12
            // (540 V) fail.
            double CalcAbsVoltageAtMax = (values.dUOcDegr25 + UOcDiff * (values.dCold - 25)) * uiNummodules;
            // The voltage test is strict, but power may equal fAbsMaxInv, unlike MinCond's strict
            // power test.
            int CalcAbsPowerAtMax = (int)Math.Round(values.dPowerAtMpp * uiStrings * uiNummodules);
                                    
            if (CalcAbsVoltageAtMax < maxU && CalcAbsPowerAtMax <= values.fAbsMaxInv)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Berechnet den Max und Min Punkt der Variablen anzahlstrings und anzahlmodule
        /// </summary>
        /// <param name="bt"></param>
        /// <param name="mm"></param>
        public static void CalcMinMax(ArrayList bt, out MyTypes.MinMaxStruct mm)
        {
            // Returns zeros for an empty list. Otherwise it takes minima and maxima of string and
            // module counts independently, so they may come from different rows.
            mm = new MyTypes.MinMaxStruct();
            mm.uiMaxModules = 0;
            mm.uiMinModules = 0;
            mm.uiMaxNumStrings = 0;
            mm.uiMinNumStrings = 0;

            if (bt.Count > 0)
            {
                MyTypes.ButtonTableArrayStruct btl = (MyTypes.ButtonTableArrayStruct)bt[0];

                mm.uiMaxNumStrings = btl.uiNumStrings;
                mm.uiMinNumStrings = btl.uiNumStrings;
                mm.uiMaxModules = btl.uiNumModules;
                mm.uiMinModules = btl.uiNumModules;

                for (int i = 1; i < bt.Count; i++)
                {
                    btl = (MyTypes.ButtonTableArrayStruct)bt[i];

                    mm.uiMaxNumStrings = Math.Max(mm.uiMaxNumStrings, btl.uiNumStrings);
                    mm.uiMinNumStrings = Math.Min(mm.uiMinNumStrings, btl.uiNumStrings);
                    mm.uiMaxModules = Math.Max(mm.uiMaxModules, btl.uiNumModules);
                    mm.uiMinModules = Math.Min(mm.uiMinModules, btl.uiNumModules);
                }
            }
        } 
        /// <summary>
        /// Berechnet den Punktewert der entsprechenden Modul-, String und Wechselrichterauswahl
        /// </summary>
        /// <param name="fDimRel"></param>
        /// <param name="uiVoltage"></param>
        /// <returns></returns>
        public static uint CalcCfgValue(float fDimRel, uint uiVoltage)
        {
            // Adds dimensioning points and voltage points. Dimensioning points are 0 for a
            // deviation from uiOptDimRel above 20 and uiEvalStartPkt below 1; otherwise they come
            // from the Mi or Pl tables, depending on the sign of the deviation.
            uint uiVltgPkt = CalcVoltagePkt(uiVoltage);
            uint uiPrelPkt;
            float fPrelDiff;

            float fDiff = fDimRel - uiOptDimRel;
            fPrelDiff = Math.Abs(fDiff);
            if (fPrelDiff > 20)
            {
                uiPrelPkt = 0;

            }
            else
            {
                if (fPrelDiff < 1)
                {
                    uiPrelPkt = uiEvalStartPkt;
                }
                else if (fDiff < 0)
                {
                    uiPrelPkt = GetDimPkt(fPrelDiff, uiEvalPktSubMi, uiEvalPktSubMiGelb);
                }
                else
                {
                    uiPrelPkt = GetDimPkt(fPrelDiff, uiEvalPktSubPl, uiEvalPktSubPlGelb);
                }
            }
            return uiPrelPkt + uiVltgPkt;
        }
        /// <summary>
        /// Gibt die absoluten Punkte zurück
        /// </summary>
        /// <param name="fDiffAbs"></param>
        /// <param name="uiEvalGood"></param>
        /// <param name="uiEvalBad"></param>
        /// <returns></returns>
        private static uint GetDimPkt(float fDiffAbs, uint[] uiEvalGood, uint[] uiEvalBad)
        {
            uint uiPkt;
            uint uiVal1;
            uint uiVal2;

            // Interpolates linearly between the table entries at the floor and ceiling of the
            // deviation, then subtracts the result from uiEvalStartPkt with a floor of 0. Example:
            // deviation 3.4 with entries 10 and 14 gives 10 + round(4 × 0.4) = 12, so a start of
            // 100 yields 88.
            float fDiffAbsFloor = (float)Math.Floor(fDiffAbs);
            float fDiffAbsCeil = (float)Math.Ceiling(fDiffAbs);

            uiVal1 = GetDimRel((uint)fDiffAbsFloor, uiEvalGood, uiEvalBad);
            uiVal2 = GetDimRel((uint)fDiffAbsCeil, uiEvalGood, uiEvalBad);

            uiPkt = uiVal1 + (uint)Math.Round(((uiVal2 - uiVal1) * (fDiffAbs - fDiffAbsFloor)));

            if (uiPkt < uiEvalStartPkt)
                return uiEvalStartPkt - uiPkt;
            else
                return 0;
        }
        /// <summary>
        /// Gibt die relativen Punkte zurück
        /// </summary>
        /// <param name="uiDiffAbs"></param>
        /// <param name="uiEvalGood"></param>
        /// <param name="uiEvalBad"></param>
        /// <returns></returns>
        private static uint GetDimRel(uint uiDiffAbs, uint[] uiEvalGood, uint[] uiEvalBad)
        {
            // Uses the normal table while uiOptDimRel minus the deviation stays at or above
            // uiMinOptDimRel, for example 100 - 3 = 97 ≥ 95. Beyond that it uses the Gelb table,
            // for example 100 - 6 = 94. This test applies to both sides of the optimum.
            if (uiOptDimRel - uiDiffAbs >= uiMinOptDimRel)
                return uiEvalGood[uiDiffAbs - 1];
            else
                return uiEvalBad[uiDiffAbs - 1];
        }
        /// <summary>
        /// Berechnet die Punktezahl der Spannung
        /// </summary>
        /// <param name="uiVoltage"></param>
        /// <returns></returns>
        public static uint CalcVoltagePkt(uint uiVoltage)
        {
            // Example: 230 V lies between 200 and 280 and earns uiEvalPkt200.
            if (uiVoltage < 200)
                return 0;
            else if (uiVoltage < 280)
                return uiEvalPkt200;
            else
                return uiEvalPkt280;
        }

        public static bool CheckMppVltgRange(uint uiWrId, uint uiModulanz)
        {
            double MppVltg = 0;
            uint maxabweichung = 5;
            // String MPP voltage from the form's static module values, with the percent
            // coefficient applied over 45 K. Example: 30 V at -0.4 gives 24.6 V, so 8 modules give
            // 196.8 V.
            MppVltg = (AnlageDim.statfMppVltg + AnlageDim.statfMppVltg * AnlageDim.statfTempK * 0.01 * 45) * uiModulanz; //45° Temp

            // Ids below 9 are rejected within 5 V of 200 or 270 (195 to 205 and 265 to 275
            // inclusive), so 196.8 V fails.
            if (uiWrId < 9)
            {
                if (MppVltg < (200 - maxabweichung) || (MppVltg > (200 + maxabweichung) && MppVltg < (270 - maxabweichung)) || MppVltg > (270 + maxabweichung))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (uiWrId >= 9 && uiWrId <= 14)
            {
                // Ids 9 to 14 are rejected from 295 to 315 and from 395 to 405; all other ids are
                // always rejected.
                if (MppVltg < (300 - maxabweichung) || (MppVltg > (310 + maxabweichung) && MppVltg < (400 - maxabweichung)) || MppVltg > (400 + maxabweichung))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static double CalcTempkPower(double dPstc, double dUstc, double dIstc, double dTkU, double dTkI, double dThot)
        {
            double dTkWert = 0;
            double dTc = dThot - 25;


            // Builds hot-day power from the voltage and current coefficients and returns its
            // change in percent per kelvin. Example: 30 V, 8 A, 240 W, -0.3, 0.05 at 65 °C gives
            // 26.4 × 8.16 = 215.4 W, so -24.6 / 96 ≈ -0.256. A dThot of 25 makes the divisor zero
            // and the result not finite.
            dTkWert = (dUstc * (1 + dTkU * 0.01 * dTc) * (dIstc * (1 + dTkI * 0.01 * dTc)) - dPstc) / (dPstc * dTc * 0.01);

            return dTkWert;
        }
    }
}
