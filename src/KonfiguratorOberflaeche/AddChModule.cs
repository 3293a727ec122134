/*
 * Collects the data of one module for the manufacturer passed to the constructor: open-circuit
 * voltage, short-circuit current, MPP values at 25 °C, type, temperature coefficients,
 * degradation, maximum system voltage and a yes/no choice. The open-circuit voltage anchors two
 * field pairs, V/°C versus %/°C and degradation in % versus as a maximum voltage. Each pair is
 * converted through that voltage, so the pair validators refuse input until it is entered, and
 * editing it clears the derived fields. Radio buttons choose which field of each pair is editable,
 * and that field's Validating handler fills in its twin. OK closes with bIsOk set only when the
 * required fields are filled, and the caller then reads the public controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Summary description for AddChModule.
	/// </summary>
	public class AddChModule : Form
	{
		/// <summary>
		/// False by default and after Cancel. It is true only once buttonOK_Click has found every
		/// required field non-empty, so callers should check it after the dialog closes before
		/// reading the public text boxes.
		/// </summary>
		public bool bIsOk;
		public System.Windows.Forms.TextBox ocVoltage;
		public System.Windows.Forms.TextBox scCurrent;
		public System.Windows.Forms.TextBox MPP25;
		public System.Windows.Forms.TextBox Curr25;
		public System.Windows.Forms.TextBox Deg;
		public System.Windows.Forms.TextBox Modul;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCanc;
		private System.Windows.Forms.Label Hersteller;
		public System.Windows.Forms.TextBox TCVC;
		public System.Windows.Forms.TextBox TCPc;
		private System.Windows.Forms.RadioButton RTcVc;
		private System.Windows.Forms.RadioButton RTcPc;
		public System.Windows.Forms.TextBox DegMax;
		private System.Windows.Forms.RadioButton DegPC;
		private System.Windows.Forms.RadioButton DegMaxU;
		public System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private Label lblSysVltMax;
		public TextBox tbSysvltgMax;
		private Label lblMaxSysVltUnit;
		private Label lblTempKoefPbez;
		public TextBox tbTempKoefPVal;
		private Label lblTempKoefP;
		private Label lblTLkomp;
		public ComboBox cobx_TLcompatible;
		/// <summary>
		/// Public, unlike the "no" item, and it is the first of the two combo box entries (index
		/// 0).
		/// </summary>
		public string strlstbxITEM_Ja = StaticMethods.rm.GetString("JA", StaticMethods.culture);
		private string strlstbxITEM_Nein = StaticMethods.rm.GetString("NEIN", StaticMethods.culture);

		private string strModulTlcompatible = StaticMethods.rm.GetString("ModulTlkompatibel", StaticMethods.culture);
		/// <summary>
		/// The unit suffixes in these captions mark which field of each pair holds percent and
		/// which holds volts. The conversion handlers below depend on that split.
		/// </summary>
		private string strModulDegPercent =string.Format( "{0} (%)", StaticMethods.rm.GetString("ModulDegpercent", StaticMethods.culture));
		private string strModulDegUmax =string.Format( "{0} (V)", StaticMethods.rm.GetString("ModulDegUmax", StaticMethods.culture));
		private string strModulTempkoefP = string.Format("{0} (%/°C)", (StaticMethods.rm.GetString("ModulTempkoefP", StaticMethods.culture)));
		private string strModulTempkoefOcvPercent = string.Format("{0} (%/°C)", (StaticMethods.rm.GetString("ModulTempkoefOcv", StaticMethods.culture)));
		private string strModulTempkoefOcvVolts = string.Format("{0} (V/°C)", (StaticMethods.rm.GetString("ModulTempkoefOcv",StaticMethods.culture)));
		private string strModulMaxCntinSerie = StaticMethods.rm.GetString("ModulMaxCountofSerial", StaticMethods.culture);
		private string strModulSystVoltage = StaticMethods.rm.GetString("ModulMaxSystVoltage",StaticMethods.culture);
		/// <summary>
		/// The resource string is a format pattern, and "25" is substituted as the temperature
		/// shown in the label.
		/// </summary>
		private string strModulImpp25 = string.Format(StaticMethods.rm.GetString("LabelMppITemp", StaticMethods.culture),"25");
		private string strModulUmpp25 = string.Format(StaticMethods.rm.GetString("LabelMppUTemp", StaticMethods.culture),"25");
		private string strModulOcv = StaticMethods.rm.GetString("ModulOcv", StaticMethods.culture);
		private string strModulScc = StaticMethods.rm.GetString("ModulScc", StaticMethods.culture);
		private string strModulTyp = StaticMethods.rm.GetString("ModulTyp", StaticMethods.culture);
		private string strModulHersteller = StaticMethods.rm.GetString("ModulHersteller", StaticMethods.culture);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// strHersteller is only displayed in the Hersteller label. It is not validated or
		/// returned.
		/// </summary>
		public AddChModule(string strHersteller)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Change language of static text-fields
			//
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
			buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);
			lblTLkomp.Text = strModulTlcompatible;
			DegMaxU.Text = strModulDegUmax;
			DegPC.Text = strModulDegPercent;

			// Checking these radio buttons fires DegPCChanged and TcPcChanged, which enable Deg
			// and TCPc. Their twins are disabled by hand, so the percent fields start as the
			// editable side of each pair.
			DegPC.Checked = true;
			DegMax.Enabled = false;

			lblTempKoefP.Text = strModulTempkoefP;
			RTcVc.Text = strModulTempkoefOcvVolts;
			RTcPc.Text = strModulTempkoefOcvPercent;

			RTcPc.Checked = true;
			TCVC.Enabled = false;
			lblSysVltMax.Text = strModulSystVoltage;
			label12.Text = strModulImpp25;
			label11.Text = strModulUmpp25;
			label10.Text = strModulScc;
			label9.Text = strModulOcv;
			label7.Text = strModulTyp;
			label13.Text = strModulHersteller;

			Hersteller.Text = strHersteller;

			//
			// Werte ausfüllen für combox-tlkompatible
			//
			cobx_TLcompatible.Items.Clear();
			// Index 0 is the "yes" item and index 1 the "no" item, so the form opens with "no"
			// selected.
			cobx_TLcompatible.Items.AddRange(new object[]{strlstbxITEM_Ja, strlstbxITEM_Nein});
			cobx_TLcompatible.SelectedIndex = 1;

			this.SuspendLayout();
			this.ResumeLayout(false);
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The controls themselves are released
			// by base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddChModule));
			this.ocVoltage = new System.Windows.Forms.TextBox();
			this.scCurrent = new System.Windows.Forms.TextBox();
			this.MPP25 = new System.Windows.Forms.TextBox();
			this.Curr25 = new System.Windows.Forms.TextBox();
			this.TCVC = new System.Windows.Forms.TextBox();
			this.Deg = new System.Windows.Forms.TextBox();
			this.Modul = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.Hersteller = new System.Windows.Forms.Label();
			this.RTcVc = new System.Windows.Forms.RadioButton();
			this.RTcPc = new System.Windows.Forms.RadioButton();
			this.TCPc = new System.Windows.Forms.TextBox();
			this.DegMax = new System.Windows.Forms.TextBox();
			this.DegPC = new System.Windows.Forms.RadioButton();
			this.DegMaxU = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblSysVltMax = new System.Windows.Forms.Label();
			this.tbSysvltgMax = new System.Windows.Forms.TextBox();
			this.lblMaxSysVltUnit = new System.Windows.Forms.Label();
			this.lblTempKoefPbez = new System.Windows.Forms.Label();
			this.tbTempKoefPVal = new System.Windows.Forms.TextBox();
			this.lblTempKoefP = new System.Windows.Forms.Label();
			this.lblTLkomp = new System.Windows.Forms.Label();
			this.cobx_TLcompatible = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ocVoltage
			// 
			resources.ApplyResources(this.ocVoltage, "ocVoltage");
			this.ocVoltage.Name = "ocVoltage";
			this.ocVoltage.TextChanged += new System.EventHandler(this.UocChanged);
			this.ocVoltage.Validated += new System.EventHandler(this.UocValidated);
			this.ocVoltage.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatBiggerZero);
			// 
			// scCurrent
			// 
			resources.ApplyResources(this.scCurrent, "scCurrent");
			this.scCurrent.Name = "scCurrent";
			this.scCurrent.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatBiggerZero);
			// 
			// MPP25
			// 
			resources.ApplyResources(this.MPP25, "MPP25");
			this.MPP25.Name = "MPP25";
			this.MPP25.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatBiggerZero);
			// 
			// Curr25
			// 
			resources.ApplyResources(this.Curr25, "Curr25");
			this.Curr25.Name = "Curr25";
			this.Curr25.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatBiggerZero);
			// 
			// TCVC
			// 
			resources.ApplyResources(this.TCVC, "TCVC");
			this.TCVC.Name = "TCVC";
			this.TCVC.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatVC);
			// 
			// Deg
			// 
			resources.ApplyResources(this.Deg, "Deg");
			this.Deg.Name = "Deg";
			this.Deg.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatDeg);
			// 
			// Modul
			// 
			resources.ApplyResources(this.Modul, "Modul");
			this.Modul.Name = "Modul";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCanc, "buttonCanc");
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Click += new System.EventHandler(this.buttonCanc_Click);
			// 
			// Hersteller
			// 
			this.Hersteller.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.Hersteller, "Hersteller");
			this.Hersteller.Name = "Hersteller";
			// 
			// RTcVc
			// 
			resources.ApplyResources(this.RTcVc, "RTcVc");
			this.RTcVc.Name = "RTcVc";
			this.RTcVc.CheckedChanged += new System.EventHandler(this.TcVcChanged);
			// 
			// RTcPc
			// 
			resources.ApplyResources(this.RTcPc, "RTcPc");
			this.RTcPc.Name = "RTcPc";
			this.RTcPc.CheckedChanged += new System.EventHandler(this.TcPcChanged);
			// 
			// TCPc
			// 
			resources.ApplyResources(this.TCPc, "TCPc");
			this.TCPc.Name = "TCPc";
			this.TCPc.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatPC);
			// 
			// DegMax
			// 
			resources.ApplyResources(this.DegMax, "DegMax");
			this.DegMax.Name = "DegMax";
			this.DegMax.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatMaxU);
			// 
			// DegPC
			// 
			this.DegPC.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.DegPC, "DegPC");
			this.DegPC.Name = "DegPC";
			this.DegPC.UseVisualStyleBackColor = false;
			this.DegPC.CheckedChanged += new System.EventHandler(this.DegPCChanged);
			// 
			// DegMaxU
			// 
			resources.ApplyResources(this.DegMaxU, "DegMaxU");
			this.DegMaxU.Name = "DegMaxU";
			this.DegMaxU.CheckedChanged += new System.EventHandler(this.DegMaxUChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.RTcVc);
			this.groupBox1.Controls.Add(this.RTcPc);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.DegMaxU);
			this.groupBox2.Controls.Add(this.DegPC);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// lblSysVltMax
			// 
			this.lblSysVltMax.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblSysVltMax, "lblSysVltMax");
			this.lblSysVltMax.Name = "lblSysVltMax";
			// 
			// tbSysvltgMax
			// 
			resources.ApplyResources(this.tbSysvltgMax, "tbSysvltgMax");
			this.tbSysvltgMax.Name = "tbSysvltgMax";
			this.tbSysvltgMax.Validating += new System.ComponentModel.CancelEventHandler(this.tbSysvltgMax_Validating);
			// 
			// lblMaxSysVltUnit
			// 
			this.lblMaxSysVltUnit.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblMaxSysVltUnit, "lblMaxSysVltUnit");
			this.lblMaxSysVltUnit.Name = "lblMaxSysVltUnit";
			// 
			// lblTempKoefPbez
			// 
			this.lblTempKoefPbez.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTempKoefPbez, "lblTempKoefPbez");
			this.lblTempKoefPbez.Name = "lblTempKoefPbez";
			// 
			// tbTempKoefPVal
			// 
			resources.ApplyResources(this.tbTempKoefPVal, "tbTempKoefPVal");
			this.tbTempKoefPVal.Name = "tbTempKoefPVal";
			this.tbTempKoefPVal.Validating += new System.ComponentModel.CancelEventHandler(this.ValFloatTempCP);
			// 
			// lblTempKoefP
			// 
			this.lblTempKoefP.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTempKoefP, "lblTempKoefP");
			this.lblTempKoefP.Name = "lblTempKoefP";
			// 
			// lblTLkomp
			// 
			this.lblTLkomp.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTLkomp, "lblTLkomp");
			this.lblTLkomp.Name = "lblTLkomp";
			// 
			// cobx_TLcompatible
			// 
			this.cobx_TLcompatible.FormattingEnabled = true;
			resources.ApplyResources(this.cobx_TLcompatible, "cobx_TLcompatible");
			this.cobx_TLcompatible.Name = "cobx_TLcompatible";
			// 
			// AddChModule
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cobx_TLcompatible);
			this.Controls.Add(this.lblTLkomp);
			this.Controls.Add(this.lblTempKoefPbez);
			this.Controls.Add(this.tbTempKoefPVal);
			this.Controls.Add(this.lblTempKoefP);
			this.Controls.Add(this.lblSysVltMax);
			this.Controls.Add(this.tbSysvltgMax);
			this.Controls.Add(this.Modul);
			this.Controls.Add(this.ocVoltage);
			this.Controls.Add(this.scCurrent);
			this.Controls.Add(this.MPP25);
			this.Controls.Add(this.Curr25);
			this.Controls.Add(this.TCVC);
			this.Controls.Add(this.Deg);
			this.Controls.Add(this.TCPc);
			this.Controls.Add(this.DegMax);
			this.Controls.Add(this.lblMaxSysVltUnit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCanc);
			this.Controls.Add(this.Hersteller);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label14);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(88)))), ((int)(((byte)(98)))));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddChModule";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Each CompareTo("") returns 0 only for an empty string and a positive value
			// otherwise. The TCPc and TCVC results are summed, so that condition holds when at
			// least one of the two is filled. The non-short-circuit & evaluates every test.
			// DegMax, tbSysvltgMax and the combo box are not checked.
			if(ocVoltage.Text.CompareTo("") != 0 & scCurrent.Text.CompareTo("") != 0 & MPP25.Text.CompareTo("") != 0 & Curr25.Text.CompareTo("") != 0 & TCPc.Text.CompareTo("")+TCVC.Text.CompareTo("") != 0 & Deg.Text.CompareTo("") != 0 & Modul.Text.CompareTo("") != 0 & tbTempKoefPVal.Text.CompareTo("") != 0)
			{
				bIsOk = true;
				Close();
			}
			else
			{
				// The form stays open and bIsOk keeps its previous value.
				MessageBox.Show(StaticMethods.rm.GetString("ErrorNotFull", StaticMethods.culture));
			}
		}

		private void buttonCanc_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Cancel, so a modal caller also sees Cancel. bIsOk is
			// cleared for callers that read the flag instead.
			bIsOk = false;
			Close();
		}

		// Closing validates the active control only, as under .NET; Mono's WM_CLOSE would also
		// validate the empty twin fields, whose handlers clear the filled coefficients.
		public override bool ValidateChildren()
		{
			return Validate();
		}

		//Event handlers, die alle überflüssigen Texboxen löschen,
		//falls sich die Spannung ändert;
		#region Event handlers
		private void UocChanged(object sender, System.EventArgs e)
		{
             // This runs on every keystroke in ocVoltage. Coefficients entered earlier therefore
             // become empty, and they must be re-entered after the voltage is final.
             TCVC.Text = "";
			 TCPc.Text = "";
			 Deg.Text = "";
			 DegMax.Text = "";
		}

		private void TcVcChanged(object sender, System.EventArgs e)
		{
			// The two radio buttons share groupBox1, so exactly one of TCVC and TCPc is enabled at
			// a time.
			if (RTcVc.Checked)
			{
				TCVC.Enabled = true;
			}
			else TCVC.Enabled = false;
		}

		private void TcPcChanged(object sender, System.EventArgs e)
		{
			if (RTcPc.Checked)
			{
				TCPc.Enabled = true;
			}
			else TCPc.Enabled = false;
		}

		/// <summary>
		/// The two radio buttons share groupBox2, which makes Deg and DegMax mutually exclusive in
		/// the same way.
		/// </summary>
		private void DegPCChanged(object sender, System.EventArgs e)
		{
			if (DegPC.Checked)
			{
				Deg.Enabled = true;
			}
			else Deg.Enabled = false;
		}

		private void DegMaxUChanged(object sender, System.EventArgs e)
		{
			if (DegMaxU.Checked)
			{
				DegMax.Enabled = true;
			}
			else DegMax.Enabled = false;
		}

		private void ValFloatVC(object sender, CancelEventArgs e)
		{
			// With no open-circuit voltage there is nothing to convert against. An empty
			// coefficient passes, and a filled one is refused with ErrorUocFirst.
			if (ocVoltage.Text.CompareTo("") != 0)
			{
				float flVoltage = float.Parse(ocVoltage.Text);
				if (StaticMethods.CheckFloatVals(sender, false))
				{
					if (((TextBox)sender).Text.CompareTo("") != 0)
					{
						float flTC = float.Parse(((TextBox)sender).Text);
						// The lower bound is −1 % of Uoc per °C. The coefficient must lie in
						// [flselb, 0). Example: Uoc 40 gives flselb −0.4, so −0.12 is accepted and
						// −0.5 or 0 is refused. The message shows the bound with two decimals.
						float flselb = (float) (flVoltage * (-0.01));

						if(flTC >= 0 || flselb-flTC > 0)
						{
							MessageBox.Show(string.Format(StaticMethods.rm.GetString("ErrorTCVC", StaticMethods.culture),flselb.ToString("F2")));
							e.Cancel = true;
							((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
						}
						else
						{
							float flperc =(float) 0.01;
							float flCalc = flVoltage*flperc;
							// Converts volts to percent: −0.12 / (40 × 0.01) = −0.3 %/°C, which is
							// written into TCPc.
							flCalc = flTC / flCalc;
							TCPc.Text = flCalc.ToString();
						}
					}
					else 
					{
						// Clearing this coefficient also clears its percent twin, so the pair
						// never disagrees.
						TCPc.Text = "";
					}
				}
				else 
				{
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
			else
			{
				if(((TextBox)sender).Text.CompareTo("") != 0)
				{
					MessageBox.Show(StaticMethods.rm.GetString("ErrorUocFirst", StaticMethods.culture));
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
		}
		
		private void ValFloatPC(object sender, CancelEventArgs e)
		{
			if (ocVoltage.Text.CompareTo("") != 0)
			{
				float flVoltage = float.Parse(ocVoltage.Text);
				if (StaticMethods.CheckFloatVals(sender, false))
				{
					if (((TextBox)sender).Text.CompareTo("") != 0)
					{
						float flTC = float.Parse(((TextBox)sender).Text);

						// The accepted range is [−1, 0) %/°C. This matches the −1 % of Uoc bound
						// that ValFloatVC applies to the volt form.
						if(flTC >= 0 || flTC < -1)
						{
							MessageBox.Show(StaticMethods.rm.GetString("ErrorTCPV", StaticMethods.culture));
							e.Cancel = true;
							((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
						}
						else
						{
							float flperc =(float) 0.01;
							float flCalc = flVoltage*flperc;
							// Converts percent to volts: with Uoc 40 and −0.3 %/°C, 40 × 0.01 ×
							// −0.3 = −0.12 V/°C, which is written into TCVC.
							flCalc = flCalc * flTC;
							TCVC.Text = flCalc.ToString();
						}
					}
					else 
					{
						TCVC.Text = "";
					}
				}
				else 
				{
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
			else
			{
				if(((TextBox)sender).Text.CompareTo("") != 0)
				{
					MessageBox.Show(StaticMethods.rm.GetString("ErrorUocFirst", StaticMethods.culture));
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
		}

		private void ValFloatTempCP(object sender, CancelEventArgs e)
		{
			// The literal "0" is let through before CheckFloatVals is asked. Unlike the voltage
			// coefficient, the accepted range here is [−1, 0] with zero included. This field does
			// not depend on Uoc.
			if (((TextBox)sender).Text.Equals("0") || StaticMethods.CheckFloatVals(sender, false))
			{
				if (((TextBox)sender).Text.CompareTo("") != 0)
				{
					float flTC = float.Parse(((TextBox)sender).Text);

					if(flTC > 0 || flTC < -1)
					{
						MessageBox.Show(StaticMethods.rm.GetString("ErrorTCPP", StaticMethods.culture));
						e.Cancel = true;
						((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
					}
				}
			}
			else 
			{
				e.Cancel = true;
				((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
			}
		}

		private void ValFloatDeg(object sender, CancelEventArgs e)
		{
			if (ocVoltage.Text.CompareTo("") != 0)
			{
				float flVoltage = float.Parse(ocVoltage.Text);
				if (StaticMethods.CheckFloatVals(sender, true))
				{
					// Deg is read directly. It is the only control this handler is attached to.
					if (Deg.Text.CompareTo("") != 0)
					{
						float flDeg = float.Parse(Deg.Text);
						// The maximum voltage is Uoc raised by the degradation percentage.
						// Example: Uoc 40 and 5 % give 40 + 40 × 5 × 0.01 = 42.
						float flCalc = flVoltage + (float) (flVoltage*flDeg*0.01);
						DegMax.Text = flCalc.ToString();
					}
					else 
					{
						DegMax.Text = "";
					}
				}
				else 
				{
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
			else
			{
				if(((TextBox)sender).Text.CompareTo("") != 0)
				{
					MessageBox.Show(StaticMethods.rm.GetString("ErrorUocFirst", StaticMethods.culture));
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
		}

		private void ValFloatMaxU(object sender, CancelEventArgs e)
		{
			if (ocVoltage.Text.CompareTo("") != 0)
			{
				float flVoltage = float.Parse(ocVoltage.Text);
				if (StaticMethods.CheckFloatVals(sender, true))
				{
					if (((TextBox)sender).Text.CompareTo("") != 0)
					{
						float flDegmax = float.Parse(((TextBox)sender).Text);
						// A maximum below Uoc would mean a negative degradation, so it is refused.
						// Equal to Uoc is allowed and gives 0 %.
						if(flDegmax < flVoltage)
						{
							MessageBox.Show(StaticMethods.rm.GetString("ErrorUmax", StaticMethods.culture));
							e.Cancel = true;
							((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
						}
						else
						{
							// This is the inverse of ValFloatDeg: 42 / 40 − 1 = 0.05, times 100
							// gives about 5 %. Float rounding can leave trailing digits in the
							// text written to Deg.
							float flCalc = ((flDegmax/flVoltage)-1)*100;
							Deg.Text = flCalc.ToString();
						}
					}
					else 
					{
						Deg.Text = "";
					}
				}
				else 
				{
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
			else
			{
				if(((TextBox)sender).Text.CompareTo("") != 0)
				{
					MessageBox.Show(StaticMethods.rm.GetString("ErrorUocFirst", StaticMethods.culture));
					e.Cancel = true;
					((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
				}
			}
		}

		private void ValFloatBiggerZero(object sender, CancelEventArgs e)
		{
			if (StaticMethods.CheckFloatVals(sender, true))
			{
				if(((TextBox)sender).Text.CompareTo("") != 0)
				{
					float flMPPt25 = float.Parse(((TextBox)sender).Text);
					// Only exactly zero is refused here. Anything else CheckFloatVals accepts is
					// kept unchanged.
					if(flMPPt25 == 0)
					{
						MessageBox.Show(StaticMethods.rm.GetString("ErrorBiggerZero", StaticMethods.culture));
						e.Cancel = true;
						((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
					}
				}
			}
			else 
			{
				e.Cancel = true;
				((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
			}
		}

		/// <summary>
		/// This runs after ocVoltage passes ValFloatBiggerZero. UocChanged has already emptied the
		/// pair fields, so the degradation pair is seeded with the consistent default: 0 % and a
		/// maximum equal to Uoc. The temperature coefficients stay empty.
		/// </summary>
		private void UocValidated(object sender, System.EventArgs e)
		{
			if(ocVoltage.Text.CompareTo("") != 0)
			{
				Deg.Text = "0";
				DegMax.Text = ocVoltage.Text;
			}
		}


        private void tbSysvltgMax_Validating(object sender, CancelEventArgs e)
        {
            // "-" serves as the marker for no value in this field. An empty entry is turned into
            // it, and an existing "-" is left unchanged.
            if (!tbSysvltgMax.Text.Equals("") && !tbSysvltgMax.Text.Equals("-"))
            {
                try
                {
                    // This overload receives the CancelEventArgs itself, unlike the (sender, bool)
                    // calls above. Any exception from it or from the parse lands in the catch
                    // below.
                    StaticMethods.CheckFloatVals(sender, e);
                    float fl = float.Parse(tbSysvltgMax.Text); //hier nur um - und " " auszuschließen
                }
                catch
                {
                    // The bad entry is replaced by the "-" marker, and e.Cancel is not set, so
                    // focus may still leave the field. The field's label text is used as the
                    // message caption.
                    tbSysvltgMax.Text = "-";
                    System.Windows.Forms.MessageBox.Show(StaticMethods.rm.GetString("ErrorEingabefehler",StaticMethods.culture), lblSysVltMax.Text); 
                    
                }
            }
            else
            {
                if (tbSysvltgMax.Text.Equals(""))
                {
                    tbSysvltgMax.Text = "-";
                }
            }
        }
		#endregion	
	}
}
