/*
 * Provides a WinForms user control for entering the plant data: country, location, mounting,
 * orientation, module, and either a module count or a power. Selections are copied to the sibling
 * panel siBrother and to static fields on AnlageDim, while calculation, search, navigation and
 * guideline work are forwarded to the AnlageDim instance adMain. Nearly every input handler first
 * calls ClearLayout, which hides the three result group boxes and resets the last calculated AC
 * power, so results never stay on screen after their inputs change. The checkable inverter list is
 * handled as fixed index ranges per family. Flags per family keep the "check all / uncheck all"
 * labels in step, and the active guideline can grey out and uncheck entries. Both adMain and
 * siBrother must be assigned from outside before the user interacts, since the handlers use them
 * without null checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Zusammenfassung für ModCalc.
	/// </summary>
	public class ModCalc : System.Windows.Forms.UserControl
	{
		#region Attributes & Components

		/// <summary>
		/// The AnlageDim instance that receives forwarded calculation, search and navigation calls
		/// and owns ActiveGuideline. It is assigned from outside and never set in this class.
		/// </summary>
		public AnlageDim adMain;
		/// <summary>
		/// The companion panel whose combo boxes are kept in step by index. Most selection changes
		/// here are copied to its matching control.
		/// </summary>
		public SingelInvPanel siBrother;
		/// <summary>
		/// Each bUnCheck flag is true while at least one list entry of its family is checked, so
		/// the family's label offers "uncheck". The ClickChSelInv handlers decide which way to
		/// toggle from these flags, and listviewCheckstateChanged recomputes them from the list.
		/// </summary>
		public bool bUnCheckIG;
		public bool bUnCheckIGplus;
		public bool bUnCheckIGTL;
		public bool bUnCheckIGCL;
		public bool bUnCheckIGXL;
		public bool bUnCheckGalvo;
		public bool bUnCheckSymo;
        private System.Windows.Forms.Label lblModFav;
		/// <summary>
		/// Entries hold "manufacturer -- module" text, which cmbModFav_SelectedIndexChanged splits
		/// at the " -- " separator.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbModFav;

		private System.Windows.Forms.Label label64;
		/// <summary>
		/// A checkbox list whose item positions identify inverter families; see the ranges in
		/// listviewCheckstateChanged.
		/// </summary>
		public System.Windows.Forms.ListView GRInvListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label lblInverter;
		public System.Windows.Forms.Label lbl_Modulspezi;
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblLocationInfo;
		public System.Windows.Forms.Button SearchComb;
		public System.Windows.Forms.GroupBox InvGroup1;
		public System.Windows.Forms.Label NumInv1;
		private System.Windows.Forms.Label lblCountofModuls1;
		private System.Windows.Forms.Label lblPVPower1;
		private System.Windows.Forms.Label lbl_MaxPVI1;
		public System.Windows.Forms.Label labelMPP25_1;
		public System.Windows.Forms.Label labelMPP1;
		public System.Windows.Forms.Label labelUoc1;
		private System.Windows.Forms.Label lblAnzStrings1;
		private System.Windows.Forms.Label lblAnzModString1;
		private System.Windows.Forms.Label lblAnzInverter1;
		public System.Windows.Forms.Label NumMod1;
		public System.Windows.Forms.Label NumStr1;
		public System.Windows.Forms.Label NumPVMod1;
		public System.Windows.Forms.Label PVPower1;
		public System.Windows.Forms.Label MaxPVCur1;
		public System.Windows.Forms.Label ActMpp1;
		public System.Windows.Forms.Label Mpp251;
		public System.Windows.Forms.Label UllAct1;
		public System.Windows.Forms.Label labelNext;
		public System.Windows.Forms.PictureBox pictureBoxNext;
		public System.Windows.Forms.Label lbl_Rechne;
		public System.Windows.Forms.PictureBox pictureBox4;
		public System.Windows.Forms.PictureBox pictureBox5;
		public System.Windows.Forms.Label lbl_Vorschleage;
		public System.Windows.Forms.ComboBox comboNumInv;
		private System.Windows.Forms.Label lbl_Inverterkombis;
		public System.Windows.Forms.Button UseSearch;
		public System.Windows.Forms.RadioButton rbNumMod;
		public System.Windows.Forms.TextBox NumModules;
		private System.Windows.Forms.Label lbl_Modultyp;
		public System.Windows.Forms.ComboBox ManufacturerCombo2;
		private System.Windows.Forms.Label lbl_Hersteller;
		public System.Windows.Forms.ComboBox ModuleNameCombo2;
		public System.Windows.Forms.RadioButton rbPower;
		public System.Windows.Forms.TextBox GAPower;
		public System.Windows.Forms.ComboBox abwS2;
		public System.Windows.Forms.ComboBox azimut2;
		private System.Windows.Forms.Label lbl_Montage;
		public System.Windows.Forms.ComboBox MountCombo2;
		private System.Windows.Forms.Label lbl_Winkel;
		private System.Windows.Forms.Label lbl_Abwv0;
		public System.Windows.Forms.ComboBox LocationCombo2;
		private System.Windows.Forms.Label lblLand;
		private System.Windows.Forms.Label lblStandort;
		public System.Windows.Forms.ComboBox CountryCombo2;
		private System.Windows.Forms.Label lblSelection;
		public System.Windows.Forms.Label lblAllIG;
		public System.Windows.Forms.PictureBox pictureBox2;
		public System.Windows.Forms.GroupBox InvGroup2;
		public System.Windows.Forms.Label NumInv2;
		private System.Windows.Forms.Label lblCountofModuls2;
		private System.Windows.Forms.Label lblPVPower2;
		private System.Windows.Forms.Label lbl_MaxPVI2;
		public System.Windows.Forms.Label labelMPP25_2;
		public System.Windows.Forms.Label labelMPP2;
		public System.Windows.Forms.Label labelUoc2;
		private System.Windows.Forms.Label lblAnzStrings2;
		private System.Windows.Forms.Label lblAnzModString2;
		private System.Windows.Forms.Label lblAnzInverter2;
		public System.Windows.Forms.Label NumMod2;
		public System.Windows.Forms.Label NumStr2;
		public System.Windows.Forms.Label NumPVMod2;
		public System.Windows.Forms.Label PVPower2;
		public System.Windows.Forms.Label MaxPVCur2;
		public System.Windows.Forms.Label ActMpp2;
		public System.Windows.Forms.Label Mpp252;
		public System.Windows.Forms.Label UllAct2;
		public System.Windows.Forms.Label actTryMod;
		public System.Windows.Forms.GroupBox InvGroup3;
		public System.Windows.Forms.Label NumInv3;
		private System.Windows.Forms.Label lblCountofModuls3;
		private System.Windows.Forms.Label lblPVPower3;
		private System.Windows.Forms.Label lbl_MaxPVI3;
		public System.Windows.Forms.Label labelMPP25_3;
		public System.Windows.Forms.Label labelMPP3;
		public System.Windows.Forms.Label labelUoc3;
		private System.Windows.Forms.Label lblAnzStrings3;
		private System.Windows.Forms.Label lblAnzModString3;
		private System.Windows.Forms.Label lblAnzInverter3;
		public System.Windows.Forms.Label NumMod3;
		public System.Windows.Forms.Label NumStr3;
		public System.Windows.Forms.Label NumPVMod3;
		public System.Windows.Forms.Label PVPower3;
		public System.Windows.Forms.Label MaxPVCur3;
		public System.Windows.Forms.Label ActMpp3;
		public System.Windows.Forms.Label Mpp253;
		public System.Windows.Forms.Label UllAct3;
		public System.Windows.Forms.Label NoConfigText;
		public System.Windows.Forms.CheckBox cbSymEinsp;
		public System.Windows.Forms.Label lblErhLeerlaufVltg;
		/// <summary>
		/// Holds a yes/no question. Either button hides it, sets AnlageDim.bUseDegrFaktors and
		/// shows the calculate and proposal links again.
		/// </summary>
		public System.Windows.Forms.Panel panelErhLeerlaufVltg;
		public System.Windows.Forms.Button bttErhLeerlaufVltg;
		public System.Windows.Forms.Button bttUseErh;
		public System.Windows.Forms.Label lblErhBerAsk;
		public System.Windows.Forms.Label lblAllIGplus;
		public System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Label lblAllTL;
        public System.Windows.Forms.PictureBox pictureBox6;
        public System.Windows.Forms.PictureBox pictureBox7;
        public System.Windows.Forms.Label lblAllIGCL;
        public System.Windows.Forms.Label lblnotTLkompatible;
        /// <summary>
        /// Designer limits give a range of 0.8 to 1 in steps of 0.01; the decimal scale 1 gives 0.8
        /// and scale 2 gives 0.01. It is shown only while a BdewGuideline is active.
        /// </summary>
        public System.Windows.Forms.NumericUpDown cosPhi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCosPhi;
        public System.Windows.Forms.Label lblGroundNeed;
        public System.Windows.Forms.Label lblGermanyOnly;
        public System.Windows.Forms.Label lblAllXl;
        public System.Windows.Forms.PictureBox pictureBox8;
        public System.Windows.Forms.Label txtModCalcNotice;
        private System.Windows.Forms.Label lblGuidelineName;
        private System.Windows.Forms.Label lblChosenGuideline;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblGuidelines;
        public System.Windows.Forms.PictureBox pictureBox9;
        /// <summary>
        /// Holds a second cos phi spinner with the same limits as cosPhi plus an OK button. It is
        /// shown from outside through MakeVdeArNPanelVisible.
        /// </summary>
        public System.Windows.Forms.Panel vdeArN4105Panel;
        public System.Windows.Forms.Label lblCosPhi4105;
        public System.Windows.Forms.Button btnCosPhi4105Ok;
        public System.Windows.Forms.NumericUpDown cosPhi4105;
        private System.Windows.Forms.Label lblStandards;
        public Label lblAllGalvo;
        public PictureBox pictureBox10;
        public PictureBox pictureBox11;
        public Label lblAllSymo;

        /// <summary>
        /// Stays false until Load. Until then, ItemChecked events from the list do not run
        /// listviewCheckstateChanged, for example when items are checked while the list is being
        /// filled.
        /// </summary>
        private bool bload = false;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Static, so every instance shares the value. ClickCalc sets it after each calculation.
        /// </summary>
        public static bool bResetCableLengths = false;
        #endregion

        #region ModCalc

        /// <summary>
        /// Enables double buffering, builds the designer controls, then replaces their texts with
        /// localized strings from StaticMethods.rm.
        /// </summary>
        public ModCalc()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();
            // These assignments must follow InitializeComponent, because ApplyResources there sets
            // the texts first and these overwrite them.
            lblSelection.Text = StaticMethods.rm.GetString("LabelSelection", StaticMethods.culture);
            lblLocationInfo.Text = StaticMethods.rm.GetString("LabelLocationInfo", StaticMethods.culture);
            lblStandort.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelStandort", StaticMethods.culture));
            lblLand.Text = String.Format("{0}:", StaticMethods.rm.GetString("Staat", StaticMethods.culture));
            lbl_Montage.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelMontage", StaticMethods.culture));
            lbl_Abwv0.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAbweichungv0", StaticMethods.culture));
            lbl_Winkel.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelWinkel", StaticMethods.culture));
            lbl_Inverterkombis.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelInverterkombis", StaticMethods.culture));
            lbl_Hersteller.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelModulHersteller", StaticMethods.culture));
            lbl_Modultyp.Text = String.Format("{0}:", StaticMethods.rm.GetString("ModulTyp", StaticMethods.culture));
            lblModFav.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelModulFavoriten", StaticMethods.culture));
            lbl_Modulspezi.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelModulSpez", StaticMethods.culture));
            rbNumMod.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModul", StaticMethods.culture));
            rbPower.Text = StaticMethods.rm.GetString("LabelPower", StaticMethods.culture);
            cbSymEinsp.Text = StaticMethods.rm.GetString("LabelSymEinspeise", StaticMethods.culture);
            lbl_Rechne.Text = StaticMethods.rm.GetString("LabelCalc", StaticMethods.culture);
            lbl_Vorschleage.Text = StaticMethods.rm.GetString("LabelVorschlaege", StaticMethods.culture);
            UseSearch.Text = StaticMethods.rm.GetString("LabelUebernehmen", StaticMethods.culture);
            SearchComb.Text = StaticMethods.rm.GetString("LabelSearch", StaticMethods.culture);
            labelNext.Text = StaticMethods.rm.GetString("ButtonWeiter", StaticMethods.culture);
            bttErhLeerlaufVltg.Text = StaticMethods.rm.GetString("NEIN", StaticMethods.culture);
            bttUseErh.Text = StaticMethods.rm.GetString("JA", StaticMethods.culture);
            lblErhLeerlaufVltg.Text = StaticMethods.rm.GetString("ErrorErhULLvStab", StaticMethods.culture);
            columnHeader1.Text = StaticMethods.rm.GetString("LabelInverter", StaticMethods.culture);
            lblInverter.Text = String.Format("  {0}", StaticMethods.rm.GetString("LabelInverter", StaticMethods.culture));
            lblCountofModuls1.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModuls", StaticMethods.culture));
            lblCountofModuls2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModuls", StaticMethods.culture));
            lblCountofModuls3.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModuls", StaticMethods.culture));
            lblPVPower1.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVLeistung", StaticMethods.culture));
            lblPVPower2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVLeistung", StaticMethods.culture));
            lblPVPower3.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVLeistung", StaticMethods.culture));
            lbl_MaxPVI1.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVImax", StaticMethods.culture));
            lbl_MaxPVI2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVImax", StaticMethods.culture));
            lbl_MaxPVI3.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVImax", StaticMethods.culture));
            lblAnzModString1.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModulproString", StaticMethods.culture));
            lblAnzModString2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModulproString", StaticMethods.culture));
            lblAnzModString3.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModulproString", StaticMethods.culture));
            lblAnzStrings1.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzStrings", StaticMethods.culture));
            lblAnzStrings2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzStrings", StaticMethods.culture));
            lblAnzStrings3.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzStrings", StaticMethods.culture));
            lblAnzInverter1.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzInverter", StaticMethods.culture));
            lblAnzInverter2.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzInverter", StaticMethods.culture));
            lblAnzInverter3.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzInverter", StaticMethods.culture));
            lblErhBerAsk.Text = StaticMethods.rm.GetString("ErrorErhBerAsk", StaticMethods.culture);
            lblCosPhi.Text = String.Format("{0}:", StaticMethods.rm.GetString("CosPhiTextEW", StaticMethods.culture));
            lblGroundNeed.Text = String.Format("{0}!", StaticMethods.rm.GetString("ModulTlkompatibel", StaticMethods.culture));
            lblGermanyOnly.Text = StaticMethods.rm.GetString("MsgGermanyOnly", StaticMethods.culture);
            txtModCalcNotice.Text = StaticMethods.rm.GetString("ModCalcNotice100Inv", StaticMethods.culture);
            lblChosenGuideline.Text = StaticMethods.rm.GetString("ChosenGuideline", StaticMethods.culture);
            lblGuidelines.Text = StaticMethods.rm.GetString("Normenauswahl", StaticMethods.culture);
            btnCosPhi4105Ok.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
            lblCosPhi4105.Text = StaticMethods.rm.GetString("CosPhiByVdeArN4105", StaticMethods.culture);
            // Items.Clear drops the selection, so the index is saved and restored around the
            // refill with localized mounting names. Index 0 is the mounting that ChangeMounting2
            // treats specially.
            int save = MountCombo2.SelectedIndex;
            MountCombo2.Items.Clear();
            MountCombo2.Items.AddRange(new object[] {
                                                        StaticMethods.rm.GetString("Montagetrack", StaticMethods.culture),
                                                        StaticMethods.rm.GetString("Montagefrei", StaticMethods.culture),
                                                        StaticMethods.rm.GetString("Montageintegr", StaticMethods.culture),
                                                        StaticMethods.rm.GetString("Montageaufdach", StaticMethods.culture)});
            MountCombo2.SelectedIndex = save;
            lblStandards.Text = StaticMethods.rm.GetString("StandardsAndGuidelines", StaticMethods.culture);
            lblnotTLkompatible.Text = StaticMethods.rm.GetString("MsgNotTLKomatible", StaticMethods.culture);

		    // The flags begin in the "check" state to match an empty list, since nothing is
		    // checked yet.
		    bUnCheckIG = false;
            bUnCheckIGplus = false;
            bUnCheckIGTL = false;
            bUnCheckIGCL = false;
            bUnCheckIGXL = false;

            if (GRInvListView.CheckedItems.Count > 0)
                MessageBox.Show("Checked Items present!");
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here, and only when called from Dispose rather
			// than a finalizer.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated. It creates the controls, applies layout and texts from the resource
        /// file, and wires every event handler. KeyPress filters both number boxes, and a label
        /// plus a picture share each of the next, calculate and proposal actions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModCalc));
            this.label64 = new System.Windows.Forms.Label();
            this.GRInvListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblInverter = new System.Windows.Forms.Label();
            this.lbl_Modulspezi = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLocationInfo = new System.Windows.Forms.Label();
            this.SearchComb = new System.Windows.Forms.Button();
            this.InvGroup1 = new System.Windows.Forms.GroupBox();
            this.NumInv1 = new System.Windows.Forms.Label();
            this.lblCountofModuls1 = new System.Windows.Forms.Label();
            this.lblPVPower1 = new System.Windows.Forms.Label();
            this.lbl_MaxPVI1 = new System.Windows.Forms.Label();
            this.labelMPP25_1 = new System.Windows.Forms.Label();
            this.labelMPP1 = new System.Windows.Forms.Label();
            this.labelUoc1 = new System.Windows.Forms.Label();
            this.lblAnzStrings1 = new System.Windows.Forms.Label();
            this.lblAnzModString1 = new System.Windows.Forms.Label();
            this.lblAnzInverter1 = new System.Windows.Forms.Label();
            this.NumMod1 = new System.Windows.Forms.Label();
            this.NumStr1 = new System.Windows.Forms.Label();
            this.NumPVMod1 = new System.Windows.Forms.Label();
            this.PVPower1 = new System.Windows.Forms.Label();
            this.MaxPVCur1 = new System.Windows.Forms.Label();
            this.ActMpp1 = new System.Windows.Forms.Label();
            this.Mpp251 = new System.Windows.Forms.Label();
            this.UllAct1 = new System.Windows.Forms.Label();
            this.panelErhLeerlaufVltg = new System.Windows.Forms.Panel();
            this.lblErhLeerlaufVltg = new System.Windows.Forms.Label();
            this.bttUseErh = new System.Windows.Forms.Button();
            this.bttErhLeerlaufVltg = new System.Windows.Forms.Button();
            this.lblErhBerAsk = new System.Windows.Forms.Label();
            this.vdeArN4105Panel = new System.Windows.Forms.Panel();
            this.cosPhi4105 = new System.Windows.Forms.NumericUpDown();
            this.lblCosPhi4105 = new System.Windows.Forms.Label();
            this.btnCosPhi4105Ok = new System.Windows.Forms.Button();
            this.labelNext = new System.Windows.Forms.Label();
            this.pictureBoxNext = new System.Windows.Forms.PictureBox();
            this.lbl_Rechne = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lbl_Vorschleage = new System.Windows.Forms.Label();
            this.comboNumInv = new System.Windows.Forms.ComboBox();
            this.lbl_Inverterkombis = new System.Windows.Forms.Label();
            this.UseSearch = new System.Windows.Forms.Button();
            this.rbNumMod = new System.Windows.Forms.RadioButton();
            this.NumModules = new System.Windows.Forms.TextBox();
            this.lbl_Modultyp = new System.Windows.Forms.Label();
            this.ManufacturerCombo2 = new System.Windows.Forms.ComboBox();
            this.lbl_Hersteller = new System.Windows.Forms.Label();
            this.ModuleNameCombo2 = new System.Windows.Forms.ComboBox();
            this.rbPower = new System.Windows.Forms.RadioButton();
            this.GAPower = new System.Windows.Forms.TextBox();
            this.abwS2 = new System.Windows.Forms.ComboBox();
            this.azimut2 = new System.Windows.Forms.ComboBox();
            this.lbl_Montage = new System.Windows.Forms.Label();
            this.MountCombo2 = new System.Windows.Forms.ComboBox();
            this.lbl_Winkel = new System.Windows.Forms.Label();
            this.lbl_Abwv0 = new System.Windows.Forms.Label();
            this.LocationCombo2 = new System.Windows.Forms.ComboBox();
            this.lblLand = new System.Windows.Forms.Label();
            this.lblStandort = new System.Windows.Forms.Label();
            this.CountryCombo2 = new System.Windows.Forms.ComboBox();
            this.lblSelection = new System.Windows.Forms.Label();
            this.lblAllIG = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.InvGroup2 = new System.Windows.Forms.GroupBox();
            this.NumInv2 = new System.Windows.Forms.Label();
            this.lblCountofModuls2 = new System.Windows.Forms.Label();
            this.lblPVPower2 = new System.Windows.Forms.Label();
            this.lbl_MaxPVI2 = new System.Windows.Forms.Label();
            this.labelMPP25_2 = new System.Windows.Forms.Label();
            this.labelMPP2 = new System.Windows.Forms.Label();
            this.labelUoc2 = new System.Windows.Forms.Label();
            this.lblAnzStrings2 = new System.Windows.Forms.Label();
            this.lblAnzModString2 = new System.Windows.Forms.Label();
            this.lblAnzInverter2 = new System.Windows.Forms.Label();
            this.NumMod2 = new System.Windows.Forms.Label();
            this.NumStr2 = new System.Windows.Forms.Label();
            this.NumPVMod2 = new System.Windows.Forms.Label();
            this.PVPower2 = new System.Windows.Forms.Label();
            this.MaxPVCur2 = new System.Windows.Forms.Label();
            this.ActMpp2 = new System.Windows.Forms.Label();
            this.Mpp252 = new System.Windows.Forms.Label();
            this.UllAct2 = new System.Windows.Forms.Label();
            this.actTryMod = new System.Windows.Forms.Label();
            this.InvGroup3 = new System.Windows.Forms.GroupBox();
            this.NumInv3 = new System.Windows.Forms.Label();
            this.lblCountofModuls3 = new System.Windows.Forms.Label();
            this.lblPVPower3 = new System.Windows.Forms.Label();
            this.lbl_MaxPVI3 = new System.Windows.Forms.Label();
            this.labelMPP25_3 = new System.Windows.Forms.Label();
            this.labelMPP3 = new System.Windows.Forms.Label();
            this.labelUoc3 = new System.Windows.Forms.Label();
            this.lblAnzStrings3 = new System.Windows.Forms.Label();
            this.lblAnzModString3 = new System.Windows.Forms.Label();
            this.lblAnzInverter3 = new System.Windows.Forms.Label();
            this.NumMod3 = new System.Windows.Forms.Label();
            this.NumStr3 = new System.Windows.Forms.Label();
            this.NumPVMod3 = new System.Windows.Forms.Label();
            this.PVPower3 = new System.Windows.Forms.Label();
            this.MaxPVCur3 = new System.Windows.Forms.Label();
            this.ActMpp3 = new System.Windows.Forms.Label();
            this.Mpp253 = new System.Windows.Forms.Label();
            this.UllAct3 = new System.Windows.Forms.Label();
            this.NoConfigText = new System.Windows.Forms.Label();
            this.cbSymEinsp = new System.Windows.Forms.CheckBox();
            this.lblAllIGplus = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblModFav = new System.Windows.Forms.Label();
            this.cmbModFav = new System.Windows.Forms.ComboBox();
            this.lblAllTL = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblAllIGCL = new System.Windows.Forms.Label();
            this.lblnotTLkompatible = new System.Windows.Forms.Label();
            this.cosPhi = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCosPhi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblGuidelines = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.lblGuidelineName = new System.Windows.Forms.Label();
            this.lblChosenGuideline = new System.Windows.Forms.Label();
            this.lblGroundNeed = new System.Windows.Forms.Label();
            this.lblGermanyOnly = new System.Windows.Forms.Label();
            this.lblAllXl = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.txtModCalcNotice = new System.Windows.Forms.Label();
            this.lblStandards = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblAllGalvo = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lblAllSymo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.InvGroup1.SuspendLayout();
            this.panelErhLeerlaufVltg.SuspendLayout();
            this.vdeArN4105Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cosPhi4105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.InvGroup2.SuspendLayout();
            this.InvGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cosPhi)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.SuspendLayout();
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // GRInvListView
            // 
            this.GRInvListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRInvListView.CheckBoxes = true;
            this.GRInvListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.GRInvListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.GRInvListView, "GRInvListView");
            this.GRInvListView.Name = "GRInvListView";
            this.GRInvListView.UseCompatibleStateImageBehavior = false;
            this.GRInvListView.View = System.Windows.Forms.View.Details;
            this.GRInvListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.GRInvListView_ItemChecked);
            this.GRInvListView.Click += new System.EventHandler(this.GRInvListView_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // lblInverter
            // 
            this.lblInverter.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblInverter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblInverter, "lblInverter");
            this.lblInverter.Name = "lblInverter";
            // 
            // lbl_Modulspezi
            // 
            this.lbl_Modulspezi.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Modulspezi.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_Modulspezi, "lbl_Modulspezi");
            this.lbl_Modulspezi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lbl_Modulspezi.Name = "lbl_Modulspezi";
            this.lbl_Modulspezi.Click += new System.EventHandler(this.ModuleInfo);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.ModuleInfo);
            // 
            // lblLocationInfo
            // 
            this.lblLocationInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLocationInfo, "lblLocationInfo");
            this.lblLocationInfo.Name = "lblLocationInfo";
            // 
            // SearchComb
            // 
            resources.ApplyResources(this.SearchComb, "SearchComb");
            this.SearchComb.Name = "SearchComb";
            this.SearchComb.Click += new System.EventHandler(this.ClickSearch);
            // 
            // InvGroup1
            // 
            this.InvGroup1.BackColor = System.Drawing.Color.Transparent;
            this.InvGroup1.Controls.Add(this.NumInv1);
            this.InvGroup1.Controls.Add(this.lblCountofModuls1);
            this.InvGroup1.Controls.Add(this.lblPVPower1);
            this.InvGroup1.Controls.Add(this.lbl_MaxPVI1);
            this.InvGroup1.Controls.Add(this.labelMPP25_1);
            this.InvGroup1.Controls.Add(this.labelMPP1);
            this.InvGroup1.Controls.Add(this.labelUoc1);
            this.InvGroup1.Controls.Add(this.lblAnzStrings1);
            this.InvGroup1.Controls.Add(this.lblAnzModString1);
            this.InvGroup1.Controls.Add(this.lblAnzInverter1);
            this.InvGroup1.Controls.Add(this.NumMod1);
            this.InvGroup1.Controls.Add(this.NumStr1);
            this.InvGroup1.Controls.Add(this.NumPVMod1);
            this.InvGroup1.Controls.Add(this.PVPower1);
            this.InvGroup1.Controls.Add(this.MaxPVCur1);
            this.InvGroup1.Controls.Add(this.ActMpp1);
            this.InvGroup1.Controls.Add(this.Mpp251);
            this.InvGroup1.Controls.Add(this.UllAct1);
            resources.ApplyResources(this.InvGroup1, "InvGroup1");
            this.InvGroup1.Name = "InvGroup1";
            this.InvGroup1.TabStop = false;
            // 
            // NumInv1
            // 
            resources.ApplyResources(this.NumInv1, "NumInv1");
            this.NumInv1.Name = "NumInv1";
            // 
            // lblCountofModuls1
            // 
            resources.ApplyResources(this.lblCountofModuls1, "lblCountofModuls1");
            this.lblCountofModuls1.Name = "lblCountofModuls1";
            // 
            // lblPVPower1
            // 
            resources.ApplyResources(this.lblPVPower1, "lblPVPower1");
            this.lblPVPower1.Name = "lblPVPower1";
            // 
            // lbl_MaxPVI1
            // 
            resources.ApplyResources(this.lbl_MaxPVI1, "lbl_MaxPVI1");
            this.lbl_MaxPVI1.Name = "lbl_MaxPVI1";
            // 
            // labelMPP25_1
            // 
            resources.ApplyResources(this.labelMPP25_1, "labelMPP25_1");
            this.labelMPP25_1.Name = "labelMPP25_1";
            // 
            // labelMPP1
            // 
            resources.ApplyResources(this.labelMPP1, "labelMPP1");
            this.labelMPP1.Name = "labelMPP1";
            // 
            // labelUoc1
            // 
            resources.ApplyResources(this.labelUoc1, "labelUoc1");
            this.labelUoc1.Name = "labelUoc1";
            // 
            // lblAnzStrings1
            // 
            resources.ApplyResources(this.lblAnzStrings1, "lblAnzStrings1");
            this.lblAnzStrings1.Name = "lblAnzStrings1";
            // 
            // lblAnzModString1
            // 
            resources.ApplyResources(this.lblAnzModString1, "lblAnzModString1");
            this.lblAnzModString1.Name = "lblAnzModString1";
            // 
            // lblAnzInverter1
            // 
            resources.ApplyResources(this.lblAnzInverter1, "lblAnzInverter1");
            this.lblAnzInverter1.Name = "lblAnzInverter1";
            // 
            // NumMod1
            // 
            resources.ApplyResources(this.NumMod1, "NumMod1");
            this.NumMod1.Name = "NumMod1";
            // 
            // NumStr1
            // 
            resources.ApplyResources(this.NumStr1, "NumStr1");
            this.NumStr1.Name = "NumStr1";
            // 
            // NumPVMod1
            // 
            resources.ApplyResources(this.NumPVMod1, "NumPVMod1");
            this.NumPVMod1.Name = "NumPVMod1";
            // 
            // PVPower1
            // 
            resources.ApplyResources(this.PVPower1, "PVPower1");
            this.PVPower1.Name = "PVPower1";
            // 
            // MaxPVCur1
            // 
            resources.ApplyResources(this.MaxPVCur1, "MaxPVCur1");
            this.MaxPVCur1.Name = "MaxPVCur1";
            // 
            // ActMpp1
            // 
            resources.ApplyResources(this.ActMpp1, "ActMpp1");
            this.ActMpp1.Name = "ActMpp1";
            // 
            // Mpp251
            // 
            resources.ApplyResources(this.Mpp251, "Mpp251");
            this.Mpp251.Name = "Mpp251";
            // 
            // UllAct1
            // 
            resources.ApplyResources(this.UllAct1, "UllAct1");
            this.UllAct1.Name = "UllAct1";
            // 
            // panelErhLeerlaufVltg
            // 
            this.panelErhLeerlaufVltg.BackColor = System.Drawing.Color.Transparent;
            this.panelErhLeerlaufVltg.Controls.Add(this.lblErhLeerlaufVltg);
            this.panelErhLeerlaufVltg.Controls.Add(this.bttUseErh);
            this.panelErhLeerlaufVltg.Controls.Add(this.bttErhLeerlaufVltg);
            this.panelErhLeerlaufVltg.Controls.Add(this.lblErhBerAsk);
            resources.ApplyResources(this.panelErhLeerlaufVltg, "panelErhLeerlaufVltg");
            this.panelErhLeerlaufVltg.Name = "panelErhLeerlaufVltg";
            // 
            // lblErhLeerlaufVltg
            // 
            resources.ApplyResources(this.lblErhLeerlaufVltg, "lblErhLeerlaufVltg");
            this.lblErhLeerlaufVltg.Name = "lblErhLeerlaufVltg";
            // 
            // bttUseErh
            // 
            resources.ApplyResources(this.bttUseErh, "bttUseErh");
            this.bttUseErh.Name = "bttUseErh";
            this.bttUseErh.Click += new System.EventHandler(this.bttUseErh_Click);
            // 
            // bttErhLeerlaufVltg
            // 
            resources.ApplyResources(this.bttErhLeerlaufVltg, "bttErhLeerlaufVltg");
            this.bttErhLeerlaufVltg.Name = "bttErhLeerlaufVltg";
            this.bttErhLeerlaufVltg.Click += new System.EventHandler(this.bttErhLeerlaufVltg_Click);
            // 
            // lblErhBerAsk
            // 
            resources.ApplyResources(this.lblErhBerAsk, "lblErhBerAsk");
            this.lblErhBerAsk.Name = "lblErhBerAsk";
            // 
            // vdeArN4105Panel
            // 
            this.vdeArN4105Panel.BackColor = System.Drawing.Color.Transparent;
            this.vdeArN4105Panel.Controls.Add(this.cosPhi4105);
            this.vdeArN4105Panel.Controls.Add(this.lblCosPhi4105);
            this.vdeArN4105Panel.Controls.Add(this.btnCosPhi4105Ok);
            resources.ApplyResources(this.vdeArN4105Panel, "vdeArN4105Panel");
            this.vdeArN4105Panel.Name = "vdeArN4105Panel";
            // 
            // cosPhi4105
            // 
            this.cosPhi4105.DecimalPlaces = 2;
            this.cosPhi4105.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.cosPhi4105, "cosPhi4105");
            this.cosPhi4105.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cosPhi4105.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            65536});
            this.cosPhi4105.Name = "cosPhi4105";
            this.cosPhi4105.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cosPhi4105.ValueChanged += new System.EventHandler(this.cosPhi4105_ValueChanged);
            // 
            // lblCosPhi4105
            // 
            resources.ApplyResources(this.lblCosPhi4105, "lblCosPhi4105");
            this.lblCosPhi4105.Name = "lblCosPhi4105";
            // 
            // btnCosPhi4105Ok
            // 
            resources.ApplyResources(this.btnCosPhi4105Ok, "btnCosPhi4105Ok");
            this.btnCosPhi4105Ok.Name = "btnCosPhi4105Ok";
            this.btnCosPhi4105Ok.Click += new System.EventHandler(this.btnCosPhi4105Ok_Click);
            // 
            // labelNext
            // 
            this.labelNext.BackColor = System.Drawing.Color.Transparent;
            this.labelNext.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelNext, "labelNext");
            this.labelNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.labelNext.Name = "labelNext";
            this.labelNext.Click += new System.EventHandler(this.ClickNext);
            // 
            // pictureBoxNext
            // 
            this.pictureBoxNext.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxNext.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxNext, "pictureBoxNext");
            this.pictureBoxNext.Name = "pictureBoxNext";
            this.pictureBoxNext.TabStop = false;
            this.pictureBoxNext.Click += new System.EventHandler(this.ClickNext);
            // 
            // lbl_Rechne
            // 
            this.lbl_Rechne.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Rechne.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_Rechne, "lbl_Rechne");
            this.lbl_Rechne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lbl_Rechne.Name = "lbl_Rechne";
            this.lbl_Rechne.Click += new System.EventHandler(this.ClickCalc);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.ClickCalc);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.ShowProfForm);
            // 
            // lbl_Vorschleage
            // 
            this.lbl_Vorschleage.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Vorschleage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_Vorschleage, "lbl_Vorschleage");
            this.lbl_Vorschleage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lbl_Vorschleage.Name = "lbl_Vorschleage";
            this.lbl_Vorschleage.Click += new System.EventHandler(this.ShowProfForm);
            // 
            // comboNumInv
            // 
            this.comboNumInv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboNumInv, "comboNumInv");
            this.comboNumInv.Items.AddRange(new object[] {
            resources.GetString("comboNumInv.Items"),
            resources.GetString("comboNumInv.Items1"),
            resources.GetString("comboNumInv.Items2")});
            this.comboNumInv.Name = "comboNumInv";
            this.comboNumInv.SelectedIndexChanged += new System.EventHandler(this.comboNumInv_SelectedIndexChanged);
            // 
            // lbl_Inverterkombis
            // 
            this.lbl_Inverterkombis.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Inverterkombis, "lbl_Inverterkombis");
            this.lbl_Inverterkombis.Name = "lbl_Inverterkombis";
            // 
            // UseSearch
            // 
            resources.ApplyResources(this.UseSearch, "UseSearch");
            this.UseSearch.Name = "UseSearch";
            this.UseSearch.Click += new System.EventHandler(this.ClickUseSearchResult);
            // 
            // rbNumMod
            // 
            this.rbNumMod.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.rbNumMod, "rbNumMod");
            this.rbNumMod.Name = "rbNumMod";
            this.rbNumMod.UseVisualStyleBackColor = false;
            this.rbNumMod.CheckedChanged += new System.EventHandler(this.ModCheckedCh);
            // 
            // NumModules
            // 
            resources.ApplyResources(this.NumModules, "NumModules");
            this.NumModules.Name = "NumModules";
            this.NumModules.TextChanged += new System.EventHandler(this.NumModules_TextChanged);
            this.NumModules.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.NumModules.Validating += new System.ComponentModel.CancelEventHandler(this.ValGANumMod);
            // 
            // lbl_Modultyp
            // 
            this.lbl_Modultyp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Modultyp, "lbl_Modultyp");
            this.lbl_Modultyp.Name = "lbl_Modultyp";
            // 
            // ManufacturerCombo2
            // 
            this.ManufacturerCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ManufacturerCombo2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ManufacturerCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ManufacturerCombo2.DropDownWidth = 152;
            resources.ApplyResources(this.ManufacturerCombo2, "ManufacturerCombo2");
            this.ManufacturerCombo2.Name = "ManufacturerCombo2";
            this.ManufacturerCombo2.SelectedIndexChanged += new System.EventHandler(this.ChangeManufacturer2);
            // 
            // lbl_Hersteller
            // 
            this.lbl_Hersteller.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Hersteller, "lbl_Hersteller");
            this.lbl_Hersteller.Name = "lbl_Hersteller";
            // 
            // ModuleNameCombo2
            // 
            this.ModuleNameCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ModuleNameCombo2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ModuleNameCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModuleNameCombo2.DropDownWidth = 152;
            resources.ApplyResources(this.ModuleNameCombo2, "ModuleNameCombo2");
            this.ModuleNameCombo2.Name = "ModuleNameCombo2";
            this.ModuleNameCombo2.Sorted = true;
            this.ModuleNameCombo2.SelectedIndexChanged += new System.EventHandler(this.ChangeModule2);
            // 
            // rbPower
            // 
            this.rbPower.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.rbPower, "rbPower");
            this.rbPower.Name = "rbPower";
            this.rbPower.UseVisualStyleBackColor = false;
            this.rbPower.CheckedChanged += new System.EventHandler(this.ModCheckedCh);
            // 
            // GAPower
            // 
            resources.ApplyResources(this.GAPower, "GAPower");
            this.GAPower.Name = "GAPower";
            this.GAPower.TextChanged += new System.EventHandler(this.GAPower_TextChanged);
            this.GAPower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.GAPower.Validating += new System.ComponentModel.CancelEventHandler(this.ValGAPower);
            // 
            // abwS2
            // 
            this.abwS2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.abwS2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.abwS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.abwS2, "abwS2");
            this.abwS2.Name = "abwS2";
            this.abwS2.SelectedIndexChanged += new System.EventHandler(this.ChangeDiffFromSouth2);
            // 
            // azimut2
            // 
            this.azimut2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.azimut2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.azimut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.azimut2, "azimut2");
            this.azimut2.Name = "azimut2";
            this.azimut2.SelectedIndexChanged += new System.EventHandler(this.ChangeAzimut2);
            // 
            // lbl_Montage
            // 
            this.lbl_Montage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Montage, "lbl_Montage");
            this.lbl_Montage.Name = "lbl_Montage";
            // 
            // MountCombo2
            // 
            this.MountCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.MountCombo2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.MountCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.MountCombo2, "MountCombo2");
            this.MountCombo2.Items.AddRange(new object[] {
            resources.GetString("MountCombo2.Items"),
            resources.GetString("MountCombo2.Items1"),
            resources.GetString("MountCombo2.Items2"),
            resources.GetString("MountCombo2.Items3")});
            this.MountCombo2.Name = "MountCombo2";
            this.MountCombo2.SelectedIndexChanged += new System.EventHandler(this.ChangeMounting2);
            // 
            // lbl_Winkel
            // 
            this.lbl_Winkel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Winkel, "lbl_Winkel");
            this.lbl_Winkel.Name = "lbl_Winkel";
            // 
            // lbl_Abwv0
            // 
            this.lbl_Abwv0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Abwv0, "lbl_Abwv0");
            this.lbl_Abwv0.Name = "lbl_Abwv0";
            // 
            // LocationCombo2
            // 
            this.LocationCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.LocationCombo2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.LocationCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.LocationCombo2, "LocationCombo2");
            this.LocationCombo2.Name = "LocationCombo2";
            this.LocationCombo2.SelectedIndexChanged += new System.EventHandler(this.ChangeLocation2);
            // 
            // lblLand
            // 
            this.lblLand.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLand, "lblLand");
            this.lblLand.Name = "lblLand";
            // 
            // lblStandort
            // 
            this.lblStandort.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblStandort, "lblStandort");
            this.lblStandort.Name = "lblStandort";
            // 
            // CountryCombo2
            // 
            this.CountryCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CountryCombo2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CountryCombo2.BackColor = System.Drawing.SystemColors.Window;
            this.CountryCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CountryCombo2, "CountryCombo2");
            this.CountryCombo2.Name = "CountryCombo2";
            this.CountryCombo2.Sorted = true;
            this.CountryCombo2.SelectedIndexChanged += new System.EventHandler(this.ChangeCountry2);
            // 
            // lblSelection
            // 
            this.lblSelection.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSelection, "lblSelection");
            this.lblSelection.Name = "lblSelection";
            // 
            // lblAllIG
            // 
            this.lblAllIG.BackColor = System.Drawing.Color.Transparent;
            this.lblAllIG.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllIG, "lblAllIG");
            this.lblAllIG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllIG.Name = "lblAllIG";
            this.lblAllIG.Click += new System.EventHandler(this.ClickChSelInvIG);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // InvGroup2
            // 
            this.InvGroup2.BackColor = System.Drawing.Color.Transparent;
            this.InvGroup2.Controls.Add(this.NumInv2);
            this.InvGroup2.Controls.Add(this.lblCountofModuls2);
            this.InvGroup2.Controls.Add(this.lblPVPower2);
            this.InvGroup2.Controls.Add(this.lbl_MaxPVI2);
            this.InvGroup2.Controls.Add(this.labelMPP25_2);
            this.InvGroup2.Controls.Add(this.labelMPP2);
            this.InvGroup2.Controls.Add(this.labelUoc2);
            this.InvGroup2.Controls.Add(this.lblAnzStrings2);
            this.InvGroup2.Controls.Add(this.lblAnzModString2);
            this.InvGroup2.Controls.Add(this.lblAnzInverter2);
            this.InvGroup2.Controls.Add(this.NumMod2);
            this.InvGroup2.Controls.Add(this.NumStr2);
            this.InvGroup2.Controls.Add(this.NumPVMod2);
            this.InvGroup2.Controls.Add(this.PVPower2);
            this.InvGroup2.Controls.Add(this.MaxPVCur2);
            this.InvGroup2.Controls.Add(this.ActMpp2);
            this.InvGroup2.Controls.Add(this.Mpp252);
            this.InvGroup2.Controls.Add(this.UllAct2);
            resources.ApplyResources(this.InvGroup2, "InvGroup2");
            this.InvGroup2.Name = "InvGroup2";
            this.InvGroup2.TabStop = false;
            // 
            // NumInv2
            // 
            resources.ApplyResources(this.NumInv2, "NumInv2");
            this.NumInv2.Name = "NumInv2";
            // 
            // lblCountofModuls2
            // 
            resources.ApplyResources(this.lblCountofModuls2, "lblCountofModuls2");
            this.lblCountofModuls2.Name = "lblCountofModuls2";
            // 
            // lblPVPower2
            // 
            resources.ApplyResources(this.lblPVPower2, "lblPVPower2");
            this.lblPVPower2.Name = "lblPVPower2";
            // 
            // lbl_MaxPVI2
            // 
            resources.ApplyResources(this.lbl_MaxPVI2, "lbl_MaxPVI2");
            this.lbl_MaxPVI2.Name = "lbl_MaxPVI2";
            // 
            // labelMPP25_2
            // 
            resources.ApplyResources(this.labelMPP25_2, "labelMPP25_2");
            this.labelMPP25_2.Name = "labelMPP25_2";
            // 
            // labelMPP2
            // 
            resources.ApplyResources(this.labelMPP2, "labelMPP2");
            this.labelMPP2.Name = "labelMPP2";
            // 
            // labelUoc2
            // 
            resources.ApplyResources(this.labelUoc2, "labelUoc2");
            this.labelUoc2.Name = "labelUoc2";
            // 
            // lblAnzStrings2
            // 
            resources.ApplyResources(this.lblAnzStrings2, "lblAnzStrings2");
            this.lblAnzStrings2.Name = "lblAnzStrings2";
            // 
            // lblAnzModString2
            // 
            resources.ApplyResources(this.lblAnzModString2, "lblAnzModString2");
            this.lblAnzModString2.Name = "lblAnzModString2";
            // 
            // lblAnzInverter2
            // 
            resources.ApplyResources(this.lblAnzInverter2, "lblAnzInverter2");
            this.lblAnzInverter2.Name = "lblAnzInverter2";
            // 
            // NumMod2
            // 
            resources.ApplyResources(this.NumMod2, "NumMod2");
            this.NumMod2.Name = "NumMod2";
            // 
            // NumStr2
            // 
            resources.ApplyResources(this.NumStr2, "NumStr2");
            this.NumStr2.Name = "NumStr2";
            // 
            // NumPVMod2
            // 
            resources.ApplyResources(this.NumPVMod2, "NumPVMod2");
            this.NumPVMod2.Name = "NumPVMod2";
            // 
            // PVPower2
            // 
            resources.ApplyResources(this.PVPower2, "PVPower2");
            this.PVPower2.Name = "PVPower2";
            // 
            // MaxPVCur2
            // 
            resources.ApplyResources(this.MaxPVCur2, "MaxPVCur2");
            this.MaxPVCur2.Name = "MaxPVCur2";
            // 
            // ActMpp2
            // 
            resources.ApplyResources(this.ActMpp2, "ActMpp2");
            this.ActMpp2.Name = "ActMpp2";
            // 
            // Mpp252
            // 
            resources.ApplyResources(this.Mpp252, "Mpp252");
            this.Mpp252.Name = "Mpp252";
            // 
            // UllAct2
            // 
            resources.ApplyResources(this.UllAct2, "UllAct2");
            this.UllAct2.Name = "UllAct2";
            // 
            // actTryMod
            // 
            this.actTryMod.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.actTryMod, "actTryMod");
            this.actTryMod.Name = "actTryMod";
            // 
            // InvGroup3
            // 
            this.InvGroup3.BackColor = System.Drawing.Color.Transparent;
            this.InvGroup3.Controls.Add(this.NumInv3);
            this.InvGroup3.Controls.Add(this.lblCountofModuls3);
            this.InvGroup3.Controls.Add(this.lblPVPower3);
            this.InvGroup3.Controls.Add(this.lbl_MaxPVI3);
            this.InvGroup3.Controls.Add(this.labelMPP25_3);
            this.InvGroup3.Controls.Add(this.labelMPP3);
            this.InvGroup3.Controls.Add(this.labelUoc3);
            this.InvGroup3.Controls.Add(this.lblAnzStrings3);
            this.InvGroup3.Controls.Add(this.lblAnzModString3);
            this.InvGroup3.Controls.Add(this.lblAnzInverter3);
            this.InvGroup3.Controls.Add(this.NumMod3);
            this.InvGroup3.Controls.Add(this.NumStr3);
            this.InvGroup3.Controls.Add(this.NumPVMod3);
            this.InvGroup3.Controls.Add(this.PVPower3);
            this.InvGroup3.Controls.Add(this.MaxPVCur3);
            this.InvGroup3.Controls.Add(this.ActMpp3);
            this.InvGroup3.Controls.Add(this.Mpp253);
            this.InvGroup3.Controls.Add(this.UllAct3);
            resources.ApplyResources(this.InvGroup3, "InvGroup3");
            this.InvGroup3.Name = "InvGroup3";
            this.InvGroup3.TabStop = false;
            // 
            // NumInv3
            // 
            resources.ApplyResources(this.NumInv3, "NumInv3");
            this.NumInv3.Name = "NumInv3";
            // 
            // lblCountofModuls3
            // 
            this.lblCountofModuls3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.lblCountofModuls3, "lblCountofModuls3");
            this.lblCountofModuls3.Name = "lblCountofModuls3";
            // 
            // lblPVPower3
            // 
            resources.ApplyResources(this.lblPVPower3, "lblPVPower3");
            this.lblPVPower3.Name = "lblPVPower3";
            // 
            // lbl_MaxPVI3
            // 
            resources.ApplyResources(this.lbl_MaxPVI3, "lbl_MaxPVI3");
            this.lbl_MaxPVI3.Name = "lbl_MaxPVI3";
            // 
            // labelMPP25_3
            // 
            resources.ApplyResources(this.labelMPP25_3, "labelMPP25_3");
            this.labelMPP25_3.Name = "labelMPP25_3";
            // 
            // labelMPP3
            // 
            resources.ApplyResources(this.labelMPP3, "labelMPP3");
            this.labelMPP3.Name = "labelMPP3";
            // 
            // labelUoc3
            // 
            resources.ApplyResources(this.labelUoc3, "labelUoc3");
            this.labelUoc3.Name = "labelUoc3";
            // 
            // lblAnzStrings3
            // 
            resources.ApplyResources(this.lblAnzStrings3, "lblAnzStrings3");
            this.lblAnzStrings3.Name = "lblAnzStrings3";
            // 
            // lblAnzModString3
            // 
            resources.ApplyResources(this.lblAnzModString3, "lblAnzModString3");
            this.lblAnzModString3.Name = "lblAnzModString3";
            // 
            // lblAnzInverter3
            // 
            resources.ApplyResources(this.lblAnzInverter3, "lblAnzInverter3");
            this.lblAnzInverter3.Name = "lblAnzInverter3";
            // 
            // NumMod3
            // 
            resources.ApplyResources(this.NumMod3, "NumMod3");
            this.NumMod3.Name = "NumMod3";
            // 
            // NumStr3
            // 
            resources.ApplyResources(this.NumStr3, "NumStr3");
            this.NumStr3.Name = "NumStr3";
            // 
            // NumPVMod3
            // 
            resources.ApplyResources(this.NumPVMod3, "NumPVMod3");
            this.NumPVMod3.Name = "NumPVMod3";
            // 
            // PVPower3
            // 
            resources.ApplyResources(this.PVPower3, "PVPower3");
            this.PVPower3.Name = "PVPower3";
            // 
            // MaxPVCur3
            // 
            resources.ApplyResources(this.MaxPVCur3, "MaxPVCur3");
            this.MaxPVCur3.Name = "MaxPVCur3";
            // 
            // ActMpp3
            // 
            resources.ApplyResources(this.ActMpp3, "ActMpp3");
            this.ActMpp3.Name = "ActMpp3";
            // 
            // Mpp253
            // 
            resources.ApplyResources(this.Mpp253, "Mpp253");
            this.Mpp253.Name = "Mpp253";
            // 
            // UllAct3
            // 
            resources.ApplyResources(this.UllAct3, "UllAct3");
            this.UllAct3.Name = "UllAct3";
            // 
            // NoConfigText
            // 
            this.NoConfigText.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.NoConfigText, "NoConfigText");
            this.NoConfigText.Name = "NoConfigText";
            // 
            // cbSymEinsp
            // 
            this.cbSymEinsp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbSymEinsp, "cbSymEinsp");
            this.cbSymEinsp.Name = "cbSymEinsp";
            this.cbSymEinsp.UseVisualStyleBackColor = false;
            // 
            // lblAllIGplus
            // 
            this.lblAllIGplus.BackColor = System.Drawing.Color.Transparent;
            this.lblAllIGplus.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllIGplus, "lblAllIGplus");
            this.lblAllIGplus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllIGplus.Name = "lblAllIGplus";
            this.lblAllIGplus.Click += new System.EventHandler(this.ClickChSelInvIGplus);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // lblModFav
            // 
            resources.ApplyResources(this.lblModFav, "lblModFav");
            this.lblModFav.BackColor = System.Drawing.Color.Transparent;
            this.lblModFav.Name = "lblModFav";
            // 
            // cmbModFav
            // 
            this.cmbModFav.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModFav, "cmbModFav");
            this.cmbModFav.Name = "cmbModFav";
            this.cmbModFav.Sorted = true;
            this.cmbModFav.SelectedIndexChanged += new System.EventHandler(this.cmbModFav_SelectedIndexChanged);
            // 
            // lblAllTL
            // 
            this.lblAllTL.BackColor = System.Drawing.Color.Transparent;
            this.lblAllTL.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllTL, "lblAllTL");
            this.lblAllTL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllTL.Name = "lblAllTL";
            this.lblAllTL.Click += new System.EventHandler(this.ClickChSelInvIGTL);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // lblAllIGCL
            // 
            this.lblAllIGCL.BackColor = System.Drawing.Color.Transparent;
            this.lblAllIGCL.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllIGCL, "lblAllIGCL");
            this.lblAllIGCL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllIGCL.Name = "lblAllIGCL";
            this.lblAllIGCL.Click += new System.EventHandler(this.ClickChSelInvIGCL);
            // 
            // lblnotTLkompatible
            // 
            this.lblnotTLkompatible.BackColor = System.Drawing.Color.Transparent;
            this.lblnotTLkompatible.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblnotTLkompatible, "lblnotTLkompatible");
            this.lblnotTLkompatible.Name = "lblnotTLkompatible";
            // 
            // cosPhi
            // 
            this.cosPhi.DecimalPlaces = 2;
            resources.ApplyResources(this.cosPhi, "cosPhi");
            this.cosPhi.Increment = new decimal(new int[] {
                                                            1,
                                                            0,
                                                            0,
                                                            131072});
            this.cosPhi.Maximum = new decimal(new int[] {
                                                            1,
                                                            0,
                                                            0,
                                                            0});
            this.cosPhi.Minimum = new decimal(new int[] {
                                                            8,
                                                            0,
                                                            0,
                                                            65536});
            this.cosPhi.Name = "cosPhi";
            this.cosPhi.Value = new decimal(new int[] {
                                                          1,
                                                          0,
                                                          0,
                                                          0});
            this.cosPhi.ValueChanged += new System.EventHandler(this.cosPhi_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.cosPhi);
            this.panel1.Controls.Add(this.lblCosPhi);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblGuidelineName);
            this.panel1.Controls.Add(this.lblChosenGuideline);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblCosPhi
            // 
            resources.ApplyResources(this.lblCosPhi, "lblCosPhi");
            this.lblCosPhi.Name = "lblCosPhi";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblGuidelines);
            this.panel2.Controls.Add(this.pictureBox9);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblGuidelines
            // 
            this.lblGuidelines.BackColor = System.Drawing.Color.Transparent;
            this.lblGuidelines.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblGuidelines, "lblGuidelines");
            this.lblGuidelines.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblGuidelines.Name = "lblGuidelines";
            this.lblGuidelines.Click += new System.EventHandler(this.lblGuidelines_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // lblGuidelineName
            // 
            resources.ApplyResources(this.lblGuidelineName, "lblGuidelineName");
            this.lblGuidelineName.Name = "lblGuidelineName";
            // 
            // lblChosenGuideline
            // 
            resources.ApplyResources(this.lblChosenGuideline, "lblChosenGuideline");
            this.lblChosenGuideline.Name = "lblChosenGuideline";
            // 
            // lblGroundNeed
            // 
            resources.ApplyResources(this.lblGroundNeed, "lblGroundNeed");
            this.lblGroundNeed.BackColor = System.Drawing.Color.Transparent;
            this.lblGroundNeed.ForeColor = System.Drawing.Color.Red;
            this.lblGroundNeed.Name = "lblGroundNeed";
            // 
            // lblGermanyOnly
            // 
            this.lblGermanyOnly.BackColor = System.Drawing.Color.Transparent;
            this.lblGermanyOnly.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblGermanyOnly, "lblGermanyOnly");
            this.lblGermanyOnly.Name = "lblGermanyOnly";
            // 
            // lblAllXl
            // 
            this.lblAllXl.BackColor = System.Drawing.Color.Transparent;
            this.lblAllXl.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllXl, "lblAllXl");
            this.lblAllXl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllXl.Name = "lblAllXl";
            this.lblAllXl.Click += new System.EventHandler(this.ClickChSelInvIGXL);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // txtModCalcNotice
            // 
            this.txtModCalcNotice.BackColor = System.Drawing.Color.Transparent;
            this.txtModCalcNotice.ForeColor = System.Drawing.Color.Green;
            resources.ApplyResources(this.txtModCalcNotice, "txtModCalcNotice");
            this.txtModCalcNotice.Name = "txtModCalcNotice";
            // 
            // lblStandards
            // 
            this.lblStandards.BackColor = System.Drawing.Color.Transparent;
            this.lblStandards.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblStandards, "lblStandards");
            this.lblStandards.Name = "lblStandards";
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            // 
            // lblAllGalvo
            // 
            this.lblAllGalvo.BackColor = System.Drawing.Color.Transparent;
            this.lblAllGalvo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllGalvo, "lblAllGalvo");
            this.lblAllGalvo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllGalvo.Name = "lblAllGalvo";
            this.lblAllGalvo.Click += new System.EventHandler(this.ClickChSelInvGalvo);
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox11.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // lblAllSymo
            // 
            this.lblAllSymo.BackColor = System.Drawing.Color.Transparent;
            this.lblAllSymo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblAllSymo, "lblAllSymo");
            this.lblAllSymo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.lblAllSymo.Name = "lblAllSymo";
            this.lblAllSymo.Click += new System.EventHandler(this.ClickChSelInvSymo);
            // 
            // ModCalc
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBox11);
            this.Controls.Add(this.lblAllSymo);
            this.Controls.Add(this.pictureBox10);
            this.Controls.Add(this.lblAllGalvo);
            this.Controls.Add(this.lblStandards);
            this.Controls.Add(this.vdeArN4105Panel);
            this.Controls.Add(this.txtModCalcNotice);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.lblAllXl);
            this.Controls.Add(this.lblGermanyOnly);
            this.Controls.Add(this.lblGroundNeed);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelErhLeerlaufVltg);
            this.Controls.Add(this.NoConfigText);
            this.Controls.Add(this.lblnotTLkompatible);
            this.Controls.Add(this.lblAllIGCL);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.lblAllTL);
            this.Controls.Add(this.GRInvListView);
            this.Controls.Add(this.cmbModFav);
            this.Controls.Add(this.lblModFav);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.lblAllIGplus);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.cbSymEinsp);
            this.Controls.Add(this.actTryMod);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.lblInverter);
            this.Controls.Add(this.lbl_Modulspezi);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblLocationInfo);
            this.Controls.Add(this.InvGroup1);
            this.Controls.Add(this.labelNext);
            this.Controls.Add(this.pictureBoxNext);
            this.Controls.Add(this.lbl_Rechne);
            this.Controls.Add(this.lbl_Vorschleage);
            this.Controls.Add(this.comboNumInv);
            this.Controls.Add(this.lbl_Inverterkombis);
            this.Controls.Add(this.rbNumMod);
            this.Controls.Add(this.NumModules);
            this.Controls.Add(this.lbl_Modultyp);
            this.Controls.Add(this.ManufacturerCombo2);
            this.Controls.Add(this.lbl_Hersteller);
            this.Controls.Add(this.ModuleNameCombo2);
            this.Controls.Add(this.rbPower);
            this.Controls.Add(this.GAPower);
            this.Controls.Add(this.abwS2);
            this.Controls.Add(this.azimut2);
            this.Controls.Add(this.lbl_Montage);
            this.Controls.Add(this.MountCombo2);
            this.Controls.Add(this.lbl_Winkel);
            this.Controls.Add(this.lbl_Abwv0);
            this.Controls.Add(this.LocationCombo2);
            this.Controls.Add(this.lblLand);
            this.Controls.Add(this.lblStandort);
            this.Controls.Add(this.CountryCombo2);
            this.Controls.Add(this.lblSelection);
            this.Controls.Add(this.lblAllIG);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.InvGroup2);
            this.Controls.Add(this.InvGroup3);
            this.Controls.Add(this.SearchComb);
            this.Controls.Add(this.UseSearch);
            this.DoubleBuffered = true;
            this.Name = "ModCalc";
            this.Load += new System.EventHandler(this.ModCalc_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.InvGroup1.ResumeLayout(false);
            this.panelErhLeerlaufVltg.ResumeLayout(false);
            this.vdeArN4105Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cosPhi4105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.InvGroup2.ResumeLayout(false);
            this.InvGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cosPhi)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region ClickHandler
        /// <summary>
        /// Country changes are handled entirely by adMain.ChangeC after the results are hidden; no
        /// index is copied here.
        /// </summary>
        private void ChangeCountry2(object sender, System.EventArgs e)
		{
            ClearLayout();
            adMain.ChangeC();
		}

        /// <summary>
        /// Mirrors the location index to the sibling panel and keeps the displayed text in the
        /// shared static field.
        /// </summary>
        private void ChangeLocation2(object sender, System.EventArgs e)
        {
            ClearLayout();
            siBrother.LocationCombo.SelectedIndex = LocationCombo2.SelectedIndex;
            AnlageDim.statStrStandort = LocationCombo2.Text;
        }

        /// <summary>
        /// Called by nearly every input handler so no result box stays visible for changed inputs.
        /// It also resets adMain's stored AC power, so the next calculation starts from nothing.
        /// </summary>
        private void ClearLayout()
        {
            InvGroup1.Visible = false;
            InvGroup2.Visible = false;
            InvGroup3.Visible = false;
        	adMain.ResetLastCalculatedAcPower();
        }

        /// <summary>
        /// Mirrors the mounting index to the sibling panel, then shows or hides the orientation
        /// inputs depending on whether index 0 is chosen.
        /// </summary>
        private void ChangeMounting2(object sender, System.EventArgs e)
        {
            ClearLayout();
            siBrother.MountCombo.SelectedIndex = MountCombo2.SelectedIndex;
            // For index 0 the orientation inputs are hidden and preset to items 180 and 30. Each
            // preset raises its own change handler, which mirrors the value to the sibling and the
            // static fields.
            if (siBrother.MountCombo.SelectedIndex == 0)
            {
                lbl_Abwv0.Visible = false;
                lbl_Winkel.Visible = false;
                azimut2.Visible = false;
                abwS2.Visible = false;
                // The Items.Count guards skip the preset while the lists are still empty, because
                // assigning an index to an empty list would throw.
                if (abwS2.Items.Count != 0)
                    abwS2.SelectedIndex = 180;
                if (azimut2.Items.Count != 0)
                    azimut2.SelectedIndex = 30;
            }
            else
            {
                lbl_Abwv0.Visible = true;
                lbl_Winkel.Visible = true;
                azimut2.Visible = true;
                abwS2.Visible = true;
            }
            // These are stored after the sibling and orientation updates, so the static fields
            // hold the final mounting choice.
            AnlageDim.statStrMontageart = MountCombo2.Text;
            AnlageDim.statIntMountindex = MountCombo2.SelectedIndex;
        }

        /// <summary>
        /// Mirrors the orientation index to the sibling and stores both its text and its index.
        /// </summary>
        private void ChangeDiffFromSouth2(object sender, System.EventArgs e)
        {
            ClearLayout();
            siBrother.abwS.SelectedIndex = abwS2.SelectedIndex;
            AnlageDim.statUiAbwS = abwS2.Text;
            // The index is cast to uint. A cleared selection (-1) therefore becomes 4294967295 in
            // an unchecked context.
            AnlageDim.statUiAbwSueden = (uint)abwS2.SelectedIndex;
        }

        /// <summary>
        /// Mirrors the angle index to the sibling and stores both its text and its index
        /// statically.
        /// </summary>
        private void ChangeAzimut2(object sender, System.EventArgs e)
        {
            ClearLayout();
            siBrother.azimut.SelectedIndex = azimut2.SelectedIndex;
            AnlageDim.statUiNeigung = azimut2.Text;
            AnlageDim.statINeigungIndex = azimut2.SelectedIndex;
        }

        /// <summary>
        /// Manufacturer changes are handled by adMain.ChangeM; unlike the module combo, no index is
        /// copied here.
        /// </summary>
        private void ChangeManufacturer2(object sender, System.EventArgs e)
        {
            ClearLayout();
            adMain.ChangeM();
        }
        
        /// <summary>
        /// Copying the index assumes the sibling's module list holds the same items in the same
        /// order as ModuleNameCombo2, which is sorted.
        /// </summary>
        private void ChangeModule2(object sender, System.EventArgs e)
        {
            ClearLayout();
            siBrother.ModuleNameCombo.SelectedIndex = ModuleNameCombo2.SelectedIndex;
        }

        /// <summary>
        /// Both the specification label and its picture open the module data through adMain.
        /// </summary>
        private void ModuleInfo(object sender, System.EventArgs e)
        {
            adMain.ShowModuleData();
        }
        
        /// <summary>
        /// Both the proposal label and its picture open the proposal form through adMain.
        /// </summary>
        private void ShowProfForm(object sender, System.EventArgs e)
        {
            adMain.ShowProfForm();
        }

        #region Listview Control

        /// <summary>
        /// Recomputes the family flags for every check change after Load. Changes made by
        /// FilterInverter or the ClickChSelInv loops also come through here.
        /// </summary>
        private void GRInvListView_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            if (bload == true)
            {
                listviewCheckstateChanged();
            }
        }

        /// <summary>
        /// Hides stale results and recomputes. The recomputation always scans the whole list, so
        /// running it more than once for one click gives the same result.
        /// </summary>
        private void GRInvListView_Click(object sender, System.EventArgs e)
        {
            ClearLayout();
            listviewCheckstateChanged();
        }

        /// <summary>
        /// Shows the grounding warning when AnlageDim.bIsTLcompatible is false, then reapplies the
        /// guideline filter to the list.
        /// </summary>
        private void checkTLcompatibility()
        {
            lblGroundNeed.Visible = !AnlageDim.bIsTLcompatible;
            FilterInverter();
        }


        /// <summary>
        /// Scans every list item and sets one flag per family that has at least one checked entry.
        /// The family labels, the bUnCheck flags and the warning labels are then set from those
        /// flags.
        /// </summary>
        public void listviewCheckstateChanged()
        {
            bool false_IG = false;
            bool false_IGplus = false;
            bool false_IGTL = false;
            bool false_IGCL = false;
            bool false_Galvo = false;
            bool false_Symo = false;
            bool false_IGXL = false;
            for (int i = 0; i < GRInvListView.Items.Count; i++)
            {
                // Only list position 4 controls the Germany-only notice, whether or not it is
                // checked.
                if (i==4)
                {
                    lblGermanyOnly.Visible = GRInvListView.Items[i].Checked;
                }
                if (GRInvListView.Items[i].Checked == true)
                {
                    // The list positions are fixed family ranges: 0–9 IG, 10–23 IG Plus, 25–29 IG
                    // TL, 30–32 CL, 33–34 Agilo, 35–39 Galvo, 40–54 Symo; 24 (Serie R) has no
                    // toggle. The ClickChSelInv* handlers use the same bounds, so reordering the
                    // list items means changing both places.
                    if (i >= 10 && i <= 23) false_IGplus = true;
                    else if (i >= 25 && i <= 29) false_IGTL = true;
                    else if (i >= 30 && i <= 32) false_IGCL = true;
                    else if (i >= 33 && i <= 34) false_IGXL = true;
                    else if (i >= 35 && i <= 39) false_Galvo = true;
                    else if (i >= 40 && i <= 54) false_Symo = true;
                    else if (i != 24) false_IG = true;
                }
            }

            // Example: if only item 12 is checked, false_IGplus alone is true. The IG Plus label
            // then offers "uncheck" and every other family label offers "check".
            if (false_IG == true)
            {
                lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG");
                bUnCheckIG = true;
            }
            else
            {
                lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG");
                bUnCheckIG = false;
            }

            if (false_IGplus == true)
            {
                lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG Plus");
                bUnCheckIGplus = true;
            }
            else
            {
                lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG Plus");
                bUnCheckIGplus = false;
            }

            if (false_IGTL == true)
            {
                lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG TL");
                bUnCheckIGTL = true;
                // The not-TL-compatible warning is shown when any IG TL or Symo entry is checked.
                lblnotTLkompatible.Visible = true;
            }
            else
            {
                lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG TL");
                bUnCheckIGTL = false;
                lblnotTLkompatible.Visible = false;
            }

            if (false_IGCL == true)
            {
                lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "CL");
                bUnCheckIGCL = true;
            }
            else
            {
                lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "CL");
                bUnCheckIGCL = false;
            }

            if (false_IGXL == true)
            {
                lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Agilo");
                bUnCheckIGXL = true;
            }
            else
            {
                lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Agilo");
                bUnCheckIGXL = false;
            }

            if (false_Galvo == true)
            {
                lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Galvo");
                bUnCheckGalvo = true;
            }
            else
            {
                lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Galvo");
                bUnCheckGalvo = false;
            }

            if (false_Symo == true)
            {
                lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Symo");
                bUnCheckSymo = true;
                lblnotTLkompatible.Visible = true;
            }
            else
            {
                lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Symo");
                bUnCheckSymo = false;
                // The IG TL block runs first, so the warning is hidden here only when no IG TL
                // entry is checked either.
                if (!false_IGTL)
                    lblnotTLkompatible.Visible = false;
            }
            // FilterInverter may uncheck entries, which raises ItemChecked and re-enters this
            // method. The re-entry stops once a pass leaves the checks unchanged.
            checkTLcompatibility();    
        }

        /// <summary>
        /// Toggles all IG entries, positions 0 to 9, in the direction bUnCheckIG indicates. Each
        /// Checked change raises ItemChecked, whose recomputation then confirms the flag and label
        /// set here.
        /// </summary>
        private void ClickChSelInvIG(object sender, System.EventArgs e)
        {
            ClearLayout();
            // between 0 and 9
            if (bUnCheckIG == true)
            {
                bUnCheckIG = false;
                lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 0 && i <= 9)
                    GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckIG = true;
                lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 0 && i <= 9)
                    GRInvListView.Items[i].Checked = true;
                }
          
            }
            // Scrolls the list to its last item after the bulk change.
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
        }

        /// <summary>
        /// Same toggle for IG Plus, positions 10 to 23.
        /// </summary>
        private void ClickChSelInvIGplus(object sender, System.EventArgs e)
        {
            ClearLayout();
            // between 10 and 23
            if (bUnCheckIGplus == true)
            {
                bUnCheckIGplus = false;
                lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG Plus");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 10 && i <= 23)
						GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckIGplus = true;
                lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG Plus");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 10 && i <= 23)
						GRInvListView.Items[i].Checked = true;
                }
            }
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
        }

        /// <summary>
        /// Same toggle for IG TL, positions 25 to 29. It also calls checkTLcompatibility directly
        /// afterwards, so the TL warning and the guideline filter are reapplied.
        /// </summary>
        private void ClickChSelInvIGTL(object sender, System.EventArgs e)
        {
            ClearLayout();
            // between 25 and 29
            if (bUnCheckIGTL == true)
            {
                bUnCheckIGTL = false;
                lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG TL");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 25 && i <= 29)
                        GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckIGTL = true;
                lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG TL");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 25 && i <= 29)
                        GRInvListView.Items[i].Checked = true;
                }
            }
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
            checkTLcompatibility();
        }

        /// <summary>
        /// Same toggle for CL, positions 30 to 32.
        /// </summary>
        private void ClickChSelInvIGCL(object sender, System.EventArgs e)
        {
            ClearLayout();
            // 30 - 32
            if (bUnCheckIGCL == true)
            {
                bUnCheckIGCL = false;
                lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "CL");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 30 && i <= 32)
                        GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckIGCL = true;
                lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "CL");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 30 && i <= 32)
                        GRInvListView.Items[i].Checked = true;
                }
            }
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
        }

        /// <summary>
        /// Same toggle for the family labeled "Agilo", positions 33 to 34, driven by bUnCheckIGXL.
        /// </summary>
        private void ClickChSelInvIGXL(object sender, System.EventArgs e)
        {
            ClearLayout();
            // 33 - 34
            if (bUnCheckIGXL == true)
            {
                bUnCheckIGXL = false;
                lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Agilo");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 33 && i <= 34)
                        GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckIGXL = true;
                lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Agilo");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 33 && i <= 34)
                        GRInvListView.Items[i].Checked = true;
                }
            }
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
        }

        /// <summary>
        /// Same toggle for Galvo, positions 35 to 39.
        /// </summary>
        private void ClickChSelInvGalvo(object sender, System.EventArgs e)
        {
            ClearLayout();
            // 35 - 39
            if (bUnCheckGalvo == true)
            {
                bUnCheckGalvo = false;
                lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Galvo");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 35 && i <= 39)
                        GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckGalvo = true;
                lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Galvo");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 35 && i <= 39)
                        GRInvListView.Items[i].Checked = true;
                }
            }
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
        }

        /// <summary>
        /// Same toggle for Symo, positions 40 to 54.
        /// </summary>
        private void ClickChSelInvSymo(object sender, System.EventArgs e)
        {
            ClearLayout();
            // 40 - 54
            if (bUnCheckSymo == true)
            {
                bUnCheckSymo = false;
                lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Symo");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 40 && i <= 54)
                        GRInvListView.Items[i].Checked = false;
                }
            }
            else
            {
                bUnCheckSymo = true;
                lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Symo");
                for (int i = 0; i < GRInvListView.Items.Count; i++)
                {
                    if (i >= 40 && i <= 54)
                        GRInvListView.Items[i].Checked = true;
                }
            }
            GRInvListView.EnsureVisible(GRInvListView.Items.Count - 1);
        }

        #endregion

        /// <summary>
        /// Public entry for the calculate label and picture. The order matters: the guideline check
        /// may first switch power reduction to Pcb, then stored AC power and the guideline's cos
        /// phi are reset before adMain runs the calculation.
        /// </summary>
        public void ClickCalc(object sender, System.EventArgs e)
		{
            CheckVdeArNExtension();
            adMain.ResetLastCalculatedAcPower();
            adMain.ActiveGuideline.ResetCosPhi();
            adMain.ClickCalc();
            // Not when opening a file: the sub-plants keep their restored lengths.
            bResetCableLengths = !Form1.bOpenfile;
		}

		/// <summary>
		/// Both the next label and its picture forward to adMain.
		/// </summary>
		private void ClickNext(object sender, System.EventArgs e)
		{
			adMain.ClickModCalcNext();
		}

		private void ClickSearch(object sender, System.EventArgs e)
		{
			adMain.SearchComb_Click();
		}

		private void ClickUseSearchResult(object sender, System.EventArgs e)
		{
			adMain.UseSearch_Click();
		}

		/// <summary>
		/// Both radio buttons use this handler. It enables whichever input the module-count button
		/// selects and disables the other, so only one of count or power is editable.
		/// </summary>
		private void ModCheckedCh(object sender, System.EventArgs e)
		{
			if(rbNumMod.Checked)
			{
				if(NumModules.Text == null) 
				{
					NumModules.Text = "0";
				}

				NumModules.Enabled = true;
				GAPower.Enabled = false;
			}
			else
			{
				if(GAPower.Text == null) 
				{
					GAPower.Text = "0";
				}

				NumModules.Enabled = false;
				GAPower.Enabled = true;
			}
		}

        /// <summary>
        /// Clearing the box writes "0", which raises TextChanged again. The nested call then
        /// recalculates the power from 0 modules.
        /// </summary>
        private void NumModules_TextChanged(object sender, System.EventArgs e)
        {
            if (NumModules.Text == "")
            {
                NumModules.Text = "0";
            }
            this.SetPowerFromNumMod();
        }

        /// <summary>
        /// An empty power box is replaced by "0"; unlike the module count, no recalculation
        /// follows.
        /// </summary>
        private void GAPower_TextChanged(object sender, System.EventArgs e)
        {
            if (GAPower.Text == "")
                GAPower.Text = "0";
        }

		/// <summary>
		/// Shared by both number boxes. It hides results on every key, even rejected ones. Only the
		/// digits 0 to 9 (codes 48 to 57) and backspace (code 8) pass, so decimal separators cannot
		/// be typed; pasted text is not filtered here.
		/// </summary>
		private void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            ClearLayout();
			if((e.KeyChar < (char)48 || e.KeyChar > (char)57) && e.KeyChar != (char)8) 
			{
				e.Handled = true;
			}
		}

        /// <summary>
        /// Lets StaticMethods.CheckUIntVals accept or cancel the count. Power is recalculated only
        /// when the count is accepted.
        /// </summary>
        private void ValGANumMod(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StaticMethods.CheckUIntVals(sender,  e);
            if (!e.Cancel)
                this.SetPowerFromNumMod();
        }

        /// <summary>
        /// A rejected power keeps focus in the box and selects its whole text for retyping.
        /// </summary>
        private void ValGAPower(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.SetNumModFromPower(sender))
            {
                e.Cancel = true;
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }

        /// <summary>
        /// Acts only while a VdeArN4105Guideline is active; for other guidelines nothing changes.
        /// </summary>
        private void CheckVdeArNExtension()
        {
            if (adMain.ActiveGuideline is VdeArN4105Guideline)
            {
				// GAPower may still hold pasted text that no validation has checked (the calculate
				// label takes no focus); such text is left to the calculation's own check. Above
				// 30000, power reduction is swapped for Pcb before the calculation.
				float fPower;
				// Example: "35000" parses to 35000, and if power reduction is on, it is switched
				// off and Pcb is switched on. "30000" itself keeps power reduction, since the test
				// is strict.
				if (float.TryParse(GAPower.Text, out fPower) && fPower > 30000 && adMain.UsePowerReduction)
                {
                    adMain.UsePowerReduction = false;
                    adMain.UsePcb = true;
                }
            }
        }

        public void SetPowerFromNumMod()
		{
            // Row 0 is only a starting value that GetModule overwrites by reference. If the lookup
            // fails, or the count is not a number (pasted text, which the Validating check then
            // refuses), GAPower and the static module values keep their previous contents. This
            // requires at least one Modul row to exist.
            KonfiguratorPC.ModulRow module = AnlageDim.dsConfigurator.Modul[0];
            float fNumModules;
            if (StaticMethods.GetModule(ref module, siBrother.ManufacturerCombo.Text, siBrother.ModuleNameCombo.Text, AnlageDim.dsConfigurator) && float.TryParse(NumModules.Text, out fNumModules))
            {
                // Power is count times MPP voltage times MPP current. For example, 20 modules at
                // 30 V and 8 A give 4800, written as "4800"; F0 rounds any fraction. Writing
                // GAPower raises its TextChanged handler.
                float fPower = (fNumModules * module.Voltage_at_MPP * module.Current_at_MPP);
                GAPower.Text = fPower.ToString("F0");
                // The module's electrical values are copied to shared static fields. Unlike
                // SetNumModFromPower, statfMppP is not set here.
                AnlageDim.statfLeerlaufVlg = module.OpenCircuitVoltage;
                AnlageDim.statfIk = module.ShortCircuitCurrent;
                AnlageDim.statfMppVltg = module.Voltage_at_MPP;
                AnlageDim.statfMppI = module.Current_at_MPP;
                AnlageDim.statfTempK = module.TempKoeff;
            }
		}

        /// <summary>
        /// Converts a typed power into a whole module count, then rewrites the power to match that
        /// count exactly. It returns false only when StaticMethods.CheckFloatVals rejects the text;
        /// a failed module lookup still returns true.
        /// </summary>
        public bool SetNumModFromPower(object sender)
		{
            if (StaticMethods.CheckFloatVals(sender, true))
            {
                KonfiguratorPC.ModulRow module = AnlageDim.dsConfigurator.Modul[0];
                if (StaticMethods.GetModule(ref module, siBrother.ManufacturerCombo.Text, siBrother.ModuleNameCombo.Text, AnlageDim.dsConfigurator))
                {
                    // Example: 5000 W at 30 V and 8 A (240 W per module) gives 20.83, which rounds
                    // to 21. The box is then rewritten to 21 × 240 = 5040. Math.Round rounds
                    // halves to the even number, so 20.5 becomes 20.
                    uint uiNumModules = (uint)System.Math.Round(float.Parse(((TextBox)sender).Text) / (module.Voltage_at_MPP * module.Current_at_MPP));
                    NumModules.Text = uiNumModules.ToString();
                    ((TextBox)sender).Text = (uiNumModules * module.Voltage_at_MPP * module.Current_at_MPP).ToString("F0");

                    // If GetModule fails, the static module values keep their previous contents.
                    AnlageDim.statfLeerlaufVlg = module.OpenCircuitVoltage;
                    AnlageDim.statfIk = module.ShortCircuitCurrent;
                    AnlageDim.statfMppVltg = module.Voltage_at_MPP;
                    AnlageDim.statfMppI = module.Current_at_MPP;
                    AnlageDim.statfMppP = module.Voltage_at_MPP * module.Current_at_MPP;
                    AnlageDim.statfTempK = module.TempKoeff;
                }
                return true;
            }
            return false;
		}

        /// <summary>
        /// Stores the chosen combination option in Form1's static field after hiding stale results.
        /// </summary>
        private void comboNumInv_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ClearLayout();
            Form1.iWrcombis = comboNumInv.SelectedIndex;
        }

        /// <summary>
        /// The "yes" answer: sets bUseDegrFaktors to true. The rest matches the "no" handler: it
        /// hides the question here and the degradation message on the sibling, restores the
        /// calculate and proposal links, updates the single-inverter view and marks the question as
        /// answered in Form1.
        /// </summary>
        private void bttUseErh_Click(object sender, System.EventArgs e)
        {
            AnlageDim.bUseDegrFaktors = true;
            lblErhBerAsk.Visible = false;
            lblErhLeerlaufVltg.Visible = false;
            panelErhLeerlaufVltg.Visible = false;
            lbl_Rechne.Visible = true;
            pictureBox4.Visible = true;
            lbl_Vorschleage.Visible = true;
            pictureBox5.Visible = true;
            siBrother.panelDegrMessage.Visible = false;
            siBrother.lblDegrMess1.Visible = false;
            siBrother.lblDegrMess2.Visible = false;
            adMain.UpdateSingleInverter();
            Form1.bSTCquestionOK = true;
        }

        /// <summary>
        /// The "no" answer: identical to bttUseErh_Click except that bUseDegrFaktors is set to
        /// false.
        /// </summary>
        private void bttErhLeerlaufVltg_Click(object sender, System.EventArgs e)
        {
            AnlageDim.bUseDegrFaktors = false;
            lblErhBerAsk.Visible = false;
            lblErhLeerlaufVltg.Visible = false;
            panelErhLeerlaufVltg.Visible = false;
            lbl_Rechne.Visible = true;
            pictureBox4.Visible = true;
            lbl_Vorschleage.Visible = true;
            pictureBox5.Visible = true;
            siBrother.panelDegrMessage.Visible = false;
            siBrother.lblDegrMess1.Visible = false;
            siBrother.lblDegrMess2.Visible = false;
            adMain.UpdateSingleInverter();
            Form1.bSTCquestionOK = true;
        }


        /// <summary>
        /// Splits a favourite entry into manufacturer and module name and selects them in the two
        /// combos. The entry must contain " -- ", because IndexOf returns -1 otherwise and
        /// Remove(-1) throws.
        /// </summary>
        private void cmbModFav_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearLayout();//Ruft ClearLayout() auf, um alle evtl. sichtbaren Ergebnisse auszublenden

            if (cmbModFav.SelectedIndex != -1)
            {
                string Herstellername = cmbModFav.SelectedItem.ToString().Remove(cmbModFav.SelectedItem.ToString().IndexOf(" -- "));//Kürzt den Text der selektierten Combobox, sodass nur noch der Herstellername angezeigt wird.
                string Modulname = cmbModFav.SelectedItem.ToString();//Kürzt den Text der selektierten Combobox, sodass nur noch der Modulname angezeigt wird.
                // The +4 skips the separator, so "Maker -- Model 250" yields "Model 250".
                Modulname = Modulname.Substring(Modulname.IndexOf(" -- ") + 4);

                if (cmbModFav.SelectedItem.ToString() != "")
                {
                    // The manufacturer is set first because its change handler runs adMain.ChangeM
                    // before the module name is looked up in ModuleNameCombo2.
                    ManufacturerCombo2.Text = Herstellername;
                    ModuleNameCombo2.Text = Modulname;
                }
                // Keeps the sibling's favourite combo on the same entry.
                siBrother.cmbModFav.SelectedItem = cmbModFav.SelectedItem;//Passt den selektierten Eintrag der Combobox cmbModFav in Form1 (SingleInverter) an.
            }
        }

        /// <summary>
        /// Forwards mouse movement over this control to the parent form's handler.
        /// </summary>
        private void OnMouse(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            adMain.myParentform.MyMouseMove();
        }

        /// <summary>
        /// From here on, list check changes trigger listviewCheckstateChanged.
        /// </summary>
        private void ModCalc_Load(object sender, System.EventArgs e)
        {
			bload=true;
        }

        /// <summary>
        /// Asks the active guideline, for each list position, whether that inverter is filtered.
        /// Filtered entries turn light grey and are unchecked; the others turn black.
        /// </summary>
        public void FilterInverter()
        {
            for (int idx = 0; idx < GRInvListView.Items.Count; ++idx)
            {
                if (adMain.ActiveGuideline.IsInverterFiltered((uint)idx))
                {
                    GRInvListView.Items[idx].ForeColor = Color.LightGray;
                    GRInvListView.Items[idx].Checked = false;
                }
                else
                {
                    GRInvListView.Items[idx].ForeColor = Color.Black;
                }
                // Under VdeArN4105Guideline, positions 25 and 26 are greyed and unchecked in every
                // case. This runs after the else branch, so the black color set there does not
                // last. Each uncheck raises ItemChecked, and the recomputation calls back into
                // this method.
                if (adMain.ActiveGuideline is VdeArN4105Guideline)
                {
                    if (idx == 25 || idx == 26)
                    {
                        GRInvListView.Items[idx].ForeColor = Color.LightGray;
                        GRInvListView.Items[idx].Checked = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows a localized cos phi note with a localized caption.
        /// </summary>
        private void btnCosPhi_Click(object sender, EventArgs e)
        {
            MessageBox.Show(string.Format("{0}", StaticMethods.rm.GetString("CosPhiMsgMFB", StaticMethods.culture)), string.Format("{0}", StaticMethods.rm.GetString("Hinweis", StaticMethods.culture)));
        }

        #region Properties
        /// <summary>
        /// Opens the guideline dialog modally and applies its choice only when it returns OK.
        /// Afterwards, the cos phi spinner's current value is written into whichever guideline is
        /// now active, and the spinner's visibility is updated.
        /// </summary>
        private void lblGuidelines_Click(object sender, EventArgs e)
        {
            Guidelines guidelines = new Guidelines(adMain,false);
            guidelines.StartPosition = FormStartPosition.CenterParent;
            guidelines.ShowDialog();
            if (guidelines.DialogResult == DialogResult.OK)
            {
                adMain.SetActiveGuideline();
            }
            guidelines.Dispose();
            //Setzt cosPhi auf die Werte der aktuellen Norm.
            cosPhi_ValueChanged(this, null);
            SetCosPhiVisibility();
        }

        /// <summary>
        /// The cos phi spinner and its label are shown only while a BdewGuideline is active.
        /// </summary>
        private void SetCosPhiVisibility()
        {
            cosPhi.Visible = (adMain.ActiveGuideline is BdewGuideline);
            lblCosPhi.Visible = (adMain.ActiveGuideline is BdewGuideline);
        }

        /// <summary>
        /// Public hook that shows the guideline name and updates the cos phi visibility for the
        /// active guideline.
        /// </summary>
        public void SetGuidelineName(string guidelineName)
        {
            lblGuidelineName.Text = guidelineName;
            SetCosPhiVisibility();
        }

        /// <summary>
        /// Uses neither argument, so lblGuidelines_Click can call it with null to push the spinner
        /// value into the active guideline.
        /// </summary>
        private void cosPhi_ValueChanged(object sender, EventArgs e)
        {
            adMain.ActiveGuideline.CosPhi = (float)cosPhi.Value;
        }
        #endregion

        /// <summary>
        /// Runs adMain.ClickCalc directly, without ClickCalc's preceding checks and resets or its
        /// bResetCableLengths update, then hides the panel.
        /// </summary>
        private void btnCosPhi4105Ok_Click(object sender, EventArgs e)
        {
            adMain.ClickCalc();
            vdeArN4105Panel.Visible = false;
        }

        /// <summary>
        /// Copies the value into cosPhi, which raises cosPhi_ValueChanged and so reaches the active
        /// guideline. Both spinners share the 0.8 to 1 limits, so the assignment stays in range.
        /// </summary>
        private void cosPhi4105_ValueChanged(object sender, EventArgs e)
        {
            this.cosPhi.Value = this.cosPhi4105.Value;
        }

        /// <summary>
        /// Invalidate asks the panel to repaint after it is made visible.
        /// </summary>
        public void MakeVdeArNPanelVisible()
        {
            this.vdeArN4105Panel.Visible = true;
            this.vdeArN4105Panel.Invalidate();
        }
    }
}
