/*
 * Shows the guideline choice preset from an AnlageDim and writes the user's pick back into its
 * flags on OK. The constructor sets the radio buttons from the active guideline and the
 * power-reduction flag. The VDE button keeps the second group enabled only while it is checked.
 * buttonOK_Click turns the two groups into five flags, while Cancel closes through its
 * DialogResult and leaves the AnlageDim untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Choice of the grid-code guideline and, for VDE-AR-N 4105, of the 70 % power reduction or
	/// a power control box. OK only sets the flags of AnlageDim; the caller then calls
	/// SetActiveGuideline.
	/// </summary>
	public class Guidelines : System.Windows.Forms.Form
	{
		private AnlageDim adMain;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbNone;
		private System.Windows.Forms.RadioButton rbBdew;
		private System.Windows.Forms.RadioButton rbVde;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbPowerReduction;
		private System.Windows.Forms.RadioButton rbPcb;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCanc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The multi-inverter view passes false for bSingleInv; both views offer the same choice.
		/// </summary>
		public Guidelines(AnlageDim adIn, bool bSingleInv)
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("Normenauswahl", StaticMethods.culture);
			groupBox1.Text = StaticMethods.rm.GetString("StandardsAndGuidelines", StaticMethods.culture);
			// The three labels come from the guideline classes themselves, so each text matches
			// that class's GetName.
			rbNone.Text = new NoGuideline().GetName();
			rbBdew.Text = new BdewGuideline().GetName();
			rbVde.Text = new VdeArN4105Guideline().GetName();
			rbPowerReduction.Text = StaticMethods.rm.GetString("LabelPowerReduction", StaticMethods.culture);
			rbPcb.Text = StaticMethods.rm.GetString("LabelPcb", StaticMethods.culture);
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
			buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);

			adMain = adIn;
			// Any guideline other than BDEW or VDE-AR-N 4105, or none at all, ends up on rbNone
			// two lines below.
			rbBdew.Checked = adMain.ActiveGuideline is BdewGuideline;
			rbVde.Checked = adMain.ActiveGuideline is VdeArN4105Guideline;
			rbNone.Checked = !rbBdew.Checked && !rbVde.Checked;
			rbPowerReduction.Checked = adMain.UsePowerReduction;
			// The second group always has one button checked: with power reduction off, the
			// control box shows as chosen even when UsePcb was false, and OK then stores it as
			// true.
			rbPcb.Checked = !rbPowerReduction.Checked;
			// Needed although rbVde has a CheckedChanged handler: that event fires only when the
			// value changes, so leaving a fresh button unchecked never disables the group.
			groupBox2.Enabled = rbVde.Checked;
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
			this.rbNone = new System.Windows.Forms.RadioButton();
			this.rbBdew = new System.Windows.Forms.RadioButton();
			this.rbVde = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbPowerReduction = new System.Windows.Forms.RadioButton();
			this.rbPcb = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbNone
			// 
			this.rbNone.Location = new System.Drawing.Point(12, 20);
			this.rbNone.Name = "rbNone";
			this.rbNone.Size = new System.Drawing.Size(320, 22);
			this.rbNone.TabIndex = 0;
			// 
			// rbBdew
			// 
			this.rbBdew.Location = new System.Drawing.Point(12, 46);
			this.rbBdew.Name = "rbBdew";
			this.rbBdew.Size = new System.Drawing.Size(320, 22);
			this.rbBdew.TabIndex = 1;
			// 
			// rbVde
			// 
			this.rbVde.Location = new System.Drawing.Point(12, 72);
			this.rbVde.Name = "rbVde";
			this.rbVde.Size = new System.Drawing.Size(320, 22);
			this.rbVde.TabIndex = 2;
			this.rbVde.CheckedChanged += new System.EventHandler(this.rbVde_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbNone);
			this.groupBox1.Controls.Add(this.rbBdew);
			this.groupBox1.Controls.Add(this.rbVde);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 104);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// rbPowerReduction
			// 
			this.rbPowerReduction.Location = new System.Drawing.Point(12, 20);
			this.rbPowerReduction.Name = "rbPowerReduction";
			this.rbPowerReduction.Size = new System.Drawing.Size(320, 22);
			this.rbPowerReduction.TabIndex = 0;
			// 
			// rbPcb
			// 
			this.rbPcb.Location = new System.Drawing.Point(12, 46);
			this.rbPcb.Name = "rbPcb";
			this.rbPcb.Size = new System.Drawing.Size(320, 22);
			this.rbPcb.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbPowerReduction);
			this.groupBox2.Controls.Add(this.rbPcb);
			this.groupBox2.Location = new System.Drawing.Point(12, 124);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 78);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(166, 214);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(92, 26);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCanc.Location = new System.Drawing.Point(264, 214);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(92, 26);
			this.buttonCanc.TabIndex = 3;
			// 
			// Guidelines
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCanc;
			this.ClientSize = new System.Drawing.Size(368, 252);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCanc);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Guidelines";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void rbVde_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox2.Enabled = rbVde.Checked;
		}

		/// <summary>
		/// Power reduction and power control box apply only to VDE-AR-N 4105, as Form1 restores
		/// them from a cfg file.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			adMain.UseNoGuideline = rbNone.Checked;
			adMain.UseBdewGuideline = rbBdew.Checked;
			adMain.UseVdeArN4105Guideline = rbVde.Checked;
			// Both flags are cleared unless VDE is chosen; for example, BDEW with power reduction
			// still checked in the disabled group gives UsePowerReduction and UsePcb both false.
			adMain.UsePowerReduction = rbVde.Checked && rbPowerReduction.Checked;
			adMain.UsePcb = rbVde.Checked && rbPcb.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
