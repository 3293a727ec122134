/*
 * Hosts the single-inverter sizing page, with location, module and inverter combos, the connection
 * matrix and the generator values. Its combo handlers do nothing until SetAnlageDim sets adMain.
 * After that, most of them copy the new index onto the matching combo of mcBrother and then run
 * AnlageDim.CheckStartup followed by AnlageDim.UpdateSingleInverter, while country and
 * manufacturer changes go to AnlageDim.ChangeC and ChangeM instead. A module change also refills
 * the inverters under the bFillInverters flag and shows or hides the raised open-circuit voltage
 * question on both pages. Module favourites can be exported as Modul rows of an XML file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Seite der Anlagendimensionierung mit einem Wechselrichter: Standort, Modul und
	/// Wechselrichter wählen, die Matrix der möglichen Verschaltungen und die Werte der gewählten.
	/// Sie ist der Eingabespeicher beider Dimensionierungsarten; ModCalc spiegelt seine Eingaben
	/// hierher und diese Seite ihre nach ModCalc.
	/// </summary>
	public class SingelInvPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Assigned from outside. Every mirroring handler dereferences it once adMain is set, so it
		/// must be assigned by then.
		/// </summary>
		public ModCalc mcBrother;
		/// <summary>
		/// Null until SetAnlageDim. The combo handlers test it so that selections made during setup
		/// do not call into AnlageDim.
		/// </summary>
		private AnlageDim adMain;
		// Set while ChangeModule refills the inverters, so the sizing runs once, at its end
		// (a second run would use up AnlageDim's one-time reselection of a stored cell).
		private bool bFillInverters;

		private System.Windows.Forms.GroupBox groupBoxLocation;
		private System.Windows.Forms.Label lblLand;
		public System.Windows.Forms.ComboBox CountryCombo;
		private System.Windows.Forms.Label lblStandort;
		public System.Windows.Forms.ComboBox LocationCombo;
		private System.Windows.Forms.Label lblMontage;
		public System.Windows.Forms.ComboBox MountCombo;
		private System.Windows.Forms.Label lblAbwv0;
		public System.Windows.Forms.ComboBox abwS;
		private System.Windows.Forms.Label lblWinkel;
		public System.Windows.Forms.ComboBox azimut;
		private System.Windows.Forms.GroupBox groupBoxModule;
		private System.Windows.Forms.Label lblHersteller;
		public System.Windows.Forms.ComboBox ManufacturerCombo;
		private System.Windows.Forms.Label lblModultyp;
		public System.Windows.Forms.ComboBox ModuleNameCombo;
		private System.Windows.Forms.Label lblModFav;
		public System.Windows.Forms.ComboBox cmbModFav;
		private MyControls.MyLabel lblModulSpez;
		private System.Windows.Forms.GroupBox groupBoxInverter;
		public System.Windows.Forms.ComboBox InverterCombo;
		private MyControls.MyLabel lblInvInfo;
		private System.Windows.Forms.Label lblChosenGuideline;
		private System.Windows.Forms.Label lblGuidelineName;
		public MyControls.SingleInverterMatrixControl singleInverterMatrixControl1;
		public System.Windows.Forms.GroupBox groupBoxGenerator;
		private System.Windows.Forms.Label lblAnzModuls;
		public System.Windows.Forms.Label NumModule;
		private System.Windows.Forms.Label lblPVLeistung;
		public System.Windows.Forms.Label PVPower;
		private System.Windows.Forms.Label lblPVImax;
		public System.Windows.Forms.Label MaxPVCur;
		public System.Windows.Forms.Label labelMPP;
		public System.Windows.Forms.Label actMPP;
		public System.Windows.Forms.Label labelMPP25;
		public System.Windows.Forms.Label MPP25;
		public System.Windows.Forms.Label labelUoc;
		public System.Windows.Forms.Label actUoc;
		public System.Windows.Forms.Panel panleNoKombinationSelected;
		public System.Windows.Forms.Panel panelDegrMessage;
		public System.Windows.Forms.Label lblDegrMess1;
		public System.Windows.Forms.Label lblDegrMess2;
		private System.Windows.Forms.Button bttDegrJa;
		private System.Windows.Forms.Button bttDegrNein;
		public System.Windows.Forms.PictureBox pNext;
		public System.Windows.Forms.Label lNext;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// All captions come from the resource manager in the current culture and are set once;
		/// only the guideline label changes later.
		/// </summary>
		public SingelInvPanel()
		{
			InitializeComponent();
			groupBoxLocation.Text = StaticMethods.rm.GetString("LabelLocationInfo", StaticMethods.culture);
			lblLand.Text = String.Format("{0}:", StaticMethods.rm.GetString("Staat", StaticMethods.culture));
			lblStandort.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelStandort", StaticMethods.culture));
			lblMontage.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelMontage", StaticMethods.culture));
			lblAbwv0.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAbweichungv0", StaticMethods.culture));
			lblWinkel.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelWinkel", StaticMethods.culture));
			groupBoxModule.Text = StaticMethods.rm.GetString("LabelModul", StaticMethods.culture);
			lblHersteller.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelModulHersteller", StaticMethods.culture));
			lblModultyp.Text = String.Format("{0}:", StaticMethods.rm.GetString("ModulTyp", StaticMethods.culture));
			lblModFav.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelModulFavoriten", StaticMethods.culture));
			lblModulSpez.Text = StaticMethods.rm.GetString("LabelModulSpez", StaticMethods.culture);
			groupBoxInverter.Text = StaticMethods.rm.GetString("LabelInverter", StaticMethods.culture);
			lblInvInfo.Text = StaticMethods.rm.GetString("LabelInfo", StaticMethods.culture);
			lblChosenGuideline.Text = StaticMethods.rm.GetString("ChosenGuideline", StaticMethods.culture);
			groupBoxGenerator.Text = StaticMethods.rm.GetString("LabelPVGen", StaticMethods.culture);
			lblAnzModuls.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelAnzModuls", StaticMethods.culture));
			lblPVLeistung.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVLeistung", StaticMethods.culture));
			lblPVImax.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelPVImax", StaticMethods.culture));
			lblDegrMess1.Text = StaticMethods.rm.GetString("ErrorErhULLvStab", StaticMethods.culture);
			lblDegrMess2.Text = StaticMethods.rm.GetString("ErrorErhBerAsk", StaticMethods.culture);
			bttDegrJa.Text = StaticMethods.rm.GetString("JA", StaticMethods.culture);
			bttDegrNein.Text = StaticMethods.rm.GetString("NEIN", StaticMethods.culture);
			lNext.Text = StaticMethods.rm.GetString("ButtonWeiter", StaticMethods.culture);
			// AnlageDim.InitGUI selects index 0 and SetCfgData accepts indices up to 3, in the
			// order of ModCalc's mount list.
			MountCombo.Items.AddRange(new object[] {
												StaticMethods.rm.GetString("Montagetrack", StaticMethods.culture),
												StaticMethods.rm.GetString("Montagefrei", StaticMethods.culture),
												StaticMethods.rm.GetString("Montageintegr", StaticMethods.culture),
												StaticMethods.rm.GetString("Montageaufdach", StaticMethods.culture)});
			// The resource name is the default namespace plus the folder path of the embedded
			// bitmap, so moving or renaming the file or the namespace breaks this lookup.
			Stream imageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderDialoge.arrow_green.bmp");
			pNext.Image = new Bitmap(imageStream);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxLocation = new System.Windows.Forms.GroupBox();
			this.lblLand = new System.Windows.Forms.Label();
			this.CountryCombo = new System.Windows.Forms.ComboBox();
			this.lblStandort = new System.Windows.Forms.Label();
			this.LocationCombo = new System.Windows.Forms.ComboBox();
			this.lblMontage = new System.Windows.Forms.Label();
			this.MountCombo = new System.Windows.Forms.ComboBox();
			this.lblAbwv0 = new System.Windows.Forms.Label();
			this.abwS = new System.Windows.Forms.ComboBox();
			this.lblWinkel = new System.Windows.Forms.Label();
			this.azimut = new System.Windows.Forms.ComboBox();
			this.groupBoxModule = new System.Windows.Forms.GroupBox();
			this.lblHersteller = new System.Windows.Forms.Label();
			this.ManufacturerCombo = new System.Windows.Forms.ComboBox();
			this.lblModultyp = new System.Windows.Forms.Label();
			this.ModuleNameCombo = new System.Windows.Forms.ComboBox();
			this.lblModFav = new System.Windows.Forms.Label();
			this.cmbModFav = new System.Windows.Forms.ComboBox();
			this.lblModulSpez = new MyControls.MyLabel();
			this.groupBoxInverter = new System.Windows.Forms.GroupBox();
			this.InverterCombo = new System.Windows.Forms.ComboBox();
			this.lblInvInfo = new MyControls.MyLabel();
			this.lblChosenGuideline = new System.Windows.Forms.Label();
			this.lblGuidelineName = new System.Windows.Forms.Label();
			this.singleInverterMatrixControl1 = new MyControls.SingleInverterMatrixControl();
			this.groupBoxGenerator = new System.Windows.Forms.GroupBox();
			this.lblAnzModuls = new System.Windows.Forms.Label();
			this.NumModule = new System.Windows.Forms.Label();
			this.lblPVLeistung = new System.Windows.Forms.Label();
			this.PVPower = new System.Windows.Forms.Label();
			this.lblPVImax = new System.Windows.Forms.Label();
			this.MaxPVCur = new System.Windows.Forms.Label();
			this.labelMPP = new System.Windows.Forms.Label();
			this.actMPP = new System.Windows.Forms.Label();
			this.labelMPP25 = new System.Windows.Forms.Label();
			this.MPP25 = new System.Windows.Forms.Label();
			this.labelUoc = new System.Windows.Forms.Label();
			this.actUoc = new System.Windows.Forms.Label();
			this.panleNoKombinationSelected = new System.Windows.Forms.Panel();
			this.panelDegrMessage = new System.Windows.Forms.Panel();
			this.lblDegrMess1 = new System.Windows.Forms.Label();
			this.lblDegrMess2 = new System.Windows.Forms.Label();
			this.bttDegrJa = new System.Windows.Forms.Button();
			this.bttDegrNein = new System.Windows.Forms.Button();
			this.pNext = new System.Windows.Forms.PictureBox();
			this.lNext = new System.Windows.Forms.Label();
			this.groupBoxLocation.SuspendLayout();
			this.groupBoxModule.SuspendLayout();
			this.groupBoxInverter.SuspendLayout();
			this.groupBoxGenerator.SuspendLayout();
			this.panelDegrMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pNext)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxLocation
			// 
			this.groupBoxLocation.Controls.Add(this.lblLand);
			this.groupBoxLocation.Controls.Add(this.CountryCombo);
			this.groupBoxLocation.Controls.Add(this.lblStandort);
			this.groupBoxLocation.Controls.Add(this.LocationCombo);
			this.groupBoxLocation.Controls.Add(this.lblMontage);
			this.groupBoxLocation.Controls.Add(this.MountCombo);
			this.groupBoxLocation.Controls.Add(this.lblAbwv0);
			this.groupBoxLocation.Controls.Add(this.abwS);
			this.groupBoxLocation.Controls.Add(this.lblWinkel);
			this.groupBoxLocation.Controls.Add(this.azimut);
			this.groupBoxLocation.Location = new System.Drawing.Point(8, 4);
			this.groupBoxLocation.Name = "groupBoxLocation";
			this.groupBoxLocation.Size = new System.Drawing.Size(344, 176);
			this.groupBoxLocation.TabIndex = 0;
			this.groupBoxLocation.TabStop = false;
			// 
			// lblLand
			// 
			this.lblLand.Location = new System.Drawing.Point(10, 24);
			this.lblLand.Name = "lblLand";
			this.lblLand.Size = new System.Drawing.Size(132, 21);
			this.lblLand.TabIndex = 0;
			this.lblLand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CountryCombo
			// 
			this.CountryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CountryCombo.Location = new System.Drawing.Point(144, 24);
			this.CountryCombo.Name = "CountryCombo";
			this.CountryCombo.Size = new System.Drawing.Size(190, 21);
			this.CountryCombo.TabIndex = 1;
			this.CountryCombo.SelectedIndexChanged += new System.EventHandler(this.ChangeCountry);
			// 
			// lblStandort
			// 
			this.lblStandort.Location = new System.Drawing.Point(10, 52);
			this.lblStandort.Name = "lblStandort";
			this.lblStandort.Size = new System.Drawing.Size(132, 21);
			this.lblStandort.TabIndex = 2;
			this.lblStandort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LocationCombo
			// 
			this.LocationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LocationCombo.Location = new System.Drawing.Point(144, 52);
			this.LocationCombo.Name = "LocationCombo";
			this.LocationCombo.Size = new System.Drawing.Size(190, 21);
			this.LocationCombo.TabIndex = 3;
			this.LocationCombo.SelectedIndexChanged += new System.EventHandler(this.ChangeLocation);
			// 
			// lblMontage
			// 
			this.lblMontage.Location = new System.Drawing.Point(10, 80);
			this.lblMontage.Name = "lblMontage";
			this.lblMontage.Size = new System.Drawing.Size(132, 21);
			this.lblMontage.TabIndex = 4;
			this.lblMontage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MountCombo
			// 
			this.MountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MountCombo.Location = new System.Drawing.Point(144, 80);
			this.MountCombo.Name = "MountCombo";
			this.MountCombo.Size = new System.Drawing.Size(190, 21);
			this.MountCombo.TabIndex = 5;
			this.MountCombo.SelectedIndexChanged += new System.EventHandler(this.ChangeMounting);
			// 
			// lblAbwv0
			// 
			this.lblAbwv0.Location = new System.Drawing.Point(10, 108);
			this.lblAbwv0.Name = "lblAbwv0";
			this.lblAbwv0.Size = new System.Drawing.Size(132, 21);
			this.lblAbwv0.TabIndex = 6;
			this.lblAbwv0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// abwS
			// 
			this.abwS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.abwS.Location = new System.Drawing.Point(144, 108);
			this.abwS.MaxDropDownItems = 12;
			this.abwS.Name = "abwS";
			this.abwS.Size = new System.Drawing.Size(190, 21);
			this.abwS.TabIndex = 7;
			this.abwS.SelectedIndexChanged += new System.EventHandler(this.ChangeDiffFromSouth);
			// 
			// lblWinkel
			// 
			this.lblWinkel.Location = new System.Drawing.Point(10, 136);
			this.lblWinkel.Name = "lblWinkel";
			this.lblWinkel.Size = new System.Drawing.Size(132, 21);
			this.lblWinkel.TabIndex = 8;
			this.lblWinkel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// azimut
			// 
			this.azimut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.azimut.Location = new System.Drawing.Point(144, 136);
			this.azimut.MaxDropDownItems = 12;
			this.azimut.Name = "azimut";
			this.azimut.Size = new System.Drawing.Size(190, 21);
			this.azimut.TabIndex = 9;
			this.azimut.SelectedIndexChanged += new System.EventHandler(this.ChangeAzimut);
			// 
			// groupBoxModule
			// 
			this.groupBoxModule.Controls.Add(this.lblHersteller);
			this.groupBoxModule.Controls.Add(this.ManufacturerCombo);
			this.groupBoxModule.Controls.Add(this.lblModultyp);
			this.groupBoxModule.Controls.Add(this.ModuleNameCombo);
			this.groupBoxModule.Controls.Add(this.lblModFav);
			this.groupBoxModule.Controls.Add(this.cmbModFav);
			this.groupBoxModule.Controls.Add(this.lblModulSpez);
			this.groupBoxModule.Location = new System.Drawing.Point(360, 4);
			this.groupBoxModule.Name = "groupBoxModule";
			this.groupBoxModule.Size = new System.Drawing.Size(344, 176);
			this.groupBoxModule.TabIndex = 1;
			this.groupBoxModule.TabStop = false;
			// 
			// lblHersteller
			// 
			this.lblHersteller.Location = new System.Drawing.Point(10, 24);
			this.lblHersteller.Name = "lblHersteller";
			this.lblHersteller.Size = new System.Drawing.Size(132, 21);
			this.lblHersteller.TabIndex = 0;
			this.lblHersteller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ManufacturerCombo
			// 
			this.ManufacturerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ManufacturerCombo.Location = new System.Drawing.Point(144, 24);
			this.ManufacturerCombo.Name = "ManufacturerCombo";
			this.ManufacturerCombo.Size = new System.Drawing.Size(190, 21);
			this.ManufacturerCombo.TabIndex = 1;
			this.ManufacturerCombo.SelectedIndexChanged += new System.EventHandler(this.ChangeManufacturer);
			// 
			// lblModultyp
			// 
			this.lblModultyp.Location = new System.Drawing.Point(10, 52);
			this.lblModultyp.Name = "lblModultyp";
			this.lblModultyp.Size = new System.Drawing.Size(132, 21);
			this.lblModultyp.TabIndex = 2;
			this.lblModultyp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ModuleNameCombo
			// 
			this.ModuleNameCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ModuleNameCombo.Location = new System.Drawing.Point(144, 52);
			this.ModuleNameCombo.Name = "ModuleNameCombo";
			this.ModuleNameCombo.Size = new System.Drawing.Size(190, 21);
			this.ModuleNameCombo.Sorted = true;
			this.ModuleNameCombo.TabIndex = 3;
			this.ModuleNameCombo.SelectedIndexChanged += new System.EventHandler(this.ChangeModule);
			// 
			// lblModFav
			// 
			this.lblModFav.Location = new System.Drawing.Point(10, 80);
			this.lblModFav.Name = "lblModFav";
			this.lblModFav.Size = new System.Drawing.Size(132, 21);
			this.lblModFav.TabIndex = 4;
			this.lblModFav.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbModFav
			// 
			this.cmbModFav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModFav.Location = new System.Drawing.Point(144, 80);
			this.cmbModFav.Name = "cmbModFav";
			this.cmbModFav.Size = new System.Drawing.Size(190, 21);
			this.cmbModFav.Sorted = true;
			this.cmbModFav.TabIndex = 5;
			this.cmbModFav.SelectedIndexChanged += new System.EventHandler(this.cmbModFav_SelectedIndexChanged);
			// 
			// lblModulSpez
			// 
			this.lblModulSpez.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblModulSpez.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
			this.lblModulSpez.Location = new System.Drawing.Point(10, 112);
			this.lblModulSpez.Name = "lblModulSpez";
			this.lblModulSpez.Size = new System.Drawing.Size(324, 21);
			this.lblModulSpez.TabIndex = 6;
			this.lblModulSpez.Click += new System.EventHandler(this.ModuleInfo);
			// 
			// groupBoxInverter
			// 
			this.groupBoxInverter.Controls.Add(this.InverterCombo);
			this.groupBoxInverter.Controls.Add(this.lblInvInfo);
			this.groupBoxInverter.Controls.Add(this.lblChosenGuideline);
			this.groupBoxInverter.Controls.Add(this.lblGuidelineName);
			this.groupBoxInverter.Location = new System.Drawing.Point(712, 4);
			this.groupBoxInverter.Name = "groupBoxInverter";
			this.groupBoxInverter.Size = new System.Drawing.Size(344, 176);
			this.groupBoxInverter.TabIndex = 2;
			this.groupBoxInverter.TabStop = false;
			// 
			// InverterCombo
			// 
			this.InverterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InverterCombo.Location = new System.Drawing.Point(10, 24);
			this.InverterCombo.MaxDropDownItems = 16;
			this.InverterCombo.Name = "InverterCombo";
			this.InverterCombo.Size = new System.Drawing.Size(324, 21);
			this.InverterCombo.TabIndex = 0;
			this.InverterCombo.SelectedIndexChanged += new System.EventHandler(this.ChangeInverter);
			// 
			// lblInvInfo
			// 
			this.lblInvInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblInvInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
			this.lblInvInfo.Location = new System.Drawing.Point(10, 56);
			this.lblInvInfo.Name = "lblInvInfo";
			this.lblInvInfo.Size = new System.Drawing.Size(324, 21);
			this.lblInvInfo.TabIndex = 1;
			this.lblInvInfo.Click += new System.EventHandler(this.InverterInfo_Click);
			// 
			// lblChosenGuideline
			// 
			this.lblChosenGuideline.Location = new System.Drawing.Point(10, 112);
			this.lblChosenGuideline.Name = "lblChosenGuideline";
			this.lblChosenGuideline.Size = new System.Drawing.Size(324, 21);
			this.lblChosenGuideline.TabIndex = 2;
			// 
			// lblGuidelineName
			// 
			this.lblGuidelineName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblGuidelineName.Location = new System.Drawing.Point(10, 136);
			this.lblGuidelineName.Name = "lblGuidelineName";
			this.lblGuidelineName.Size = new System.Drawing.Size(324, 21);
			this.lblGuidelineName.TabIndex = 3;
			// 
			// singleInverterMatrixControl1
			// 
			this.singleInverterMatrixControl1.Location = new System.Drawing.Point(8, 188);
			this.singleInverterMatrixControl1.Name = "singleInverterMatrixControl1";
			this.singleInverterMatrixControl1.Size = new System.Drawing.Size(705, 230);
			this.singleInverterMatrixControl1.TabIndex = 3;
			// 
			// groupBoxGenerator
			// 
			this.groupBoxGenerator.Controls.Add(this.panleNoKombinationSelected);
			this.groupBoxGenerator.Controls.Add(this.lblAnzModuls);
			this.groupBoxGenerator.Controls.Add(this.NumModule);
			this.groupBoxGenerator.Controls.Add(this.lblPVLeistung);
			this.groupBoxGenerator.Controls.Add(this.PVPower);
			this.groupBoxGenerator.Controls.Add(this.lblPVImax);
			this.groupBoxGenerator.Controls.Add(this.MaxPVCur);
			this.groupBoxGenerator.Controls.Add(this.labelMPP);
			this.groupBoxGenerator.Controls.Add(this.actMPP);
			this.groupBoxGenerator.Controls.Add(this.labelMPP25);
			this.groupBoxGenerator.Controls.Add(this.MPP25);
			this.groupBoxGenerator.Controls.Add(this.labelUoc);
			this.groupBoxGenerator.Controls.Add(this.actUoc);
			this.groupBoxGenerator.Location = new System.Drawing.Point(725, 188);
			this.groupBoxGenerator.Name = "groupBoxGenerator";
			this.groupBoxGenerator.Size = new System.Drawing.Size(331, 200);
			this.groupBoxGenerator.TabIndex = 4;
			this.groupBoxGenerator.TabStop = false;
			// 
			// lblAnzModuls
			// 
			this.lblAnzModuls.Location = new System.Drawing.Point(10, 24);
			this.lblAnzModuls.Name = "lblAnzModuls";
			this.lblAnzModuls.Size = new System.Drawing.Size(172, 21);
			this.lblAnzModuls.TabIndex = 0;
			// 
			// NumModule
			// 
			this.NumModule.Location = new System.Drawing.Point(196, 24);
			this.NumModule.Name = "NumModule";
			this.NumModule.Size = new System.Drawing.Size(125, 21);
			this.NumModule.TabIndex = 1;
			this.NumModule.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPVLeistung
			// 
			this.lblPVLeistung.Location = new System.Drawing.Point(10, 52);
			this.lblPVLeistung.Name = "lblPVLeistung";
			this.lblPVLeistung.Size = new System.Drawing.Size(172, 21);
			this.lblPVLeistung.TabIndex = 2;
			// 
			// PVPower
			// 
			this.PVPower.Location = new System.Drawing.Point(196, 52);
			this.PVPower.Name = "PVPower";
			this.PVPower.Size = new System.Drawing.Size(125, 21);
			this.PVPower.TabIndex = 3;
			this.PVPower.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPVImax
			// 
			this.lblPVImax.Location = new System.Drawing.Point(10, 80);
			this.lblPVImax.Name = "lblPVImax";
			this.lblPVImax.Size = new System.Drawing.Size(172, 21);
			this.lblPVImax.TabIndex = 4;
			// 
			// MaxPVCur
			// 
			this.MaxPVCur.Location = new System.Drawing.Point(196, 80);
			this.MaxPVCur.Name = "MaxPVCur";
			this.MaxPVCur.Size = new System.Drawing.Size(125, 21);
			this.MaxPVCur.TabIndex = 5;
			this.MaxPVCur.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMPP
			// 
			this.labelMPP.Location = new System.Drawing.Point(10, 108);
			this.labelMPP.Name = "labelMPP";
			this.labelMPP.Size = new System.Drawing.Size(172, 21);
			this.labelMPP.TabIndex = 6;
			// 
			// actMPP
			// 
			this.actMPP.Location = new System.Drawing.Point(196, 108);
			this.actMPP.Name = "actMPP";
			this.actMPP.Size = new System.Drawing.Size(125, 21);
			this.actMPP.TabIndex = 7;
			this.actMPP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMPP25
			// 
			this.labelMPP25.Location = new System.Drawing.Point(10, 136);
			this.labelMPP25.Name = "labelMPP25";
			this.labelMPP25.Size = new System.Drawing.Size(172, 21);
			this.labelMPP25.TabIndex = 8;
			// 
			// MPP25
			// 
			this.MPP25.Location = new System.Drawing.Point(196, 136);
			this.MPP25.Name = "MPP25";
			this.MPP25.Size = new System.Drawing.Size(125, 21);
			this.MPP25.TabIndex = 9;
			this.MPP25.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelUoc
			// 
			this.labelUoc.Location = new System.Drawing.Point(10, 164);
			this.labelUoc.Name = "labelUoc";
			this.labelUoc.Size = new System.Drawing.Size(172, 21);
			this.labelUoc.TabIndex = 10;
			// 
			// actUoc
			// 
			this.actUoc.Location = new System.Drawing.Point(196, 164);
			this.actUoc.Name = "actUoc";
			this.actUoc.Size = new System.Drawing.Size(125, 21);
			this.actUoc.TabIndex = 11;
			this.actUoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panleNoKombinationSelected
			// 
			// Covers the value column while no matrix cell is chosen.
			this.panleNoKombinationSelected.Location = new System.Drawing.Point(196, 20);
			this.panleNoKombinationSelected.Name = "panleNoKombinationSelected";
			this.panleNoKombinationSelected.Size = new System.Drawing.Size(129, 172);
			this.panleNoKombinationSelected.TabIndex = 12;
			// 
			// panelDegrMessage
			// 
			this.panelDegrMessage.BackColor = System.Drawing.Color.White;
			this.panelDegrMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDegrMessage.Controls.Add(this.lblDegrMess1);
			this.panelDegrMessage.Controls.Add(this.lblDegrMess2);
			this.panelDegrMessage.Controls.Add(this.bttDegrJa);
			this.panelDegrMessage.Controls.Add(this.bttDegrNein);
			this.panelDegrMessage.Location = new System.Drawing.Point(8, 430);
			this.panelDegrMessage.Name = "panelDegrMessage";
			this.panelDegrMessage.Size = new System.Drawing.Size(705, 84);
			this.panelDegrMessage.TabIndex = 5;
			this.panelDegrMessage.Visible = false;
			// 
			// lblDegrMess1
			// 
			this.lblDegrMess1.ForeColor = System.Drawing.Color.Red;
			this.lblDegrMess1.Location = new System.Drawing.Point(8, 4);
			this.lblDegrMess1.Name = "lblDegrMess1";
			this.lblDegrMess1.Size = new System.Drawing.Size(687, 40);
			this.lblDegrMess1.TabIndex = 0;
			this.lblDegrMess1.Visible = false;
			// 
			// lblDegrMess2
			// 
			this.lblDegrMess2.Location = new System.Drawing.Point(8, 48);
			this.lblDegrMess2.Name = "lblDegrMess2";
			this.lblDegrMess2.Size = new System.Drawing.Size(496, 30);
			this.lblDegrMess2.TabIndex = 1;
			this.lblDegrMess2.Visible = false;
			// 
			// bttDegrJa
			// 
			this.bttDegrJa.Location = new System.Drawing.Point(520, 50);
			this.bttDegrJa.Name = "bttDegrJa";
			this.bttDegrJa.Size = new System.Drawing.Size(75, 23);
			this.bttDegrJa.TabIndex = 2;
			this.bttDegrJa.Click += new System.EventHandler(this.bttDegrJa_Click);
			// 
			// bttDegrNein
			// 
			this.bttDegrNein.Location = new System.Drawing.Point(608, 50);
			this.bttDegrNein.Name = "bttDegrNein";
			this.bttDegrNein.Size = new System.Drawing.Size(75, 23);
			this.bttDegrNein.TabIndex = 3;
			this.bttDegrNein.Click += new System.EventHandler(this.bttDegrNein_Click);
			// 
			// pNext
			// 
			this.pNext.BackColor = System.Drawing.Color.Transparent;
			this.pNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pNext.Location = new System.Drawing.Point(916, 572);
			this.pNext.Name = "pNext";
			this.pNext.Size = new System.Drawing.Size(30, 20);
			this.pNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pNext.TabIndex = 6;
			this.pNext.TabStop = false;
			this.pNext.Click += new System.EventHandler(this.ClickNext);
			// 
			// lNext
			// 
			this.lNext.BackColor = System.Drawing.Color.Transparent;
			this.lNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.lNext.Location = new System.Drawing.Point(948, 572);
			this.lNext.Name = "lNext";
			this.lNext.Size = new System.Drawing.Size(100, 20);
			this.lNext.TabIndex = 7;
			this.lNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lNext.Click += new System.EventHandler(this.ClickNext);
			// 
			// SingelInvPanel
			// 
			this.Controls.Add(this.groupBoxLocation);
			this.Controls.Add(this.groupBoxModule);
			this.Controls.Add(this.groupBoxInverter);
			this.Controls.Add(this.singleInverterMatrixControl1);
			this.Controls.Add(this.groupBoxGenerator);
			this.Controls.Add(this.panelDegrMessage);
			this.Controls.Add(this.pNext);
			this.Controls.Add(this.lNext);
			this.Name = "SingelInvPanel";
			this.Size = new System.Drawing.Size(1064, 600);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
			this.groupBoxLocation.ResumeLayout(false);
			this.groupBoxModule.ResumeLayout(false);
			this.groupBoxInverter.ResumeLayout(false);
			this.groupBoxGenerator.ResumeLayout(false);
			this.panelDegrMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pNext)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Joins the page to AnlageDim, and from here on the combo handlers act. ActiveGuideline
		/// must already be set, because its name is shown at once.
		/// </summary>
		public void SetAnlageDim(AnlageDim ad)
		{
			adMain = ad;
			SetGuidelineName(adMain.ActiveGuideline.GetName());
		}

		/// <summary>
		/// Only updates the label; the guideline itself is held by AnlageDim.
		/// </summary>
		public void SetGuidelineName(string guidelineName)
		{
			lblGuidelineName.Text = guidelineName;
		}

		#region ClickHandler
		// The handlers start to work once AnlageDim has joined both panels (after
		// InitializeComponent, which already fills and selects some combos).
		private void ChangeCountry(object sender, System.EventArgs e)
		{
			// Country changes are neither mirrored nor recalculated here; all of that is left to
			// AnlageDim.ChangeC.
			if (adMain != null)
			{
				adMain.ChangeC();
			}
		}

		private void ChangeLocation(object sender, System.EventArgs e)
		{
			if (adMain != null)
			{
				// ModCalc's combo raises its own change event only when the index differs, so the
				// mirror back to this page stops after one round.
				mcBrother.LocationCombo2.SelectedIndex = LocationCombo.SelectedIndex;
				UpdateSingleInverter();
			}
		}

		private void ChangeMounting(object sender, System.EventArgs e)
		{
			if (adMain != null)
			{
				mcBrother.MountCombo2.SelectedIndex = MountCombo.SelectedIndex;
				// Tracking (index 0) has no fixed orientation: deviation and tilt are hidden and
				// set to south and 30°, as ModCalc does.
				lblAbwv0.Visible = MountCombo.SelectedIndex != 0;
				lblWinkel.Visible = MountCombo.SelectedIndex != 0;
				abwS.Visible = MountCombo.SelectedIndex != 0;
				azimut.Visible = MountCombo.SelectedIndex != 0;
				// The guard keeps an empty abwS from throwing. The assignments need at least 181
				// deviation entries and 31 tilt entries. Each assignment fires ChangeDiffFromSouth
				// or ChangeAzimut, which also mirror and recalculate, so one switch to tracking
				// can run the sizing up to three times.
				if (MountCombo.SelectedIndex == 0 && abwS.Items.Count != 0)
				{
					abwS.SelectedIndex = 180;
					azimut.SelectedIndex = 30;
				}
				UpdateSingleInverter();
			}
		}

		private void ChangeDiffFromSouth(object sender, System.EventArgs e)
		{
			if (adMain != null)
			{
				mcBrother.abwS2.SelectedIndex = abwS.SelectedIndex;
				UpdateSingleInverter();
			}
		}

		private void ChangeAzimut(object sender, System.EventArgs e)
		{
			if (adMain != null)
			{
				mcBrother.azimut2.SelectedIndex = azimut.SelectedIndex;
				UpdateSingleInverter();
			}
		}

		private void ChangeManufacturer(object sender, System.EventArgs e)
		{
			if (adMain != null)
			{
				adMain.ChangeM();
			}
		}

		/// <summary>
		/// Takes over what only the chosen module decides: TL compatibility (and with it the
		/// inverters offered), the raised open-circuit voltage and its question.
		/// </summary>
		private void ChangeModule(object sender, System.EventArgs e)
		{
			if (adMain == null)
			{
				return;
			}
			// Mirrored first; the two static fields then hold the names of the current selection.
			mcBrother.ModuleNameCombo2.SelectedIndex = ModuleNameCombo.SelectedIndex;
			AnlageDim.statStrHersteller = ManufacturerCombo.Text;
			AnlageDim.statStrModultyp = ModuleNameCombo.Text;
			// GetModule replaces module by ref when it finds a match. The first Modul row is only
			// a starting value, so the table must not be empty here.
			KonfiguratorPC.ModulRow module = AnlageDim.dsConfigurator.Modul[0];
			// With no selection or an unknown module, the TL and voltage state of the previous
			// module stays as it was, and only the sizing reruns.
			if (ModuleNameCombo.SelectedIndex != -1 && StaticMethods.GetModule(ref module, ManufacturerCombo.Text, ModuleNameCombo.Text, AnlageDim.dsConfigurator))
			{
				AnlageDim.bIsTLcompatible = module.TL_compatible;
				// Degr serves both as the raised open-circuit value and as the thin-film flag: any
				// nonzero value, for example 5, sets bIsDuenschichtmodul and opens the question.
				AnlageDim.statfLeerVtgSTC = module.Degr;
				// Modules with a raised open-circuit voltage before stabilisation (thin film).
				AnlageDim.bIsDuenschichtmodul = module.Degr != 0;
				// While the inverter combo is refilled, its change events reach ChangeInverter,
				// which skips the sizing while this flag is set. The single sizing run comes at
				// the end of this method.
				bFillInverters = true;
				adMain.FillInverterCombo();
				mcBrother.FilterInverter();
				bFillInverters = false;
				if (module.Degr != 0)
				{
					// A thin-film module voids an earlier answer, while a module without a raised
					// voltage leaves the flag as it is.
					Form1.bSTCquestionOK = false;
				}
				ShowDegrQuestion(module.Degr != 0);
			}
			UpdateSingleInverter();
		}

		private void ChangeInverter(object sender, System.EventArgs e)
		{
			// Skipped while ChangeModule refills the list; see bFillInverters.
			if (adMain != null && !bFillInverters)
			{
				UpdateSingleInverter();
			}
		}

		/// <summary>
		/// Shared by all mirroring handlers, so CheckStartup always runs before the sizing.
		/// </summary>
		private void UpdateSingleInverter()
		{
			adMain.CheckStartup();
			adMain.UpdateSingleInverter();
		}

		/// <summary>
		/// Shows or hides the question about the raised open-circuit voltage on both pages; while
		/// it is open, ModCalc cannot calculate. ModCalc's answer buttons hide it again.
		/// </summary>
		private void ShowDegrQuestion(bool bShow)
		{
			// This page's question panel and ModCalc's question are shown together. ModCalc's
			// calculate and suggestion links, with their pictures, are shown exactly when the
			// question is not.
			panelDegrMessage.Visible = bShow;
			lblDegrMess1.Visible = bShow;
			lblDegrMess2.Visible = bShow;
			mcBrother.panelErhLeerlaufVltg.Visible = bShow;
			mcBrother.lblErhBerAsk.Visible = bShow;
			mcBrother.lblErhLeerlaufVltg.Visible = bShow;
			mcBrother.lbl_Rechne.Visible = !bShow;
			mcBrother.pictureBox4.Visible = !bShow;
			mcBrother.lbl_Vorschleage.Visible = !bShow;
			mcBrother.pictureBox5.Visible = !bShow;
		}

		private void bttDegrJa_Click(object sender, System.EventArgs e)
		{
			// Yes and No click ModCalc's bttUseErh and bttErhLeerlaufVltg, so both pages share one
			// answer handler.
			mcBrother.bttUseErh.PerformClick();
		}

		private void bttDegrNein_Click(object sender, System.EventArgs e)
		{
			mcBrother.bttErhLeerlaufVltg.PerformClick();
		}

		private void cmbModFav_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbModFav.SelectedIndex != -1)
			{
				// Favourites read "manufacturer -- module".
				string strFav = cmbModFav.SelectedItem.ToString();
				// The part before the first " -- " is the manufacturer, and the rest after those
				// four separator characters is the module. For example, "A -- B 200" gives IndexOf
				// 1, Remove(1) = "A" and Substring(5) = "B 200". The manufacturer is set first
				// because setting Text on a DropDownList selects a matching item, so the module
				// name must then match an item of ModuleNameCombo.
				ManufacturerCombo.Text = strFav.Remove(strFav.IndexOf(" -- "));
				ModuleNameCombo.Text = strFav.Substring(strFav.IndexOf(" -- ") + 4);
				mcBrother.cmbModFav.SelectedItem = cmbModFav.SelectedItem;
			}
		}

		private void ModuleInfo(object sender, System.EventArgs e)
		{
			adMain.ShowModuleData();
		}

		private void InverterInfo_Click(object sender, System.EventArgs e)
		{
			if (InverterCombo.SelectedIndex != -1)
			{
				// The combo position is translated through GetNotFilteredInverters to the
				// inverter's index in wrParam before the modal dialog opens.
				InverterInfo inverterInfo = new InverterInfo();
				// Combo positions skip the inverters the guideline filters, as in CalcSingleInv.
				inverterInfo.SetData(adMain.wrParam, (int)adMain.ActiveGuideline.GetNotFilteredInverters()[InverterCombo.SelectedIndex], CountryCombo.Text);
				inverterInfo.StartPosition = FormStartPosition.CenterParent;
				inverterInfo.ShowDialog();
			}
		}

		private void ClickNext(object sender, System.EventArgs e)
		{
			// Both the arrow picture and its label lead here.
			adMain.SingelInvNext();
		}

		private void OnMouse(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only moves over the page itself, not over its child controls, are reported to the
			// parent form.
			adMain.myParentform.MyMouseMove();
		}
		#endregion

		/// <summary>
		/// Writes the module favourites as Modul rows of the module database to a .mfav file,
		/// which Form1.OpenFavdataFile reads back.
		/// </summary>
		public void ExportModfavs()
		{
			// Nothing is written if the dialog is cancelled. The dialog starts in the user's
			// documents folder.
			SaveFileDialog myFavDataD = new SaveFileDialog();
			myFavDataD.Filter = "TORVAVEL Favorite-Files (*.mfav)|*.mfav";
			myFavDataD.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			if (myFavDataD.ShowDialog() == DialogResult.OK)
			{
				// A fresh typed dataset holds only the favourite rows.
				KonfiguratorPC dsFav = new KonfiguratorPC();
				// Only the Modul rows are written; their manufacturers are not needed for the import.
				dsFav.EnforceConstraints = false;
				// Starting value for GetModule's ref parameter, as in ChangeModule.
				KonfiguratorPC.ModulRow module = AnlageDim.dsConfigurator.Modul[0];
				foreach (object fav in cmbModFav.Items)
				{
					string strFav = fav.ToString();
					// Favourites that no longer match a module are left out without notice. The
					// name split is the same as in cmbModFav_SelectedIndexChanged.
					if (StaticMethods.GetModule(ref module, strFav.Remove(strFav.IndexOf(" -- ")), strFav.Substring(strFav.IndexOf(" -- ") + 4), AnlageDim.dsConfigurator))
					{
						// ImportRow copies the row and its values into dsFav and leaves the source
						// table unchanged.
						dsFav.Modul.ImportRow(module);
					}
				}
				// IgnoreSchema writes only the rows, without an inline XML schema.
				dsFav.WriteXml(myFavDataD.FileName, System.Data.XmlWriteMode.IgnoreSchema);
			}
		}
	}
}
