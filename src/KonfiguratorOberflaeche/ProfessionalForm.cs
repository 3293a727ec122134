using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Proposals ("Vorschläge"): the list of inverter combinations for the module count of
	/// ModCalc, the sub-combinations of the chosen one, and taking one as the configuration.
	/// </summary>
	public class ProfessionalForm : System.Windows.Forms.Form
	{
		public MyControls.ButtonList buttonList1;
		private MyControls.ButtonList buttonList2;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.Label lblNumInv;
		private System.Windows.Forms.ComboBox comboNumInv;
		private System.Windows.Forms.Button buttonCalc;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button buttonClose;
		private AnlageDim adMain;
		private int iActIndex;
		private int[] iSubIndices;
		private bool bSearchRuns;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProfessionalForm()
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("LabelVorschlaege", StaticMethods.culture);
			lblNumInv.Text = String.Format("{0}:", StaticMethods.rm.GetString("LabelInverterkombis", StaticMethods.culture));
			buttonCalc.Text = StaticMethods.rm.GetString("LabelCalc", StaticMethods.culture);
			buttonClose.Text = StaticMethods.rm.GetString("ButtonClose", StaticMethods.culture);
			comboNumInv.Items.AddRange(new object[] {"1", "2", "3"});
			buttonList1.bpdbl = new MyTypes.ButtonPressDelegateButtonList(CombinationPress);
			buttonList2.bpdbl = new MyTypes.ButtonPressDelegateButtonList(SubCombinationPress);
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
			this.buttonList1 = new MyControls.ButtonList();
			this.buttonList2 = new MyControls.ButtonList();
			this.lblData = new System.Windows.Forms.Label();
			this.lblNumInv = new System.Windows.Forms.Label();
			this.comboNumInv = new System.Windows.Forms.ComboBox();
			this.buttonCalc = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(12, 9);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(676, 20);
			this.lblData.TabIndex = 0;
			// 
			// lblNumInv
			// 
			this.lblNumInv.Location = new System.Drawing.Point(12, 38);
			this.lblNumInv.Name = "lblNumInv";
			this.lblNumInv.Size = new System.Drawing.Size(200, 20);
			this.lblNumInv.TabIndex = 1;
			// 
			// comboNumInv
			// 
			this.comboNumInv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboNumInv.Location = new System.Drawing.Point(215, 35);
			this.comboNumInv.Name = "comboNumInv";
			this.comboNumInv.Size = new System.Drawing.Size(50, 21);
			this.comboNumInv.TabIndex = 2;
			// 
			// buttonCalc
			// 
			this.buttonCalc.Location = new System.Drawing.Point(280, 33);
			this.buttonCalc.Name = "buttonCalc";
			this.buttonCalc.Size = new System.Drawing.Size(100, 24);
			this.buttonCalc.TabIndex = 3;
			this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(390, 35);
			this.progressBar1.Maximum = 50;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(298, 20);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 4;
			// 
			// buttonList1
			// 
			this.buttonList1.ButtonLines = 1;
			this.buttonList1.NumButtons = 6;
			this.buttonList1.Location = new System.Drawing.Point(12, 68);
			this.buttonList1.Name = "buttonList1";
			this.buttonList1.Size = new System.Drawing.Size(336, 212);
			this.buttonList1.TabIndex = 5;
			// 
			// buttonList2
			// 
			this.buttonList2.ButtonLines = 1;
			this.buttonList2.NumButtons = 6;
			this.buttonList2.Location = new System.Drawing.Point(360, 68);
			this.buttonList2.Name = "buttonList2";
			this.buttonList2.Size = new System.Drawing.Size(336, 212);
			this.buttonList2.TabIndex = 6;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(596, 292);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(92, 26);
			this.buttonClose.TabIndex = 7;
			// 
			// ProfessionalForm
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(708, 330);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.lblNumInv);
			this.Controls.Add(this.comboNumInv);
			this.Controls.Add(this.buttonCalc);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.buttonList1);
			this.Controls.Add(this.buttonList2);
			this.Controls.Add(this.buttonClose);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProfessionalForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Takes the plant data of the main view; the search itself reads the module count and
		/// the checked inverters from ModCalc.
		/// </summary>
		public void SetData(MyTypes.CalcSingleInverterStruct values, int[] ids, string strManufacturer, string strModule, string strNumModules,
			string strCountry, string strLocation, string strMountText, int iMountIndex, int iAbwSIndex, int iAzimutIndex, AnlageDim adIn, WRParam wrParam)
		{
			adMain = adIn;
			lblData.Text = strManufacturer + " " + strModule + ", " + strNumModules + " " + StaticMethods.rm.GetString("LabelModule", StaticMethods.culture)
				+ ", " + strCountry + " " + strLocation + ", " + strMountText;
			comboNumInv.SelectedIndex = adMain.modCalc1.comboNumInv.SelectedIndex;
		}

		/// <summary>
		/// Called by the worker timer of AnlageDim while a search runs.
		/// </summary>
		public void Step()
		{
			if (progressBar1.Value >= progressBar1.Maximum)
			{
				progressBar1.Value = 0;
			}
			progressBar1.PerformStep();
		}

		/// <summary>
		/// Called when a search has ended.
		/// </summary>
		public void SetProfDimEnabled()
		{
			bSearchRuns = false;
			progressBar1.Value = 0;
			comboNumInv.Enabled = true;
			buttonCalc.Enabled = true;
			buttonList1.Enabled = true;
			buttonList2.Enabled = true;
		}

		private void SetProfDimDisabled()
		{
			bSearchRuns = true;
			comboNumInv.Enabled = false;
			buttonCalc.Enabled = false;
			buttonList1.Enabled = false;
			buttonList2.Enabled = false;
		}

		/// <summary>
		/// Shows the sub-combinations of entry iIndex, one line per inverter type; iInSubIndices
		/// holds the index of each in the unfiltered list that SetConfiguration takes.
		/// </summary>
		public void SetSubCombinations(int iIndex, int[] iInSubIndices, int iLines, string[] strLines1, string[] strLines2, string[] strLines3)
		{
			iActIndex = iIndex;
			iSubIndices = iInSubIndices;
			buttonList2.ButtonLines = iLines;
			// Three-line buttons are 46 high, so four of them fit the list.
			buttonList2.NumButtons = (iLines == 3 ? 4 : 6);
			if (iLines == 3)
			{
				buttonList2.SetButtons3(strLines1, strLines2, strLines3);
			}
			else if (iLines == 2)
			{
				buttonList2.SetButtons2(strLines1, strLines2);
			}
			else
			{
				buttonList2.SetButtons(strLines1);
			}
		}

		private void buttonCalc_Click(object sender, System.EventArgs e)
		{
			buttonList1.SetButtons(new string[0]);
			buttonList2.SetButtons(new string[0]);
			SetProfDimDisabled();
			if (adMain.GetListOfCombinations(comboNumInv.SelectedIndex + 1, false) == false)
			{
				SetProfDimEnabled();
			}
		}

		private void CombinationPress(int iIndex)
		{
			SetProfDimDisabled();
			adMain.GetListOfSubCombinations(iIndex);
		}

		private void SubCombinationPress(int iSubIndex)
		{
			adMain.SetConfiguration(iActIndex, iSubIndices[iSubIndex]);
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Closing during a search stops it, so its result does not reach a closed form.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (bSearchRuns)
			{
				adMain.AbortThreads();
			}
			base.OnClosed(e);
		}
	}
}
