using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	public class SummaryPanel : System.Windows.Forms.UserControl
	{
		#region Konstruktoren

		public SummaryPanel()
		{
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();

            this.lblModulData.Text = StaticMethods.rm.GetString("ModData", StaticMethods.culture);
            this.lblModultyp.Text = StaticMethods.rm.GetString("LabelModul", StaticMethods.culture);
            this.lblLeerlaufvltgÜ.Text = StaticMethods.rm.GetString("ModulOcv", StaticMethods.culture);
            this.lblKurzschlussstromÜ.Text = StaticMethods.rm.GetString("ModulScc", StaticMethods.culture);
            this.lblMppVltg25.Text = String.Format(StaticMethods.rm.GetString("LabelMppUTemp", StaticMethods.culture), "25");
            this.lblMppStrom25.Text = String.Format(StaticMethods.rm.GetString("LabelMppITemp", StaticMethods.culture), "25");
            this.lblMppPower25.Text = String.Format(StaticMethods.rm.GetString("LabelMppPTemp", StaticMethods.culture), "25");
            this.lbltempLeerÜ.Text = StaticMethods.rm.GetString("ModulTempkoefOcv", StaticMethods.culture);
            this.lblModTempMin.Text = StaticMethods.rm.GetString("LabelModTempMin", StaticMethods.culture);
            this.lblModultempMax.Text = StaticMethods.rm.GetString("LabelModTempMax", StaticMethods.culture);
            this.lblHerstellerÜ.Text = StaticMethods.rm.GetString("LabelModulHersteller", StaticMethods.culture);

            this.label6.Text = StaticMethods.rm.GetString("LabelConfiperIG", StaticMethods.culture);
            this.label4.Text = StaticMethods.rm.GetString("LabelLegendeModStrang", StaticMethods.culture);
            this.label5.Text = StaticMethods.rm.GetString("LabelAnzStrings", StaticMethods.culture);
           
            this.label11.Text = StaticMethods.rm.GetString("LabelKabelproIG", StaticMethods.culture);
            this.label9.Text = String.Format(StaticMethods.rm.GetString("LabelTo", StaticMethods.culture), StaticMethods.rm.GetString("LabelInverter", StaticMethods.culture));
            this.label10.Text = String.Format(StaticMethods.rm.GetString("LabelTo", StaticMethods.culture), StaticMethods.rm.GetString("LabelACnet", StaticMethods.culture));
            this.lblStringCntrlConfiguration2.Text = StaticMethods.rm.GetString("LabelConfigforStrCtrl", StaticMethods.culture);
            this.lblAnzStrcntrl1_2.Text = String.Format("{0} 1:", StaticMethods.rm.GetString("LabelAnzStrforStrCtrl", StaticMethods.culture));
            this.lblAnzStrcntrl2_2.Text = String.Format("{0} 2:", StaticMethods.rm.GetString("LabelAnzStrforStrCtrl", StaticMethods.culture));
            this.lblMaxKanalStrings2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelMaxStrKanal", StaticMethods.culture));
            this.lblMaxDcStrings2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelMaxStrDCin", StaticMethods.culture));
            this.lblErhLeervorSTC.Text = String.Format("{0}:", StaticMethods.rm.GetString("ModulDegpercent", StaticMethods.culture));
            
		}

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows.Forms Designer generierter Code

		private string strAnschlussStringCtrl12525 = "String Control 125/25";
		private string strAnschlussStringCtrl25025 = "String Control 250/25";

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private GroupBox groupBox1;
        private Label label6;
        private Label label4;
        private Label label5;
        private Label labelGak1;
        private Label label11;
        private Label label9;
        private Label label10;
        private Label label12;
        private Label label15;
        private Label label17;
        private Label label18;
        private Label NumInv;
        private Label labelIG;
        private Label NumStrings;
        private Label NumMod;
        private Label NumGak;
        private Label PVL;
        private Label GAKL;
        private Label ACL;
        private Label GakSec;
        private Label WRSec;
        private Label NetSec;
        private Label labelGakmm;
        private Label labelToGak;
        private Label labelGakm;
        private Label lblMaxLeerSTC;
        private Label lblMaxVltgvorStc;
        private Label lblAnzStrcntrl1Val;
        private Label lblAnzStrcntrl2Val;
        private Label lblMaxKanalStringsVal;
        private Label lblMaxDcStringsVal;
        private Label lblerhLeerV;
        private Label LblTempkoeffVC;
        private Label lblPmpp;
        private Label lblImpp;
        private Label lblVmpp25;
        private Label lblIk;
        private Label lblLeerVltg;
        private Label lblModTyp;
        private Label lblHerst;
        private Label lblErhLeervorSTC;
        private Label lbltempLeerÜ;
        private Label lblMppPower25;
        private Label lblMppStrom25;
        private Label lblMppVltg25;
        private Label lblKurzschlussstromÜ;
        private Label lblLeerlaufvltgÜ;
        private Label lblModultyp;
        private Label lblHerstellerÜ;
        private Label lblTempKooeffProzent;
        private Label lblModulData;
        private Label lblErhLeerVolt;
        private Label lblModTempMin;
        private Label lblModultempMax;
        private Label lblMinModTempValue;
        private Label lblMaxModTempVal;
        private Label lblStringCntrlConfiguration2;
        private Label lblAnzStrcntrl1_2;
        private Label lblAnzStrcntrl2_2;
        private Label lblMaxKanalStrings2;
        private Label lblMaxDcStrings2;
        #endregion

		#region Eigene Implementierung

		private void InitializeComponent()

		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryPanel));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblMaxDcStrings2 = new System.Windows.Forms.Label();
			this.lblMaxKanalStrings2 = new System.Windows.Forms.Label();
			this.lblAnzStrcntrl2_2 = new System.Windows.Forms.Label();
			this.lblAnzStrcntrl1_2 = new System.Windows.Forms.Label();
			this.lblErhLeervorSTC = new System.Windows.Forms.Label();
			this.lblStringCntrlConfiguration2 = new System.Windows.Forms.Label();
			this.lblMaxModTempVal = new System.Windows.Forms.Label();
			this.lblMinModTempValue = new System.Windows.Forms.Label();
			this.lblModultempMax = new System.Windows.Forms.Label();
			this.lblModTempMin = new System.Windows.Forms.Label();
			this.lblErhLeerVolt = new System.Windows.Forms.Label();
			this.lblerhLeerV = new System.Windows.Forms.Label();
			this.LblTempkoeffVC = new System.Windows.Forms.Label();
			this.lblPmpp = new System.Windows.Forms.Label();
			this.lblImpp = new System.Windows.Forms.Label();
			this.lblVmpp25 = new System.Windows.Forms.Label();
			this.lblIk = new System.Windows.Forms.Label();
			this.lblLeerVltg = new System.Windows.Forms.Label();
			this.lblModTyp = new System.Windows.Forms.Label();
			this.lbltempLeerÜ = new System.Windows.Forms.Label();
			this.lblMppPower25 = new System.Windows.Forms.Label();
			this.lblMppStrom25 = new System.Windows.Forms.Label();
			this.lblMppVltg25 = new System.Windows.Forms.Label();
			this.lblKurzschlussstromÜ = new System.Windows.Forms.Label();
			this.lblLeerlaufvltgÜ = new System.Windows.Forms.Label();
			this.lblModultyp = new System.Windows.Forms.Label();
			this.lblHerstellerÜ = new System.Windows.Forms.Label();
			this.lblTempKooeffProzent = new System.Windows.Forms.Label();
			this.lblModulData = new System.Windows.Forms.Label();
			this.lblAnzStrcntrl1Val = new System.Windows.Forms.Label();
			this.lblAnzStrcntrl2Val = new System.Windows.Forms.Label();
			this.lblMaxKanalStringsVal = new System.Windows.Forms.Label();
			this.lblMaxDcStringsVal = new System.Windows.Forms.Label();
			this.lblMaxLeerSTC = new System.Windows.Forms.Label();
			this.lblMaxVltgvorStc = new System.Windows.Forms.Label();
			this.labelGakmm = new System.Windows.Forms.Label();
			this.NumInv = new System.Windows.Forms.Label();
			this.labelIG = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.NumStrings = new System.Windows.Forms.Label();
			this.NumMod = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.NumGak = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelGak1 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.GakSec = new System.Windows.Forms.Label();
			this.WRSec = new System.Windows.Forms.Label();
			this.NetSec = new System.Windows.Forms.Label();
			this.labelGakm = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.PVL = new System.Windows.Forms.Label();
			this.GAKL = new System.Windows.Forms.Label();
			this.ACL = new System.Windows.Forms.Label();
			this.lblHerst = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.labelToGak = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.lblMaxDcStrings2);
			this.groupBox1.Controls.Add(this.lblMaxKanalStrings2);
			this.groupBox1.Controls.Add(this.lblAnzStrcntrl2_2);
			this.groupBox1.Controls.Add(this.lblAnzStrcntrl1_2);
			this.groupBox1.Controls.Add(this.lblErhLeervorSTC);
			this.groupBox1.Controls.Add(this.lblStringCntrlConfiguration2);
			this.groupBox1.Controls.Add(this.lblMaxModTempVal);
			this.groupBox1.Controls.Add(this.lblMinModTempValue);
			this.groupBox1.Controls.Add(this.lblModultempMax);
			this.groupBox1.Controls.Add(this.lblModTempMin);
			this.groupBox1.Controls.Add(this.lblErhLeerVolt);
			this.groupBox1.Controls.Add(this.lblerhLeerV);
			this.groupBox1.Controls.Add(this.LblTempkoeffVC);
			this.groupBox1.Controls.Add(this.lblPmpp);
			this.groupBox1.Controls.Add(this.lblImpp);
			this.groupBox1.Controls.Add(this.lblVmpp25);
			this.groupBox1.Controls.Add(this.lblIk);
			this.groupBox1.Controls.Add(this.lblLeerVltg);
			this.groupBox1.Controls.Add(this.lblModTyp);
			this.groupBox1.Controls.Add(this.lbltempLeerÜ);
			this.groupBox1.Controls.Add(this.lblMppPower25);
			this.groupBox1.Controls.Add(this.lblMppStrom25);
			this.groupBox1.Controls.Add(this.lblMppVltg25);
			this.groupBox1.Controls.Add(this.lblKurzschlussstromÜ);
			this.groupBox1.Controls.Add(this.lblLeerlaufvltgÜ);
			this.groupBox1.Controls.Add(this.lblModultyp);
			this.groupBox1.Controls.Add(this.lblHerstellerÜ);
			this.groupBox1.Controls.Add(this.lblTempKooeffProzent);
			this.groupBox1.Controls.Add(this.lblModulData);
			this.groupBox1.Controls.Add(this.lblAnzStrcntrl1Val);
			this.groupBox1.Controls.Add(this.lblAnzStrcntrl2Val);
			this.groupBox1.Controls.Add(this.lblMaxKanalStringsVal);
			this.groupBox1.Controls.Add(this.lblMaxDcStringsVal);
			this.groupBox1.Controls.Add(this.lblMaxLeerSTC);
			this.groupBox1.Controls.Add(this.lblMaxVltgvorStc);
			this.groupBox1.Controls.Add(this.labelGakmm);
			this.groupBox1.Controls.Add(this.NumInv);
			this.groupBox1.Controls.Add(this.labelIG);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.NumStrings);
			this.groupBox1.Controls.Add(this.NumMod);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.NumGak);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.labelGak1);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.GakSec);
			this.groupBox1.Controls.Add(this.WRSec);
			this.groupBox1.Controls.Add(this.NetSec);
			this.groupBox1.Controls.Add(this.labelGakm);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.PVL);
			this.groupBox1.Controls.Add(this.GAKL);
			this.groupBox1.Controls.Add(this.ACL);
			this.groupBox1.Controls.Add(this.lblHerst);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.labelToGak);
			this.groupBox1.Controls.Add(this.label9);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblMaxDcStrings2
			// 
			resources.ApplyResources(this.lblMaxDcStrings2, "lblMaxDcStrings2");
			this.lblMaxDcStrings2.Name = "lblMaxDcStrings2";
			// 
			// lblMaxKanalStrings2
			// 
			resources.ApplyResources(this.lblMaxKanalStrings2, "lblMaxKanalStrings2");
			this.lblMaxKanalStrings2.Name = "lblMaxKanalStrings2";
			// 
			// lblAnzStrcntrl2_2
			// 
			resources.ApplyResources(this.lblAnzStrcntrl2_2, "lblAnzStrcntrl2_2");
			this.lblAnzStrcntrl2_2.Name = "lblAnzStrcntrl2_2";
			// 
			// lblAnzStrcntrl1_2
			// 
			resources.ApplyResources(this.lblAnzStrcntrl1_2, "lblAnzStrcntrl1_2");
			this.lblAnzStrcntrl1_2.Name = "lblAnzStrcntrl1_2";
			// 
			// lblErhLeervorSTC
			// 
			resources.ApplyResources(this.lblErhLeervorSTC, "lblErhLeervorSTC");
			this.lblErhLeervorSTC.Name = "lblErhLeervorSTC";
			// 
			// lblStringCntrlConfiguration2
			// 
			resources.ApplyResources(this.lblStringCntrlConfiguration2, "lblStringCntrlConfiguration2");
			this.lblStringCntrlConfiguration2.Name = "lblStringCntrlConfiguration2";
			// 
			// lblMaxModTempVal
			// 
			resources.ApplyResources(this.lblMaxModTempVal, "lblMaxModTempVal");
			this.lblMaxModTempVal.Name = "lblMaxModTempVal";
			// 
			// lblMinModTempValue
			// 
			resources.ApplyResources(this.lblMinModTempValue, "lblMinModTempValue");
			this.lblMinModTempValue.Name = "lblMinModTempValue";
			// 
			// lblModultempMax
			// 
			resources.ApplyResources(this.lblModultempMax, "lblModultempMax");
			this.lblModultempMax.Name = "lblModultempMax";
			// 
			// lblModTempMin
			// 
			resources.ApplyResources(this.lblModTempMin, "lblModTempMin");
			this.lblModTempMin.Name = "lblModTempMin";
			// 
			// lblErhLeerVolt
			// 
			resources.ApplyResources(this.lblErhLeerVolt, "lblErhLeerVolt");
			this.lblErhLeerVolt.Name = "lblErhLeerVolt";
			// 
			// lblerhLeerV
			// 
			resources.ApplyResources(this.lblerhLeerV, "lblerhLeerV");
			this.lblerhLeerV.Name = "lblerhLeerV";
			// 
			// LblTempkoeffVC
			// 
			resources.ApplyResources(this.LblTempkoeffVC, "LblTempkoeffVC");
			this.LblTempkoeffVC.Name = "LblTempkoeffVC";
			// 
			// lblPmpp
			// 
			resources.ApplyResources(this.lblPmpp, "lblPmpp");
			this.lblPmpp.Name = "lblPmpp";
			// 
			// lblImpp
			// 
			resources.ApplyResources(this.lblImpp, "lblImpp");
			this.lblImpp.Name = "lblImpp";
			// 
			// lblVmpp25
			// 
			resources.ApplyResources(this.lblVmpp25, "lblVmpp25");
			this.lblVmpp25.Name = "lblVmpp25";
			// 
			// lblIk
			// 
			resources.ApplyResources(this.lblIk, "lblIk");
			this.lblIk.Name = "lblIk";
			// 
			// lblLeerVltg
			// 
			resources.ApplyResources(this.lblLeerVltg, "lblLeerVltg");
			this.lblLeerVltg.Name = "lblLeerVltg";
			// 
			// lblModTyp
			// 
			resources.ApplyResources(this.lblModTyp, "lblModTyp");
			this.lblModTyp.Name = "lblModTyp";
			// 
			// lbltempLeerÜ
			// 
			resources.ApplyResources(this.lbltempLeerÜ, "lbltempLeerÜ");
			this.lbltempLeerÜ.Name = "lbltempLeerÜ";
			// 
			// lblMppPower25
			// 
			resources.ApplyResources(this.lblMppPower25, "lblMppPower25");
			this.lblMppPower25.Name = "lblMppPower25";
			// 
			// lblMppStrom25
			// 
			resources.ApplyResources(this.lblMppStrom25, "lblMppStrom25");
			this.lblMppStrom25.Name = "lblMppStrom25";
			// 
			// lblMppVltg25
			// 
			resources.ApplyResources(this.lblMppVltg25, "lblMppVltg25");
			this.lblMppVltg25.Name = "lblMppVltg25";
			// 
			// lblKurzschlussstromÜ
			// 
			resources.ApplyResources(this.lblKurzschlussstromÜ, "lblKurzschlussstromÜ");
			this.lblKurzschlussstromÜ.Name = "lblKurzschlussstromÜ";
			// 
			// lblLeerlaufvltgÜ
			// 
			resources.ApplyResources(this.lblLeerlaufvltgÜ, "lblLeerlaufvltgÜ");
			this.lblLeerlaufvltgÜ.Name = "lblLeerlaufvltgÜ";
			// 
			// lblModultyp
			// 
			resources.ApplyResources(this.lblModultyp, "lblModultyp");
			this.lblModultyp.Name = "lblModultyp";
			// 
			// lblHerstellerÜ
			// 
			resources.ApplyResources(this.lblHerstellerÜ, "lblHerstellerÜ");
			this.lblHerstellerÜ.Name = "lblHerstellerÜ";
			// 
			// lblTempKooeffProzent
			// 
			resources.ApplyResources(this.lblTempKooeffProzent, "lblTempKooeffProzent");
			this.lblTempKooeffProzent.Name = "lblTempKooeffProzent";
			// 
			// lblModulData
			// 
			resources.ApplyResources(this.lblModulData, "lblModulData");
			this.lblModulData.Name = "lblModulData";
			// 
			// lblAnzStrcntrl1Val
			// 
			resources.ApplyResources(this.lblAnzStrcntrl1Val, "lblAnzStrcntrl1Val");
			this.lblAnzStrcntrl1Val.Name = "lblAnzStrcntrl1Val";
			// 
			// lblAnzStrcntrl2Val
			// 
			resources.ApplyResources(this.lblAnzStrcntrl2Val, "lblAnzStrcntrl2Val");
			this.lblAnzStrcntrl2Val.Name = "lblAnzStrcntrl2Val";
			// 
			// lblMaxKanalStringsVal
			// 
			resources.ApplyResources(this.lblMaxKanalStringsVal, "lblMaxKanalStringsVal");
			this.lblMaxKanalStringsVal.Name = "lblMaxKanalStringsVal";
			// 
			// lblMaxDcStringsVal
			// 
			resources.ApplyResources(this.lblMaxDcStringsVal, "lblMaxDcStringsVal");
			this.lblMaxDcStringsVal.Name = "lblMaxDcStringsVal";
			// 
			// lblMaxLeerSTC
			// 
			resources.ApplyResources(this.lblMaxLeerSTC, "lblMaxLeerSTC");
			this.lblMaxLeerSTC.Name = "lblMaxLeerSTC";
			// 
			// lblMaxVltgvorStc
			// 
			resources.ApplyResources(this.lblMaxVltgvorStc, "lblMaxVltgvorStc");
			this.lblMaxVltgvorStc.Name = "lblMaxVltgvorStc";
			// 
			// labelGakmm
			// 
			resources.ApplyResources(this.labelGakmm, "labelGakmm");
			this.labelGakmm.Name = "labelGakmm";
			// 
			// NumInv
			// 
			resources.ApplyResources(this.NumInv, "NumInv");
			this.NumInv.Name = "NumInv";
			// 
			// labelIG
			// 
			resources.ApplyResources(this.labelIG, "labelIG");
			this.labelIG.Name = "labelIG";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// NumStrings
			// 
			resources.ApplyResources(this.NumStrings, "NumStrings");
			this.NumStrings.Name = "NumStrings";
			// 
			// NumMod
			// 
			resources.ApplyResources(this.NumMod, "NumMod");
			this.NumMod.Name = "NumMod";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// NumGak
			// 
			resources.ApplyResources(this.NumGak, "NumGak");
			this.NumGak.Name = "NumGak";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// labelGak1
			// 
			resources.ApplyResources(this.labelGak1, "labelGak1");
			this.labelGak1.Name = "labelGak1";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// GakSec
			// 
			resources.ApplyResources(this.GakSec, "GakSec");
			this.GakSec.Name = "GakSec";
			// 
			// WRSec
			// 
			resources.ApplyResources(this.WRSec, "WRSec");
			this.WRSec.Name = "WRSec";
			// 
			// NetSec
			// 
			resources.ApplyResources(this.NetSec, "NetSec");
			this.NetSec.Name = "NetSec";
			// 
			// labelGakm
			// 
			resources.ApplyResources(this.labelGakm, "labelGakm");
			this.labelGakm.Name = "labelGakm";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// PVL
			// 
			resources.ApplyResources(this.PVL, "PVL");
			this.PVL.Name = "PVL";
			// 
			// GAKL
			// 
			resources.ApplyResources(this.GAKL, "GAKL");
			this.GAKL.Name = "GAKL";
			// 
			// ACL
			// 
			resources.ApplyResources(this.ACL, "ACL");
			this.ACL.Name = "ACL";
			// 
			// lblHerst
			// 
			resources.ApplyResources(this.lblHerst, "lblHerst");
			this.lblHerst.Name = "lblHerst";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// labelToGak
			// 
			resources.ApplyResources(this.labelToGak, "labelToGak");
			this.labelToGak.Name = "labelToGak";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// SummaryPanel
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "SummaryPanel";
			resources.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		public void SetData(KabelBer kabelber, uint uiNumInv, uint uiId)
		{
			string strIG, strGak;
			string strACname, strVspLeself, strVspStrGAK, strvspStrAC, strGakSec, strWRSec, strNetsec;
			uint wStrings, wMod, wGak;

            string strStringCtrl1, strStringCtrl2, strMaxStrKanal, strMaxStrDCin;
			uint ulME;

			kabelber.GetSummaryData(out strIG, out wStrings, out wMod, out wGak, out strGak, out strACname, out strVspLeself, out strVspStrGAK, out strvspStrAC, out strGakSec, out strWRSec, out strNetsec, out strStringCtrl1, out strStringCtrl2, out strMaxStrKanal, out strMaxStrDCin, out ulME);

            groupBox1.Text = StaticMethods.rm.GetString("LabelSub", StaticMethods.culture) + " " + uiId.ToString();
			labelIG.Text = strIG;
            NumInv.Text = String.Format(StaticMethods.rm.GetString("LabelNumInvs", StaticMethods.culture), uiNumInv.ToString());
			NumStrings.Text = wStrings.ToString();
			NumMod.Text = wMod.ToString();
			NumGak.Text = wGak.ToString();

            labelGak1.Text = String.Format(StaticMethods.rm.GetString("LabelNum", StaticMethods.culture), strGak);
            
            
            labelToGak.Text = String.Format(StaticMethods.rm.GetString("LabelTo", StaticMethods.culture), strGak);
			GakSec.Text = strGakSec;
			WRSec.Text = strWRSec;
			NetSec.Text = strNetsec;

			int VspLeself = Convert.ToInt32(strVspLeself) * (int)wStrings;
			PVL.Text = VspLeself.ToString();
			long VspGakLe = Convert.ToInt32(strVspStrGAK) * 2 * ulME * wGak;
			GAKL.Text = VspGakLe.ToString();
			int VspAC = Convert.ToInt32(strvspStrAC);
			ACL.Text = VspAC.ToString();

			if (wGak == 0)
			{
				labelGak1.Visible = false;
				NumGak.Visible = false;
				labelToGak.Visible = false;
				labelGakmm.Visible = false;
				labelGakm.Visible = false;
				GakSec.Visible = false;
				PVL.Visible = false;
				WRSec.Text = strGakSec;
				GAKL.Text = VspLeself.ToString();
			}
			else
			{
				labelGak1.Visible = true;
				NumGak.Visible = true;
				labelToGak.Visible = true;
				labelGakmm.Visible = true;
				labelGakm.Visible = true;
				GakSec.Visible = true;
				PVL.Visible = true;
			}

			if (strGak.Equals(strAnschlussStringCtrl12525) || strGak.Equals(strAnschlussStringCtrl25025))
			{
				this.lblStringCntrlConfiguration2.Visible = true;
				this.lblAnzStrcntrl1_2.Visible = true;
				this.lblAnzStrcntrl1Val.Visible = true;
                this.lblAnzStrcntrl1Val.Text = strStringCtrl1.Remove(strStringCtrl1.IndexOf(" "), strStringCtrl1.Length - strStringCtrl1.IndexOf(" "));
				if (wGak > 1)
				{
					this.lblAnzStrcntrl2_2.Visible = true;
                    this.lblAnzStrcntrl2Val.Text = strStringCtrl2.Remove(strStringCtrl2.IndexOf(" "), strStringCtrl2.Length - strStringCtrl2.IndexOf(" "));
					this.lblAnzStrcntrl2Val.Visible = true;
				}
				else
				{
					this.lblAnzStrcntrl2_2.Visible = false;
					this.lblAnzStrcntrl2Val.Visible = false;
				}
				if (strMaxStrKanal != "0")
				{
					this.lblMaxKanalStrings2.Visible = true;
					this.lblMaxKanalStringsVal.Text = strMaxStrKanal;
					this.lblMaxKanalStringsVal.Visible = true;
					this.lblMaxDcStrings2.Visible = true;
					this.lblMaxDcStringsVal.Text = strMaxStrDCin;
					this.lblMaxDcStringsVal.Visible = true;
				}
				else
				{
					this.lblMaxKanalStrings2.Visible = false;
					this.lblMaxDcStrings2.Visible = false;
					this.lblMaxDcStringsVal.Visible = false;
					this.lblMaxKanalStringsVal.Visible = false;
				}
			}
			else
			{
				this.lblStringCntrlConfiguration2.Visible = false;
				this.lblAnzStrcntrl1_2.Visible = false;
				this.lblAnzStrcntrl1Val.Visible = false;
				this.lblAnzStrcntrl2_2.Visible = false;
				this.lblAnzStrcntrl2Val.Visible = false;
				this.lblMaxKanalStrings2.Visible = false;
				this.lblMaxKanalStringsVal.Visible = false;
				this.lblMaxDcStrings2.Visible = false;
				this.lblMaxDcStringsVal.Visible = false;
			}

			lblHerst.Text = AnlageDim.statStrHersteller;
			lblModTyp.Text = AnlageDim.statStrModultyp;

			lblHerst.Text = AnlageDim.statStrHersteller;
			lblModTyp.Text = AnlageDim.statStrModultyp;

			lblLeerVltg.Text = AnlageDim.statfLeerlaufVlg + " V";
			lblIk.Text = AnlageDim.statfIk + " A";
			lblVmpp25.Text = AnlageDim.statfMppVltg + " V";
			lblImpp.Text = AnlageDim.statfMppI + " A";
			lblPmpp.Text = (AnlageDim.statfMppVltg * AnlageDim.statfMppI) + " W";

			lblTempKooeffProzent.Text = AnlageDim.statfTempK.ToString("F3") + " %/C°";
			LblTempkoeffVC.Text = StaticMethods.CalcVcFromTc(AnlageDim.statfTempK, AnlageDim.statfLeerlaufVlg).ToString("F3") + " V/°C";

			lblerhLeerV.Text = AnlageDim.statfLeerVtgSTC + " %";
			lblErhLeerVolt.Text = StaticMethods.CalcMaxUFromDeg(AnlageDim.statfLeerVtgSTC, AnlageDim.statfLeerlaufVlg) + " V";
			lblMaxLeerSTC.Text = StaticMethods.CalcMaxUFromDeg(AnlageDim.statfLeerVtgSTC, AnlageDim.statfLeerlaufVlg) + " V";
			lblMinModTempValue.Text = AnlageDim.strModTempMin + "°C";
			lblMinModTempValue.Text = AnlageDim.statiModTempMin + "°C";
			lblMaxModTempVal.Text = AnlageDim.strModTempMax + "°C";
			lblMaxModTempVal.Text = AnlageDim.statiModTempMax + "°C";
		}
		#endregion
	}
}
