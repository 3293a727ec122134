/*
 * Draws the main form's header bar and turns clicks on it into calls on Form1. Form1 must hand
 * itself in with SetParentForm before any label is used. It then pushes the current mode, step and
 * summary index through SetOverview, which stores them and recolours the labels via ShowOverview.
 * Step and mode clicks switch views through GoToView, which saves cable sizes first when leaving
 * the cable step. The four menu headers open Form1's panels on hover and use their own background
 * colour as the open/closed state for clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Kopfleiste des Hauptformulars: die beiden Dimensionierungsarten, die drei Schritte
	/// (Anlagendimensionierung, Kabelberechnung, Zusammenfassung) und die Menüköpfe Datei,
	/// Datenbank, Sprache und Info, unter denen Form1 seine Menüpanels öffnet.
	/// </summary>
	public class Overview : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblSingleInv;
		private System.Windows.Forms.Label lblModCalc;
		private System.Windows.Forms.Label lblStepAnlDim;
		private System.Windows.Forms.Label lblStepCalcCable;
		private System.Windows.Forms.Label lblStepSummary;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblDB;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Label lblInfo;

		/// <summary>
		/// Null until SetParentForm is called; every click and hover handler calls through it.
		/// </summary>
		private Form1 parentForm;
		private bool bIsModCalc;
		/// <summary>
		/// Index of the highlighted step, 0 to 2; any other value leaves all three step labels
		/// unhighlighted.
		/// </summary>
		private int iActIndex;
		private int iLastIndex;
		private bool bEnabled;

		private static readonly Color colorBar = Color.FromArgb(211, 221, 233);
		private static readonly Color colorActive = Color.FromArgb(74, 130, 191);
		private static readonly Color colorText = Color.FromArgb(79, 88, 98);
		/// <summary>
		/// A header with this background counts as open, and the Click handlers compare against it,
		/// so it must stay different from colorBar.
		/// </summary>
		private static readonly Color colorOpen = Color.FromArgb(122, 184, 62);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Overview()
		{
			InitializeComponent();
			lblSingleInv.Text = StaticMethods.rm.GetString("OverviewSingleInv", StaticMethods.culture);
			lblModCalc.Text = StaticMethods.rm.GetString("OverviewModCalc", StaticMethods.culture);
			lblStepAnlDim.Text = "1  " + StaticMethods.rm.GetString("OverviewAnlDim", StaticMethods.culture);
			lblStepCalcCable.Text = "2  " + StaticMethods.rm.GetString("OverviewCalcCable", StaticMethods.culture);
			lblStepSummary.Text = "3  " + StaticMethods.rm.GetString("OverviewSummary", StaticMethods.culture);
			lblFile.Text = StaticMethods.rm.GetString("OverviewFile", StaticMethods.culture);
			lblDB.Text = StaticMethods.rm.GetString("OverviewDB", StaticMethods.culture);
			lblLanguage.Text = StaticMethods.rm.GetString("OverviewLanguage", StaticMethods.culture);
			lblInfo.Text = StaticMethods.rm.GetString("LabelInfo", StaticMethods.culture);
			// Mausbewegungen über den Beschriftungen gehen an Form1 weiter, das damit die
			// offenen Menüpanels schließt.
			foreach (Control ctrl in this.Controls)
			{
				// Only the nine labels created in InitializeComponent are hooked, and the
				// forwarded event keeps the label-relative coordinates.
				ctrl.MouseMove += new MouseEventHandler(OnChildMouse);
			}
			// With all fields at their defaults, the bar starts in single-inverter mode on step 1,
			// with steps 2 and 3 greyed.
			ShowOverview();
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
			this.lblSingleInv = new System.Windows.Forms.Label();
			this.lblModCalc = new System.Windows.Forms.Label();
			this.lblStepAnlDim = new System.Windows.Forms.Label();
			this.lblStepCalcCable = new System.Windows.Forms.Label();
			this.lblStepSummary = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.lblDB = new System.Windows.Forms.Label();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblSingleInv
			// 
			this.lblSingleInv.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblSingleInv.Location = new System.Drawing.Point(8, 26);
			this.lblSingleInv.Name = "lblSingleInv";
			this.lblSingleInv.Size = new System.Drawing.Size(170, 20);
			this.lblSingleInv.TabIndex = 0;
			this.lblSingleInv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSingleInv.Click += new System.EventHandler(this.lblSingleInv_Click);
			// 
			// lblModCalc
			// 
			this.lblModCalc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblModCalc.Location = new System.Drawing.Point(182, 26);
			this.lblModCalc.Name = "lblModCalc";
			this.lblModCalc.Size = new System.Drawing.Size(170, 20);
			this.lblModCalc.TabIndex = 1;
			this.lblModCalc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblModCalc.Click += new System.EventHandler(this.lblModCalc_Click);
			// 
			// lblStepAnlDim
			// 
			this.lblStepAnlDim.Location = new System.Drawing.Point(8, 52);
			this.lblStepAnlDim.Name = "lblStepAnlDim";
			this.lblStepAnlDim.Size = new System.Drawing.Size(196, 24);
			this.lblStepAnlDim.TabIndex = 2;
			this.lblStepAnlDim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblStepAnlDim.Click += new System.EventHandler(this.lblStep_Click);
			// 
			// lblStepCalcCable
			// 
			this.lblStepCalcCable.Location = new System.Drawing.Point(208, 52);
			this.lblStepCalcCable.Name = "lblStepCalcCable";
			this.lblStepCalcCable.Size = new System.Drawing.Size(196, 24);
			this.lblStepCalcCable.TabIndex = 3;
			this.lblStepCalcCable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblStepCalcCable.Click += new System.EventHandler(this.lblStep_Click);
			// 
			// lblStepSummary
			// 
			this.lblStepSummary.Location = new System.Drawing.Point(408, 52);
			this.lblStepSummary.Name = "lblStepSummary";
			this.lblStepSummary.Size = new System.Drawing.Size(196, 24);
			this.lblStepSummary.TabIndex = 4;
			this.lblStepSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblStepSummary.Click += new System.EventHandler(this.lblStep_Click);
			// 
			// lblFile
			// 
			// The four headers stand in Form1 coordinates directly above the drop-down panels
			// (y = 48) and inside the 80 px header zone that Form1.TestControlFocus keeps open for
			// every language's panel position (SetParentForm moves them if Overview is not at 0,0).
			this.lblFile.BackColor = colorBar;
			this.lblFile.Location = new System.Drawing.Point(658, 24);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(68, 24);
			this.lblFile.TabIndex = 5;
			this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFile.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
			this.lblFile.Click += new System.EventHandler(this.lblFile_Click);
			this.lblFile.MouseLeave += new System.EventHandler(this.lblHeader_MouseLeave);
			// 
			// lblDB
			// 
			this.lblDB.BackColor = colorBar;
			this.lblDB.Location = new System.Drawing.Point(744, 24);
			this.lblDB.Name = "lblDB";
			this.lblDB.Size = new System.Drawing.Size(80, 24);
			this.lblDB.TabIndex = 6;
			this.lblDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDB.MouseEnter += new System.EventHandler(this.lblDB_MouseEnter);
			this.lblDB.Click += new System.EventHandler(this.lblDB_Click);
			this.lblDB.MouseLeave += new System.EventHandler(this.lblHeader_MouseLeave);
			// 
			// lblLanguage
			// 
			this.lblLanguage.BackColor = colorBar;
			this.lblLanguage.Location = new System.Drawing.Point(856, 24);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(66, 24);
			this.lblLanguage.TabIndex = 7;
			this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLanguage.MouseEnter += new System.EventHandler(this.lblLanguage_MouseEnter);
			this.lblLanguage.Click += new System.EventHandler(this.lblLanguage_Click);
			this.lblLanguage.MouseLeave += new System.EventHandler(this.lblHeader_MouseLeave);
			// 
			// lblInfo
			// 
			this.lblInfo.BackColor = colorBar;
			this.lblInfo.Location = new System.Drawing.Point(936, 24);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(74, 24);
			this.lblInfo.TabIndex = 8;
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblInfo.MouseEnter += new System.EventHandler(this.lblInfo_MouseEnter);
			this.lblInfo.Click += new System.EventHandler(this.lblInfo_Click);
			this.lblInfo.MouseLeave += new System.EventHandler(this.lblHeader_MouseLeave);
			// 
			// Overview
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblSingleInv);
			this.Controls.Add(this.lblModCalc);
			this.Controls.Add(this.lblStepAnlDim);
			this.Controls.Add(this.lblStepCalcCable);
			this.Controls.Add(this.lblStepSummary);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblDB);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.lblInfo);
			this.ForeColor = colorText;
			this.Name = "Overview";
			this.Size = new System.Drawing.Size(1064, 80);
			this.ResumeLayout(false);

		}
		#endregion

		public void SetParentForm(Form1 parent)
		{
			parentForm = parent;
			// The header positions are Form1 coordinates; Form1's layout may place the bar elsewhere.
			foreach (Label header in new Label[] { lblFile, lblDB, lblLanguage, lblInfo })
			{
				// The bar's offset is subtracted each time, so this must run once, after the bar
				// has its final location. For example, with the bar at (10, 0), lblFile moves from
				// (658, 24) to (648, 24).
				header.Location = new Point(header.Left - this.Left, header.Top - this.Top);
			}
		}

		/// <summary>
		/// Zeigt die aktive Dimensionierungsart und den aktiven Schritt. iLastIndex ist der
		/// SetActView-Index der Zusammenfassung (0 = noch nichts berechnet); ohne bEnabled ist nur
		/// die Anlagendimensionierung wählbar.
		/// </summary>
		public void SetOverview(bool bIsModCalc, int iActIndex, int iLastIndex, bool bEnabled)
		{
			this.bIsModCalc = bIsModCalc;
			this.iActIndex = iActIndex;
			this.iLastIndex = iLastIndex;
			this.bEnabled = bEnabled;
			ShowOverview();
		}

		private void ShowOverview()
		{
			lblSingleInv.BackColor = bIsModCalc ? Color.White : colorActive;
			lblSingleInv.ForeColor = bIsModCalc ? colorActive : Color.White;
			lblModCalc.BackColor = bIsModCalc ? colorActive : Color.White;
			lblModCalc.ForeColor = bIsModCalc ? Color.White : colorActive;
			Label[] steps = new Label[] { lblStepAnlDim, lblStepCalcCable, lblStepSummary };
			for (int i = 0; i < steps.Length; i++)
			{
				bool bStepEnabled = IsStepEnabled(i);
				steps[i].BackColor = (i == iActIndex) ? colorActive : colorBar;
				// The active step is white on blue even if it would otherwise be disabled;
				// inactive steps turn grey when they cannot be selected.
				steps[i].ForeColor = (i == iActIndex) ? Color.White : (bStepEnabled ? colorText : Color.DarkGray);
				steps[i].Cursor = bStepEnabled ? Cursors.Hand : Cursors.Default;
			}
		}

		private bool IsStepEnabled(int iStep)
		{
			// Example: bEnabled true but iLastIndex 0 (nothing calculated yet) leaves only step 0
			// selectable.
			return iStep == 0 || (bEnabled && iLastIndex > 0);
		}

		/// <summary>
		/// Wechselt zu einem Schritt; eine offene Kabelberechnung wird vorher gesichert, wie es die
		/// Zurück- und Weiter-Schaltflächen der Kabelseiten tun.
		/// </summary>
		private void GoToView(int iIndex)
		{
			// Index 1 is the cable step, so its sizes are saved before SetActView replaces the
			// view.
			if (iActIndex == 1)
			{
				parentForm.SaveCableSize();
			}
			parentForm.SetActView(iIndex);
		}

		private void lblStep_Click(object sender, System.EventArgs e)
		{
			// Any sender other than the first two labels counts as the summary; only the three
			// step labels are wired to this handler.
			int iStep = (sender == lblStepAnlDim) ? 0 : ((sender == lblStepCalcCable) ? 1 : 2);
			// Clicks on the active step or on a disabled step are ignored.
			if (iStep != iActIndex && IsStepEnabled(iStep))
			{
				// The summary is the view after the last cable page.
				GoToView(iStep == 2 ? iLastIndex : iStep);
			}
		}

		private void lblSingleInv_Click(object sender, System.EventArgs e)
		{
			// Mode changes always start from view 0, and going through GoToView keeps the
			// cable-size save.
			if (iActIndex != 0)
			{
				GoToView(0);
			}
			parentForm.OnSingleInv();
			// The mode is recoloured here directly, while iActIndex keeps the value from the last
			// SetOverview.
			bIsModCalc = false;
			ShowOverview();
		}

		private void lblModCalc_Click(object sender, System.EventArgs e)
		{
			if (iActIndex != 0)
			{
				GoToView(0);
			}
			parentForm.OnModCalc();
			bIsModCalc = true;
			ShowOverview();
		}

		#region Menüköpfe
		private void lblFile_MouseEnter(object sender, System.EventArgs e)
		{
			// This colour change is the open state that lblFile_Click reads later.
			lblFile.BackColor = colorOpen;
			parentForm.EnableFileGroup();
		}

		private void lblDB_MouseEnter(object sender, System.EventArgs e)
		{
			lblDB.BackColor = colorOpen;
			parentForm.EnableDBGroup();
		}

		private void lblLanguage_MouseEnter(object sender, System.EventArgs e)
		{
			lblLanguage.BackColor = colorOpen;
			parentForm.EnableLanguageGroup();
		}

		private void lblInfo_MouseEnter(object sender, System.EventArgs e)
		{
			lblInfo.BackColor = colorOpen;
			parentForm.EnableInfoGroup();
		}

		// A click on an open header closes its panel, a click on a closed one opens it.
		private void lblFile_Click(object sender, System.EventArgs e)
		{
			// The background colour is the only open flag. If it shows open, the click closes the
			// panel and resets the colour; if closed, it reopens through the hover handler.
			if (lblFile.BackColor == colorOpen)
			{
				parentForm.DisableFileGroup();
				SetLeaveFile();
			}
			else
			{
				lblFile_MouseEnter(sender, e);
			}
		}

		private void lblDB_Click(object sender, System.EventArgs e)
		{
			if (lblDB.BackColor == colorOpen)
			{
				parentForm.DisableDBGroup();
				SetLeaveDB();
			}
			else
			{
				lblDB_MouseEnter(sender, e);
			}
		}

		private void lblLanguage_Click(object sender, System.EventArgs e)
		{
			if (lblLanguage.BackColor == colorOpen)
			{
				parentForm.DisableLanguageGroup();
				SetLeaveLanguage();
			}
			else
			{
				lblLanguage_MouseEnter(sender, e);
			}
		}

		private void lblInfo_Click(object sender, System.EventArgs e)
		{
			if (lblInfo.BackColor == colorOpen)
			{
				parentForm.DisableInfoGroup();
				SetLeaveInfo();
			}
			else
			{
				lblInfo_MouseEnter(sender, e);
			}
		}

		/// <summary>
		/// Leaving a header (also upwards, out of the window) lets Form1 close the panels the
		/// mouse is no longer over.
		/// </summary>
		private void lblHeader_MouseLeave(object sender, System.EventArgs e)
		{
			parentForm.MyMouseMove();
		}

		public void SetLeaveFile()
		{
			// Only the colour is reset here; the panel itself is closed by the caller, as
			// lblFile_Click does with DisableFileGroup first.
			lblFile.BackColor = colorBar;
		}

		public void SetLeaveDB()
		{
			lblDB.BackColor = colorBar;
		}

		public void SetLeaveLanguage()
		{
			lblLanguage.BackColor = colorBar;
		}

		public void SetLeaveInfo()
		{
			lblInfo.BackColor = colorBar;
		}
		#endregion

		private void OnChildMouse(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Raises this control's MouseMove with the child's event arguments, so X and Y are
			// relative to the label, not to the bar.
			this.OnMouseMove(e);
		}
	}
}
