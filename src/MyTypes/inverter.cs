/*
 * Holds an inverter's name, id, voltage limits and nominal power. The values are set directly,
 * copied from another Inverter, or taken from the matching entry of a WRParam's WRds list.
 */
using System;

namespace MyTypes
{
    public struct Inverter
    {
        public String WRName;
        public float Min_x0020_Spannung;
        public float Max_x0020_Spannung;
        public float NominalLeistung;
        public UInt32 uiInvId;

        /// <summary>
        /// Of the five power arguments, only inOptLeistung is stored, and it becomes
        /// NominalLeistung.
        /// </summary>
        public Inverter(String inWRName, UInt32 uiInInvId, float inMin_x0020_Spannung, float inMax_x0020_Spannung,
            float inAbsMinLeistung, float inMinLeistungGr, float inOptLeistung, float inMaxLeistungGr, float inAbsMaxLeistung)
        {
            WRName = inWRName;
            Min_x0020_Spannung = inMin_x0020_Spannung;
            Max_x0020_Spannung = inMax_x0020_Spannung;
            NominalLeistung = inOptLeistung;
            uiInvId = uiInInvId;
        }

        public Inverter(Inverter inv)
        {
            WRName = inv.WRName;
            Min_x0020_Spannung = inv.Min_x0020_Spannung;
            Max_x0020_Spannung = inv.Max_x0020_Spannung;
            NominalLeistung = inv.NominalLeistung;
            uiInvId = inv.uiInvId;
        }

        /// <summary>
        /// Compares each WRds entry's WRName with strWRName cut before its first "(" and trimmed,
        /// so "X (2)" matches "X". The fields then come from the first matching entry.
        /// </summary>
        public Inverter(KonfiguratorOberflaeche.WRParam param, String strWRName, int iSelMounting, bool bForSingleInv)
        {
            int iPos;
            for (iPos = 0; iPos < param.WRds.Count; iPos++)
            {
                int iSubPos = strWRName.IndexOf("(");
                if (iSubPos != -1) strWRName = strWRName.Substring(0, iSubPos).Trim(); // Klammer abschneiden
                if (strWRName == param.WRds[iPos].WRName) break;
            }

            // iPos is where the search loop stopped, which is the index of the first match.
            WRName = param.WRds[iPos].WRName;
            uiInvId = param.WRds[iPos].WRId;
            Min_x0020_Spannung = param.WRds[iPos].MinU;
            Max_x0020_Spannung = param.WRds[iPos].MaxU;
            float fSoll;
            float fMinU;
            float fMaxU;
            float fPMin;
            float fPMax;
            // Passes the found index iPos and the selected mounting. NominalLeistung below is
            // still taken from WROptW.
            KonfiguratorOberflaeche.BasicConfigAlg.GetMountingValues(iSelMounting, param, iPos, bForSingleInv, out fSoll, out fMinU, out fMaxU, out fPMin, out fPMax);
            NominalLeistung = (float)param.WRds[iPos].WROptW;

            UInt32 uiAnzeigeIndex = param.WRds[iPos].uiAnzeigeIndex; // nur damit der Indexer berechnet wird
        }

    }
}
