/*
 * Loads evaluation parameters from the XML resource embedded in the assembly and copies them into
 * the static fields of BasicConfigAlg. LoadData must run before GetData; GetData takes only the
 * first row of each table. A table without rows leaves its BasicConfigAlg values unchanged.
 * SaveData, SetVisible and Show have empty bodies.
 */
using System.IO;
using System.Windows.Forms;
using System.Resources;


namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Summary for EditParam
	/// </summary>
	public class EditParam 
	{		
		public const bool bIsEditable=false;		
		public WRParam wrParam1;		
		public MyTypes.ParamChangedDelegate paramchanged;

		public EditParam()
		{			
			wrParam1=new WRParam();			
		}

		/// <summary>
		/// strInExePath is not read; the data always comes from the manifest resource. Any
		/// exception, including a missing resource stream, is swallowed. GetData then finds only
		/// the rows read so far.
		/// </summary>
		public void LoadData(string strInExePath) 
		{
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                Stream s = a.GetManifestResourceStream("KonfiguratorOberflaeche.param.xml");
                wrParam1.ReadXml(s);
            }
            catch { }
        }
		
		public void SaveData() 
		{
			
		}

		/// <summary>
		/// Each table is checked on its own, so a missing table leaves only its own target values
		/// as they were. Only row [0] is used; further rows are ignored.
		/// </summary>
		public void GetData()
		{
			if(wrParam1.PunktU.Count>0)
			{
				BasicConfigAlg.uiEvalStartPkt=wrParam1.PunktU[0].StartPkt;
				BasicConfigAlg.uiEvalPkt200=wrParam1.PunktU[0].Pkt200;
				BasicConfigAlg.uiEvalPkt280=wrParam1.PunktU[0].Pkt280;

				//Punkte, die die Evalpunkte 200 bzw 280 abdecken (ähnliche URs und MPP-Punkte auf der Kennlinie)
				//API                        RES      P1 - P5
				//evalpunkt 200				  P6-P10   WS1(60) - WS11(400)
				//             				  P11-P15  WS21(60) - WS31(400)
				//evalpunkt 280				  P16-P21  WS12(60) - WS21(400)
				
				//folgende Angaben dienen dazu, vom Evalpunkt 200 bzw 280 weg zu gehen und Module relativ zu diesen zu finden

			}
			// P1 to P20 map to indexes 0 to 19 in order, so uiEvalPktSubPl needs at least 20
			// elements or the assignment throws IndexOutOfRangeException.
			if(wrParam1.abwPlus.Count>0)
			{
				BasicConfigAlg.uiEvalPktSubPl[0]=wrParam1.abwPlus[0].P1;
				BasicConfigAlg.uiEvalPktSubPl[1]=wrParam1.abwPlus[0].P2;
				BasicConfigAlg.uiEvalPktSubPl[2]=wrParam1.abwPlus[0].P3;
				BasicConfigAlg.uiEvalPktSubPl[3]=wrParam1.abwPlus[0].P4;
				BasicConfigAlg.uiEvalPktSubPl[4]=wrParam1.abwPlus[0].P5;				
				
				BasicConfigAlg.uiEvalPktSubPl[5]=wrParam1.abwPlus[0].P6;
				BasicConfigAlg.uiEvalPktSubPl[6]=wrParam1.abwPlus[0].P7;
				BasicConfigAlg.uiEvalPktSubPl[7]=wrParam1.abwPlus[0].P8;
				BasicConfigAlg.uiEvalPktSubPl[8]=wrParam1.abwPlus[0].P9;
				BasicConfigAlg.uiEvalPktSubPl[9]=wrParam1.abwPlus[0].P10;				
				
				BasicConfigAlg.uiEvalPktSubPl[10]=wrParam1.abwPlus[0].P11;
				BasicConfigAlg.uiEvalPktSubPl[11]=wrParam1.abwPlus[0].P12;
				BasicConfigAlg.uiEvalPktSubPl[12]=wrParam1.abwPlus[0].P13;
				BasicConfigAlg.uiEvalPktSubPl[13]=wrParam1.abwPlus[0].P14;
				BasicConfigAlg.uiEvalPktSubPl[14]=wrParam1.abwPlus[0].P15;				

				BasicConfigAlg.uiEvalPktSubPl[15]=wrParam1.abwPlus[0].P16;
				BasicConfigAlg.uiEvalPktSubPl[16]=wrParam1.abwPlus[0].P17;
				BasicConfigAlg.uiEvalPktSubPl[17]=wrParam1.abwPlus[0].P18;
				BasicConfigAlg.uiEvalPktSubPl[18]=wrParam1.abwPlus[0].P19;
				BasicConfigAlg.uiEvalPktSubPl[19]=wrParam1.abwPlus[0].P20;				
			}
			// Same mapping for M1 to M20 into uiEvalPktSubMi.
			if(wrParam1.abwMinus.Count>0)
			{
				BasicConfigAlg.uiEvalPktSubMi[0]=wrParam1.abwMinus[0].M1;
				BasicConfigAlg.uiEvalPktSubMi[1]=wrParam1.abwMinus[0].M2;
				BasicConfigAlg.uiEvalPktSubMi[2]=wrParam1.abwMinus[0].M3;
				BasicConfigAlg.uiEvalPktSubMi[3]=wrParam1.abwMinus[0].M4;
				BasicConfigAlg.uiEvalPktSubMi[4]=wrParam1.abwMinus[0].M5;				
				
				BasicConfigAlg.uiEvalPktSubMi[5]=wrParam1.abwMinus[0].M6;
				BasicConfigAlg.uiEvalPktSubMi[6]=wrParam1.abwMinus[0].M7;
				BasicConfigAlg.uiEvalPktSubMi[7]=wrParam1.abwMinus[0].M8;
				BasicConfigAlg.uiEvalPktSubMi[8]=wrParam1.abwMinus[0].M9;
				BasicConfigAlg.uiEvalPktSubMi[9]=wrParam1.abwMinus[0].M10;				
				
				BasicConfigAlg.uiEvalPktSubMi[10]=wrParam1.abwMinus[0].M11;
				BasicConfigAlg.uiEvalPktSubMi[11]=wrParam1.abwMinus[0].M12;
				BasicConfigAlg.uiEvalPktSubMi[12]=wrParam1.abwMinus[0].M13;
				BasicConfigAlg.uiEvalPktSubMi[13]=wrParam1.abwMinus[0].M14;
				BasicConfigAlg.uiEvalPktSubMi[14]=wrParam1.abwMinus[0].M15;				

				BasicConfigAlg.uiEvalPktSubMi[15]=wrParam1.abwMinus[0].M16;
				BasicConfigAlg.uiEvalPktSubMi[16]=wrParam1.abwMinus[0].M17;
				BasicConfigAlg.uiEvalPktSubMi[17]=wrParam1.abwMinus[0].M18;
				BasicConfigAlg.uiEvalPktSubMi[18]=wrParam1.abwMinus[0].M19;
				BasicConfigAlg.uiEvalPktSubMi[19]=wrParam1.abwMinus[0].M20;
			}

			// The Gelb tables fill separate arrays with the same 20-element layout as abwPlus and
			// abwMinus.
			if(wrParam1.abwPlusGelb.Count>0)
			{
				BasicConfigAlg.uiEvalPktSubPlGelb[0]=wrParam1.abwPlusGelb[0].P1;
				BasicConfigAlg.uiEvalPktSubPlGelb[1]=wrParam1.abwPlusGelb[0].P2;
				BasicConfigAlg.uiEvalPktSubPlGelb[2]=wrParam1.abwPlusGelb[0].P3;
				BasicConfigAlg.uiEvalPktSubPlGelb[3]=wrParam1.abwPlusGelb[0].P4;
				BasicConfigAlg.uiEvalPktSubPlGelb[4]=wrParam1.abwPlusGelb[0].P5;				
				
				BasicConfigAlg.uiEvalPktSubPlGelb[5]=wrParam1.abwPlusGelb[0].P6;
				BasicConfigAlg.uiEvalPktSubPlGelb[6]=wrParam1.abwPlusGelb[0].P7;
				BasicConfigAlg.uiEvalPktSubPlGelb[7]=wrParam1.abwPlusGelb[0].P8;
				BasicConfigAlg.uiEvalPktSubPlGelb[8]=wrParam1.abwPlusGelb[0].P9;
				BasicConfigAlg.uiEvalPktSubPlGelb[9]=wrParam1.abwPlusGelb[0].P10;				
				
				BasicConfigAlg.uiEvalPktSubPlGelb[10]=wrParam1.abwPlusGelb[0].P11;
				BasicConfigAlg.uiEvalPktSubPlGelb[11]=wrParam1.abwPlusGelb[0].P12;
				BasicConfigAlg.uiEvalPktSubPlGelb[12]=wrParam1.abwPlusGelb[0].P13;
				BasicConfigAlg.uiEvalPktSubPlGelb[13]=wrParam1.abwPlusGelb[0].P14;
				BasicConfigAlg.uiEvalPktSubPlGelb[14]=wrParam1.abwPlusGelb[0].P15;				

				BasicConfigAlg.uiEvalPktSubPlGelb[15]=wrParam1.abwPlusGelb[0].P16;
				BasicConfigAlg.uiEvalPktSubPlGelb[16]=wrParam1.abwPlusGelb[0].P17;
				BasicConfigAlg.uiEvalPktSubPlGelb[17]=wrParam1.abwPlusGelb[0].P18;
				BasicConfigAlg.uiEvalPktSubPlGelb[18]=wrParam1.abwPlusGelb[0].P19;
				BasicConfigAlg.uiEvalPktSubPlGelb[19]=wrParam1.abwPlusGelb[0].P20;				
			}
			if(wrParam1.abwMinusGelb.Count>0)
			{
				BasicConfigAlg.uiEvalPktSubMiGelb[0]=wrParam1.abwMinusGelb[0].M1;
				BasicConfigAlg.uiEvalPktSubMiGelb[1]=wrParam1.abwMinusGelb[0].M2;
				BasicConfigAlg.uiEvalPktSubMiGelb[2]=wrParam1.abwMinusGelb[0].M3;
				BasicConfigAlg.uiEvalPktSubMiGelb[3]=wrParam1.abwMinusGelb[0].M4;
				BasicConfigAlg.uiEvalPktSubMiGelb[4]=wrParam1.abwMinusGelb[0].M5;				
				
				BasicConfigAlg.uiEvalPktSubMiGelb[5]=wrParam1.abwMinusGelb[0].M6;
				BasicConfigAlg.uiEvalPktSubMiGelb[6]=wrParam1.abwMinusGelb[0].M7;
				BasicConfigAlg.uiEvalPktSubMiGelb[7]=wrParam1.abwMinusGelb[0].M8;
				BasicConfigAlg.uiEvalPktSubMiGelb[8]=wrParam1.abwMinusGelb[0].M9;
				BasicConfigAlg.uiEvalPktSubMiGelb[9]=wrParam1.abwMinusGelb[0].M10;				
				
				BasicConfigAlg.uiEvalPktSubMiGelb[10]=wrParam1.abwMinusGelb[0].M11;
				BasicConfigAlg.uiEvalPktSubMiGelb[11]=wrParam1.abwMinusGelb[0].M12;
				BasicConfigAlg.uiEvalPktSubMiGelb[12]=wrParam1.abwMinusGelb[0].M13;
				BasicConfigAlg.uiEvalPktSubMiGelb[13]=wrParam1.abwMinusGelb[0].M14;
				BasicConfigAlg.uiEvalPktSubMiGelb[14]=wrParam1.abwMinusGelb[0].M15;				

				BasicConfigAlg.uiEvalPktSubMiGelb[15]=wrParam1.abwMinusGelb[0].M16;
				BasicConfigAlg.uiEvalPktSubMiGelb[16]=wrParam1.abwMinusGelb[0].M17;
				BasicConfigAlg.uiEvalPktSubMiGelb[17]=wrParam1.abwMinusGelb[0].M18;
				BasicConfigAlg.uiEvalPktSubMiGelb[18]=wrParam1.abwMinusGelb[0].M19;
				BasicConfigAlg.uiEvalPktSubMiGelb[19]=wrParam1.abwMinusGelb[0].M20;
			}

		}

		public void SetVisible()
		{
		}

		
		public void Show()
		{
			 
		}

	}
}
