/*
 * Lets the user add, change and delete modules and saves the result to the data file. Edits go to
 * konfiguratorPC1, a copy of the caller's data set, so nothing changes outside until OK writes the
 * whole copy over strPath_fdata. Choosing a manufacturer reloads the module list in
 * HerstellerChanged, which then calls ModulChanged to set the change and delete buttons. New and
 * changed modules pass through the AddChModule dialog into AddModule, which rebuilds both lists
 * and reselects the module.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Module database editor, the twin of LocationDB: adds, changes and deletes modules on a copy
	/// of the data set and writes data.fdata on OK. Only user-defined modules may be changed or
	/// deleted.
	/// </summary>
	public class ModuleBearbeiten : System.Windows.Forms.Form
	{
		private string strPath_fdata;
		private KonfiguratorPC konfiguratorPC1;
		public string strManufacturer;
		public string strModulename;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox Hersteller;
		private System.Windows.Forms.ComboBox Modul;
		private System.Windows.Forms.Button NewModule;
		private System.Windows.Forms.Button ChModule;
		private System.Windows.Forms.Button DelModule;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCanc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ModuleBearbeiten(KonfiguratorPC konfIn, string strInPath_fdata, string strInManufacturer, string strInModule)
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("ModData", StaticMethods.culture);
			groupBox1.Text = StaticMethods.rm.GetString("Bearbeiten", StaticMethods.culture);
			label1.Text = StaticMethods.rm.GetString("ModulHersteller", StaticMethods.culture);
			label2.Text = StaticMethods.rm.GetString("ModulTyp", StaticMethods.culture);
			NewModule.Text = StaticMethods.rm.GetString("ButtonNeu", StaticMethods.culture);
			ChModule.Text = StaticMethods.rm.GetString("Bearbeiten", StaticMethods.culture);
			DelModule.Text = StaticMethods.rm.GetString("ButtonLoeschen", StaticMethods.culture);
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
			buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);

			strPath_fdata = strInPath_fdata;
			// DataSet.Copy copies tables and rows, so Cancel drops all edits simply by not
			// writing.
			konfiguratorPC1 = (KonfiguratorPC)konfIn.Copy();
			FillManufacturers();
			// Setting the text fires TextChanged, so HerstellerChanged fills the module list and
			// selects its first entry before the wanted module is looked up.
			Hersteller.Text = strInManufacturer;
			// If the module is not in the list, FindStringExact gives -1, which clears the
			// selection; ModulChanged then finds no row and disables change and delete.
			Modul.SelectedIndex = Modul.FindStringExact(strInModule);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Hersteller = new System.Windows.Forms.ComboBox();
			this.Modul = new System.Windows.Forms.ComboBox();
			this.NewModule = new System.Windows.Forms.Button();
			this.ChModule = new System.Windows.Forms.Button();
			this.DelModule = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 20);
			this.label1.TabIndex = 0;
			// 
			// Hersteller
			// 
			this.Hersteller.Location = new System.Drawing.Point(126, 21);
			this.Hersteller.Name = "Hersteller";
			this.Hersteller.Size = new System.Drawing.Size(230, 21);
			this.Hersteller.TabIndex = 1;
			this.Hersteller.TextChanged += new System.EventHandler(this.HerstellerChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.TabIndex = 2;
			// 
			// Modul
			// 
			this.Modul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Modul.Location = new System.Drawing.Point(126, 51);
			this.Modul.Name = "Modul";
			this.Modul.Size = new System.Drawing.Size(230, 21);
			this.Modul.TabIndex = 3;
			this.Modul.SelectedIndexChanged += new System.EventHandler(this.ModulChanged);
			// 
			// NewModule
			// 
			this.NewModule.Location = new System.Drawing.Point(126, 84);
			this.NewModule.Name = "NewModule";
			this.NewModule.Size = new System.Drawing.Size(74, 24);
			this.NewModule.TabIndex = 4;
			this.NewModule.Click += new System.EventHandler(this.NewModule_Click);
			// 
			// ChModule
			// 
			this.ChModule.Location = new System.Drawing.Point(204, 84);
			this.ChModule.Name = "ChModule";
			this.ChModule.Size = new System.Drawing.Size(74, 24);
			this.ChModule.TabIndex = 5;
			this.ChModule.Click += new System.EventHandler(this.ChModule_Click);
			// 
			// DelModule
			// 
			this.DelModule.Location = new System.Drawing.Point(282, 84);
			this.DelModule.Name = "DelModule";
			this.DelModule.Size = new System.Drawing.Size(74, 24);
			this.DelModule.TabIndex = 6;
			this.DelModule.Click += new System.EventHandler(this.DelModule_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.Hersteller);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.Modul);
			this.groupBox1.Controls.Add(this.NewModule);
			this.groupBox1.Controls.Add(this.ChModule);
			this.groupBox1.Controls.Add(this.DelModule);
			this.groupBox1.ForeColor = System.Drawing.Color.DimGray;
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(370, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(192, 144);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(92, 26);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.Location = new System.Drawing.Point(290, 144);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(92, 26);
			this.buttonCanc.TabIndex = 2;
			this.buttonCanc.Click += new System.EventHandler(this.buttonCanc_Click);
			// 
			// ModuleBearbeiten
			// 
			this.ClientSize = new System.Drawing.Size(394, 182);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCanc);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ModuleBearbeiten";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void FillManufacturers()
		{
			Hersteller.Items.Clear();
			foreach (KonfiguratorPC.HerstellerRow hRow in konfiguratorPC1.Hersteller.Select("", "HerstellerId"))
			{
				Hersteller.Items.Add(hRow.HerstellerId);
			}
		}

		/// <summary>
		/// The manufacturer box is editable: a name not in the list starts a new manufacturer with
		/// an empty module list.
		/// </summary>
		private void HerstellerChanged(object sender, System.EventArgs e)
		{
			Modul.Items.Clear();
			foreach (KonfiguratorPC.ModulRow mRow in konfiguratorPC1.Modul.Select("", "ModulId"))
			{
				// CompareTo is case- and culture-sensitive, so a name differing only in case
				// counts as a new manufacturer with no modules.
				if (mRow.HerstellerId.CompareTo(Hersteller.Text) == 0)
				{
					Modul.Items.Add(mRow.ModulId);
				}
			}
			if (Modul.Items.Count > 0)
			{
				Modul.SelectedIndex = 0;
			}
			// Called directly because SelectedIndexChanged does not fire when the list is empty or
			// index 0 was already selected, yet the buttons must follow the new selection.
			ModulChanged(sender, e);
		}

		private KonfiguratorPC.ModulRow GetModulRow()
		{
			// Find with two values needs the Modul table's primary key to be manufacturer, then
			// module id; no match gives null.
			return (KonfiguratorPC.ModulRow)konfiguratorPC1.Modul.Rows.Find(new object[] {Hersteller.Text, Modul.Text});
		}

		/// <summary>
		/// Built-in modules lock the change and delete buttons; user-defined ones unlock them.
		/// </summary>
		private void ModulChanged(object sender, System.EventArgs e)
		{
			KonfiguratorPC.ModulRow mRow = GetModulRow();
			// ChModule_Click and DelModule_Click read the row without a null check, so they rely
			// on these buttons being off whenever no row is found.
			ChModule.Enabled = mRow != null && mRow.UserDef;
			DelModule.Enabled = ChModule.Enabled;
		}

		private void NewModule_Click(object sender, System.EventArgs e)
		{
			// Without a manufacturer, AddModule would create a manufacturer row with an empty id.
			if (Hersteller.Text.CompareTo("") == 0)
			{
				MessageBox.Show(StaticMethods.rm.GetString("ErrorNotFull", StaticMethods.culture));
				return;
			}
			AddChModule myAddChMod = new AddChModule(Hersteller.Text);
			myAddChMod.ShowDialog();
			if (myAddChMod.bIsOk)
			{
				AddModule(myAddChMod);
			}
		}

		/// <summary>
		/// Opens the module's values in AddChModule; OK replaces the row with the entered values.
		/// </summary>
		private void ChModule_Click(object sender, System.EventArgs e)
		{
			KonfiguratorPC.ModulRow mRow = GetModulRow();
			AddChModule myAddChMod = new AddChModule(Hersteller.Text);
			// The open-circuit voltage goes first: changing it clears the fields derived from it.
			// Each coefficient gets its converted twin too, as the dialog's validation leaves them.
			myAddChMod.ocVoltage.Text = mRow.OpenCircuitVoltage.ToString();
			myAddChMod.Modul.Text = mRow.ModulId;
			myAddChMod.scCurrent.Text = mRow.ShortCircuitCurrent.ToString();
			myAddChMod.MPP25.Text = mRow.Voltage_at_MPP.ToString();
			myAddChMod.Curr25.Text = mRow.Current_at_MPP.ToString();
			myAddChMod.TCPc.Text = mRow.TempKoeff.ToString();
			myAddChMod.TCVC.Text = StaticMethods.CalcVcFromTc(mRow.TempKoeff, mRow.OpenCircuitVoltage).ToString();
			myAddChMod.Deg.Text = mRow.Degr.ToString();
			myAddChMod.DegMax.Text = StaticMethods.CalcMaxUFromDeg(mRow.Degr, mRow.OpenCircuitVoltage).ToString();
			// A system voltage of 0 or less shows as "-", which AddModule turns back into 0.
			myAddChMod.tbSysvltgMax.Text = (mRow.Systemspannung > 0 ? mRow.Systemspannung.ToString() : "-");
			myAddChMod.tbTempKoefPVal.Text = mRow.TempKoeffP.ToString();
			// Index 0 stands for compatible; AddModule reads the choice back with SelectedIndex ==
			// 0.
			myAddChMod.cobx_TLcompatible.SelectedIndex = (mRow.TL_compatible ? 0 : 1);
			myAddChMod.ShowDialog();
			if (myAddChMod.bIsOk)
			{
				// Removed only after OK, and before the add, so that a new row with the same key
				// does not collide with it.
				konfiguratorPC1.Modul.RemoveModulRow(mRow);
				AddModule(myAddChMod);
			}
		}

		/// <summary>
		/// Adds the module as Form1 adds an imported one: the name marked with asterisks, user
		/// defined, and the manufacturer created when it is new.
		/// </summary>
		private void AddModule(AddChModule myAddChMod)
		{
			KonfiguratorPC.HerstellerRow hRow = (KonfiguratorPC.HerstellerRow)konfiguratorPC1.Hersteller.Rows.Find(Hersteller.Text);
			if (hRow == null)
			{
				hRow = konfiguratorPC1.Hersteller.AddHerstellerRow(Hersteller.Text);
			}
			string strSysVoltage = myAddChMod.tbSysvltgMax.Text;
			// An empty or "-" field means no system voltage and is stored as 0; the other texts go
			// to float.Parse as entered, using the current culture.
			if (strSysVoltage.Equals("") || strSysVoltage.Equals("-"))
			{
				strSysVoltage = "0";
			}
			string strModulId = StaticMethods.CreateAstString(myAddChMod.Modul.Text);
			konfiguratorPC1.Modul.AddModulRow(hRow, strModulId, float.Parse(myAddChMod.ocVoltage.Text), float.Parse(myAddChMod.scCurrent.Text),
				float.Parse(myAddChMod.MPP25.Text), float.Parse(myAddChMod.Curr25.Text), float.Parse(myAddChMod.TCPc.Text), float.Parse(myAddChMod.Deg.Text),
				true, float.Parse(strSysVoltage), 0.0f, float.Parse(myAddChMod.tbTempKoefPVal.Text), myAddChMod.cobx_TLcompatible.SelectedIndex == 0);
			// The typed name is kept in a local and restored after the refill; setting it back
			// fires HerstellerChanged only if the text changed, hence the direct call next.
			string strHersteller = Hersteller.Text;
			FillManufacturers();
			Hersteller.Text = strHersteller;
			HerstellerChanged(this, EventArgs.Empty);
			// Selects by the asterisk-marked id that was stored, not by the name typed in the
			// dialog.
			Modul.SelectedIndex = Modul.FindStringExact(strModulId);
		}

		/// <summary>
		/// A manufacturer left without modules is removed as well, as LocationDB removes a country
		/// without cities.
		/// </summary>
		private void DelModule_Click(object sender, System.EventArgs e)
		{
			KonfiguratorPC.ModulRow mRow = GetModulRow();
			KonfiguratorPC.HerstellerRow hRow = mRow.HerstellerRow;
			konfiguratorPC1.Modul.RemoveModulRow(mRow);
			if (hRow.GetModulRows().Length == 0)
			{
				konfiguratorPC1.Hersteller.RemoveHerstellerRow(hRow);
				FillManufacturers();
				Hersteller.Text = (Hersteller.Items.Count > 0 ? Hersteller.Items[0].ToString() : "");
			}
			// Run directly because the text often stays the same, for example after deleting one
			// of two modules of a manufacturer, and then no TextChanged reloads the list.
			HerstellerChanged(this, EventArgs.Empty);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Overwrites the data file with the edited tables; the schema is left out of the XML.
			StreamWriter strOut = new StreamWriter(strPath_fdata);
			konfiguratorPC1.WriteXml(strOut, System.Data.XmlWriteMode.IgnoreSchema);
			strOut.Close();
			strManufacturer = Hersteller.Text;
			strModulename = Modul.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCanc_Click(object sender, System.EventArgs e)
		{
			// Cancel reports the selection too, but the edited copy is not written, so the data
			// file keeps its earlier content.
			strManufacturer = Hersteller.Text;
			strModulename = Modul.Text;
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
