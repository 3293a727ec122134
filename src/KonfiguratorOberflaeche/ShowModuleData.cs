/*
 * Shows one module's data sheet as thirteen rows, each a caption label beside a value label, laid
 * out by a loop in InitializeComponent. The constructor fills the captions once from the resource
 * manager in the current culture, and SetData fills the values later. Both fill loops run to
 * icNumValues over arrays built in a fixed order, so entry i of the caption array must describe
 * entry i of the value array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Data sheet of the selected module, with the captions of the AddChModule dialog.
	/// </summary>
	public class ShowModuleData : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sizes both label arrays and bounds both fill loops. Raising it without lengthening the
		/// caption and value arrays makes those loops throw IndexOutOfRangeException.
		/// </summary>
		private const int icNumValues = 13;
		private System.Windows.Forms.Label[] lblCaptions;
		private System.Windows.Forms.Label[] lblValues;
		private System.Windows.Forms.Button buttonClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ShowModuleData()
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("LabelModulSpez", StaticMethods.culture);
			buttonClose.Text = StaticMethods.rm.GetString("ButtonClose", StaticMethods.culture);
			// The two MPP captions take "25" into their format placeholder. The open-circuit
			// coefficient caption appears twice, once per unit, matching the %/°C and V/°C values
			// at positions 6 and 7 of SetData's array.
			string[] strCaptions = new string[] {
				StaticMethods.rm.GetString("ModulHersteller", StaticMethods.culture),
				StaticMethods.rm.GetString("ModulTyp", StaticMethods.culture),
				StaticMethods.rm.GetString("ModulOcv", StaticMethods.culture),
				StaticMethods.rm.GetString("ModulScc", StaticMethods.culture),
				string.Format(StaticMethods.rm.GetString("LabelMppUTemp", StaticMethods.culture), "25"),
				string.Format(StaticMethods.rm.GetString("LabelMppITemp", StaticMethods.culture), "25"),
				string.Format("{0} (%/°C)", StaticMethods.rm.GetString("ModulTempkoefOcv", StaticMethods.culture)),
				string.Format("{0} (V/°C)", StaticMethods.rm.GetString("ModulTempkoefOcv", StaticMethods.culture)),
				string.Format("{0} (%)", StaticMethods.rm.GetString("ModulDegpercent", StaticMethods.culture)),
				string.Format("{0} (V)", StaticMethods.rm.GetString("ModulDegUmax", StaticMethods.culture)),
				StaticMethods.rm.GetString("ModulMaxSystVoltage", StaticMethods.culture),
				string.Format("{0} (%/°C)", StaticMethods.rm.GetString("ModulTempkoefP", StaticMethods.culture)),
				StaticMethods.rm.GetString("ModulTlkompatibel", StaticMethods.culture)};
			// Rows start at y = 16 + i * 22, so the last row, i = 12, sits at 280 and ends at 300,
			// just above the close button at 310.
			for (int i = 0; i < icNumValues; i++)
			{
				lblCaptions[i].Text = strCaptions[i];
			}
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
			this.lblCaptions = new System.Windows.Forms.Label[icNumValues];
			this.lblValues = new System.Windows.Forms.Label[icNumValues];
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCaptions, lblValues: one row of 22 pixels per value
			// 
			for (int i = 0; i < icNumValues; i++)
			{
				this.lblCaptions[i] = new System.Windows.Forms.Label();
				this.lblCaptions[i].Location = new System.Drawing.Point(16, 16 + i * 22);
				this.lblCaptions[i].Name = "lblCaption" + i;
				this.lblCaptions[i].Size = new System.Drawing.Size(330, 20);
				this.lblValues[i] = new System.Windows.Forms.Label();
				this.lblValues[i].Location = new System.Drawing.Point(350, 16 + i * 22);
				this.lblValues[i].Name = "lblValue" + i;
				this.lblValues[i].Size = new System.Drawing.Size(140, 20);
				this.Controls.Add(this.lblCaptions[i]);
				this.Controls.Add(this.lblValues[i]);
			}
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(398, 310);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(92, 26);
			this.buttonClose.TabIndex = 0;
			// 
			// ShowModuleData
			// 
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(506, 350);
			this.Controls.Add(this.buttonClose);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowModuleData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Takes the values as AnlageDim.ShowModuleData formats them; TL compatibility comes as
		/// the text of a bool.
		/// </summary>
		public void SetData(string strManufacturer, string strModule, string strDegr, string strTcVc, string strTcPc, string strDegMax,
			string strUoc, string strIsc, string strUmpp, string strImpp, string strSysVoltage, string strTcP, string strTLcompatible)
		{
			// The order differs from the parameter list: voltage and current follow the module
			// name, and strTcPc comes before strTcVc so the %/°C value lands under the %/°C
			// caption. Units are appended here to the voltage and current values. bool.Parse
			// accepts only "True" or "False" (in any case) and throws FormatException otherwise.
			string[] strValues = new string[] {strManufacturer, strModule, strUoc + " V", strIsc + " A", strUmpp + " V", strImpp + " A",
				strTcPc, strTcVc, strDegr, strDegMax, strSysVoltage + " V", strTcP,
				StaticMethods.rm.GetString(bool.Parse(strTLcompatible) ? "JA" : "NEIN", StaticMethods.culture)};
			for (int i = 0; i < icNumValues; i++)
			{
				lblValues[i].Text = strValues[i];
			}
		}
	}
}
