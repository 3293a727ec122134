/*
 * Modal dialog for a new location that starts with one given country in an editable combo. The
 * user fills in a city and two temperatures. On OK it checks that all four texts are filled and
 * that both temperatures are whole numbers before setting bIsOk. The caller then reads the four
 * public controls directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Entry of a new location for LocationDB: country (an existing one or a new name), city and
	/// the module temperatures in whole °C.
	/// </summary>
	public class NewLocation : System.Windows.Forms.Form
	{
		/// <summary>
		/// False by default and after Cancel or Escape; only a complete, valid entry in
		/// buttonOK_Click sets it.
		/// </summary>
		public bool bIsOk;
		public System.Windows.Forms.ComboBox comboCountry;
		public System.Windows.Forms.TextBox stadt;
		public System.Windows.Forms.TextBox minTemp;
		public System.Windows.Forms.TextBox maxTemp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCanc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NewLocation(string strCountry)
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("LabelWetterdata", StaticMethods.culture);
			label1.Text = StaticMethods.rm.GetString("Staat", StaticMethods.culture);
			label2.Text = StaticMethods.rm.GetString("Stadt", StaticMethods.culture);
			label3.Text = StaticMethods.rm.GetString("MinModultemp", StaticMethods.culture);
			label4.Text = StaticMethods.rm.GetString("MaxModultemp", StaticMethods.culture);
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
			buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);

			// The passed country is the combo's only item and its starting text. Because the combo
			// style is left at its default, the user may overwrite it with a new name.
			comboCountry.Items.Add(strCountry);
			comboCountry.Text = strCountry;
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.comboCountry = new System.Windows.Forms.ComboBox();
			this.stadt = new System.Windows.Forms.TextBox();
			this.minTemp = new System.Windows.Forms.TextBox();
			this.maxTemp = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 20);
			this.label1.TabIndex = 0;
			// 
			// comboCountry
			// 
			this.comboCountry.Location = new System.Drawing.Point(150, 17);
			this.comboCountry.Name = "comboCountry";
			this.comboCountry.Size = new System.Drawing.Size(170, 21);
			this.comboCountry.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 20);
			this.label2.TabIndex = 2;
			// 
			// stadt
			// 
			this.stadt.Location = new System.Drawing.Point(150, 47);
			this.stadt.Name = "stadt";
			this.stadt.Size = new System.Drawing.Size(170, 20);
			this.stadt.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 20);
			this.label3.TabIndex = 4;
			// 
			// minTemp
			// 
			this.minTemp.Location = new System.Drawing.Point(150, 77);
			this.minTemp.Name = "minTemp";
			this.minTemp.Size = new System.Drawing.Size(60, 20);
			this.minTemp.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 110);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(130, 20);
			this.label4.TabIndex = 6;
			// 
			// maxTemp
			// 
			this.maxTemp.Location = new System.Drawing.Point(150, 107);
			this.maxTemp.Name = "maxTemp";
			this.maxTemp.Size = new System.Drawing.Size(60, 20);
			this.maxTemp.TabIndex = 7;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(130, 146);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(92, 26);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCanc.Location = new System.Drawing.Point(228, 146);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(92, 26);
			this.buttonCanc.TabIndex = 9;
			// 
			// NewLocation
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCanc;
			this.ClientSize = new System.Drawing.Size(336, 186);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboCountry);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.stadt);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.minTemp);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.maxTemp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCanc);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewLocation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// LocationDB adds the location only when bIsOk is set, and parses both temperatures with
		/// int.Parse; an incomplete or non-numeric entry keeps the dialog open.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			int iTemp;
			// Only an exactly empty text counts as missing, so a city made of spaces passes this
			// test.
			if (comboCountry.Text.CompareTo("") == 0 || stadt.Text.CompareTo("") == 0 || minTemp.Text.CompareTo("") == 0 || maxTemp.Text.CompareTo("") == 0)
			{
				MessageBox.Show(StaticMethods.rm.GetString("ErrorNotFull", StaticMethods.culture));
			}
			else if (!int.TryParse(minTemp.Text, out iTemp) || !int.TryParse(maxTemp.Text, out iTemp))
			{
				// Reached when a temperature is not a whole number: "-5" passes, while "5.5" or
				// "12°" lands here. The parsed value itself is discarded.
				MessageBox.Show(StaticMethods.rm.GetString("ErrorEingabefehler", StaticMethods.culture));
			}
			else
			{
				bIsOk = true;
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
