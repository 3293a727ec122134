/*
 * Static helpers for the configurator's Windows Forms screens: checking and normalising numeric
 * text box input, two small percentage calculations, linear lookups in the inverter dataset
 * (WRParam) and the module and weather tables (KonfiguratorPC), and Win32 file-search
 * declarations. The validators take the TextBox from the sender argument, so they can be attached
 * as Validating handlers or called from them. On bad input they either cancel validation or show a
 * message whose text comes from the shared ResourceManager rm in the language held by culture.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Globalization;

using System.Runtime.InteropServices;                       // Files lesen

using System.Threading;

namespace KonfiguratorOberflaeche
{
    public sealed class StaticMethods
    {
        /// <summary>
        /// Managed copy of the Win32 find-data record, filled in by FindFirstFile and FindNextFile;
        /// fields must stay in this order because the layout is sequential.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class FindData
        {
            public int fileAttributes = 0;
            /// <summary>
            /// Each file time is split into low and high 32-bit halves.
            /// </summary>
            public int creationTime_lowDateTime = 0;
            public int creationTime_highDateTime = 0;
            public int lastAccessTime_lowDateTime = 0;
            public int lastAccessTime_highDateTime = 0;
            public int lastWriteTime_lowDateTime = 0;
            public int lastWriteTime_highDateTime = 0;
            /// <summary>
            /// The file size is nFileSizeHigh * 2^32 + nFileSizeLow.
            /// </summary>
            public int nFileSizeHigh = 0;
            public int nFileSizeLow = 0;
            public int dwReserved0 = 0;
            public int dwReserved1 = 0;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string fileName = null;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string alternateFileName = null;
        }

        /// <summary>
        /// Returns a search handle and fills findFileData with the first match; the same handle and
        /// FindData instance are then passed to FindNextFile.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindFirstFile(string fileName, [In, Out] FindData findFileData);

        /// <summary>
        /// Returns false when no further file matches; otherwise overwrites findFileData with the
        /// next entry.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool FindNextFile(IntPtr fileHandle, [In, Out] FindData findFileData);

        /// <summary>
        /// Matches "" or digits only, e.g. "007"; rejects "-1" and "1.5".
        /// </summary>
        private static string strUIntOrEmpty = "^([0-9]*)?$";
        /// <summary>
        /// Matches "", integers and decimals with either '.' or ',' as separator, e.g. "1.", ".5"
        /// and "1,5"; a lone "." or any minus sign fails.
        /// </summary>
        private static string strPosFloatOrEmpty = "^(([0-9]+(\\.|,)[0-9]*)|([0-9]*(\\.|,)[0-9]+)|([0-9]+))?$";
        /// <summary>
        /// Matches "" or a minus followed by the same number forms, e.g. "-1,5"; "3" fails.
        /// </summary>
        private static string strNegFloatOrEmpty = "^(-(([0-9]+(\\.|,)[0-9]*)|([0-9]*(\\.|,)[0-9]+)|([0-9]+)))?$";

        /// <summary>
        /// Looks up the StringTable resources in Form1's assembly; every message below is read
        /// through GetString with culture.
        /// </summary>
        public static System.Resources.ResourceManager rm =
                new System.Resources.ResourceManager("KonfiguratorOberflaeche.StringTable", typeof(Form1).Assembly);
        /// <summary>
        /// The UI culture is captured once, when the type is initialised. Form1 sets it again
        /// when it applies the saved language; other changes to the thread culture do not
        /// affect the messages.
        /// </summary>
        public static CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Signature fits a CancelEventHandler; setting e.Cancel keeps the focus in the box, and
        /// selecting all of its text lets the user retype it.
        /// </summary>
        public static void CheckUIntVals(object sender, CancelEventArgs e)
        {
            if (!CheckBUIntVals(sender, e))
            {
                e.Cancel = true;
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }

        public static bool CheckBUIntVals(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string osNumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // Only the whole-text pattern decides the result; the text is not changed.
            return Regex.IsMatch(textBox.Text, strUIntOrEmpty);
        }
        public static bool CheckUDBUIntVals(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string osNumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return Regex.IsMatch(textBox.Text, strUIntOrEmpty);
        }
        /// <summary>
        /// On success the separator is rewritten to the current culture's decimal separator, so
        /// later parsing with the current culture reads the value.
        /// </summary>
        public static void CheckFloatVals(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string osNumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

            if (!Regex.IsMatch(textBox.Text, strPosFloatOrEmpty))
            {
                e.Cancel = true;
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
            else
            {
                // convert czech and us dotes
                if (osNumberDecimalSeparator.CompareTo(",") == 0)
                {
                    // With ',' as separator, "1.5" becomes "1,5".
                    textBox.Text = Regex.Replace(textBox.Text, "\\.", ",");
                }
                else
                {
                    textBox.Text = Regex.Replace(textBox.Text, ",", ".");
                }
            }
        }
        /// <summary>
        /// Like the handler above, but reports the reason in a message box and returns the result
        /// instead of cancelling; bPositiv picks the positive or the negative pattern.
        /// </summary>
        public static bool CheckFloatVals(object sender, bool bPositiv)
        {
           
            TextBox textBox = (TextBox)sender;
            string osNumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

            if ((bPositiv  && !Regex.IsMatch(textBox.Text, strPosFloatOrEmpty)) ||
                (!bPositiv && !Regex.IsMatch(textBox.Text, strNegFloatOrEmpty)))
            {
                // Choosing the message: with bPositiv false, "3" gives ErrorValNeg; with bPositiv
                // true, "-3" gives ErrorValPos; any other mismatch such as "abc" gives
                // ErrorEingabefehler.
                if (!bPositiv && (!Regex.IsMatch(textBox.Text, "^-") || textBox.Text.CompareTo("") == 0))
                {
                    MessageBox.Show(rm.GetString("ErrorValNeg", culture));
                }
                else if (bPositiv && Regex.IsMatch(textBox.Text, "^-"))
                {
                    MessageBox.Show(rm.GetString("ErrorValPos", culture));
                }
                else
                {
                    MessageBox.Show(rm.GetString("ErrorEingabefehler", culture));
                }
                return false;
            }
            else
            {
                // convert czech and us dotes
                if (osNumberDecimalSeparator.CompareTo(",") == 0) textBox.Text = Regex.Replace(textBox.Text, "\\.", ",");
                else textBox.Text = Regex.Replace(textBox.Text, ",", ".");

                return true;
            }
        }
       
        /// <summary>
        /// Returns fUoc * 0.01 * ftcpc, so ftcpc acts as a per-hundred factor: fUoc 40 and ftcpc
        /// -0.35 give -0.14.
        /// </summary>
        public static float CalcVcFromTc(float ftcpc, float fUoc)
        {
            const float MAXTCELLPOWERCOEFFICENT = 0.01F;

            float fX;

            fX = fUoc * MAXTCELLPOWERCOEFFICENT;
            fX *= ftcpc;

            return fX;
        }
        public static float CalcMaxUFromDeg(float fdeg, float fUoc)
        {
            // Raises fUoc by fdeg percent: fUoc 40 and fdeg 10 give 44.
            return fUoc + (float)(fUoc * fdeg * 0.01);
        }
        public static bool WRNameEmptyOrOk(string strWRName, WRParam wrp)
        {
            // An empty name is accepted without scanning the dataset.
            if (strWRName.CompareTo("") == 0) return true;
            else return WRNameOk(strWRName, wrp);
        }
        public static bool WRNameOk(string strWRName, WRParam wrp)
        {
            // Substring test rather than equality: "Abc 5000 (3 MPP)" passes when a row's WRName
            // is "Abc 5000"; the first row contained in the name decides.
            foreach (WRParam.WRdsRow wrdr in wrp.WRds)
            {
                if (strWRName.Contains(wrdr.WRName))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CountryAndCityOk(string strCountry, string strCity, KonfiguratorPC  conf)
        {
            foreach (KonfiguratorPC.WetterDBRow wdr in conf.WetterDB)
            {
                // String CompareTo is culture-sensitive; both land id and place name must compare
                // equal in the same row.
                if (wdr.LandId.CompareTo(strCountry) == 0 &&
                    wdr.OrtName.CompareTo(strCity) == 0)
                {
                    return true;
                }
            }
            // On failure the missing country and city are appended to the message, under the
            // ErrorLoadCfg caption.
            MessageBox.Show(rm.GetString("ErrorLocation", culture) + " " + strCountry + " " + strCity, rm.GetString("ErrorLoadCfg", culture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        public static bool ManufacturerAndModuleNameOk(string strManufacturer,
                                                       string strModuleName, 
                                                       KonfiguratorPC conf)
        {
            foreach (KonfiguratorPC.ModulRow MRow in conf.Modul)
            {
                if (MRow.HerstellerId.CompareTo(strManufacturer) == 0 &&
                    MRow.ModulId.CompareTo(strModuleName) == 0)
                {
                    return true;
                }
            }
            MessageBox.Show(rm.GetString("ErrorModule", culture) + " " + strManufacturer + " " + strModuleName, rm.GetString("ErrorLoadCfg", culture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        /// <summary>
        /// row is assigned only on a match; when false is returned, the caller's reference is left
        /// as it was.
        /// </summary>
        public static bool GetModule(ref KonfiguratorPC.ModulRow row,string strManu, string strMod, KonfiguratorPC conf)
        {
            foreach (KonfiguratorPC.ModulRow MRow in conf.Modul)
            {
                if (MRow.HerstellerId.CompareTo(strManu) == 0 &&
                    MRow.ModulId.CompareTo(strMod) == 0)
                {
                    row = MRow;
                    return true;
                }
            }
            return false;
        }
        public static int GetInvId(string strInvName, WRParam wrp)
        {
            for (int i = 0; i < wrp.WRds.Count; i++)
            {
                // Cuts the name at the "(" and also drops the character before it: for "Abc 5000
                // (3 MPP)" the "(" is at 9, so Substring(0, 8) gives "Abc 5000".
                int iPos = strInvName.IndexOf("(");

                if (iPos != -1)
                {
                    strInvName = strInvName.Substring(0, iPos-1).Trim();
                }
                if (strInvName == wrp.WRds[i].WRName) return (int)wrp.WRds[i].WRId;
            }
            // 0 is returned when no row has the name.
            return 0;
        }
        public static bool GetInvb3Phase(string strInvName, WRParam wrp)
        {
            for (int i = 0; i < wrp.WRds.Count; i++)
            {
                int iPos = strInvName.IndexOf("(");

                if (iPos != -1)
                {
                    strInvName = strInvName.Substring(0, iPos-1).Trim();
                }
                // Same name trimming as GetInvId; returns the row's P3 flag, or false when no row
                // has the name.
                if (strInvName == wrp.WRds[i].WRName) return (bool)wrp.WRds[i].P3;
            }
            return false;
        }
        public static string GetInvName(int iInvId, WRParam wrp)
        {
            for (int i = 0; i < wrp.WRds.Count; i++)
            {
                if (wrp.WRds[i].WRId == iInvId) return wrp.WRds[i].WRName;
            }
            // An unknown id gives an empty string.
            return "";
        }
        public static bool GetIsStrinControlWR(int iInvId, WRParam wrp)
        {
            // iInvId is used as the row position in WRds, not compared with WRId.
            bool bResult = wrp.WRds[iInvId].bIsStringCntrlWR;
            return bResult;
        }
        /// <summary>
        /// Wraps a non-empty string in asterisks without doubling them: "abc" becomes "*abc*",
        /// "*abc" becomes "*abc*", and "" stays "".
        /// </summary>
        public static string CreateAstString(string str)
        {
            if (str.Length > 0 && str[0] != '*')
            {
                str = "*" + str;
            }
            if (str.Length > 0 && str[str.Length - 1] != '*')
            {
                str += "*";
            }

            return str;
        }
        public static double MyDoubleParse(string str )
        {
            // Strips every asterisk, as added by CreateAstString, then parses with the current
            // culture, so "*1,5*" reads as 1.5 where ',' is the decimal separator; text that is
            // not a number after stripping makes Double.Parse throw.
            str = str.Replace("*", "");
            return Double.Parse(str);
        }
    }
}
