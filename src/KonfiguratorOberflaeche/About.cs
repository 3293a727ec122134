using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Info box with the program and database versions, which Form1 fills into PrgV and DBV.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label PrgV;
		public System.Windows.Forms.Label DBV;
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About()
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("LabelInfo", StaticMethods.culture);
			label1.Text = StaticMethods.rm.GetString("LabelPrgVersion", StaticMethods.culture);
			label2.Text = StaticMethods.rm.GetString("LabelDBVersion", StaticMethods.culture);
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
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
			this.PrgV = new System.Windows.Forms.Label();
			this.DBV = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 20);
			this.label1.TabIndex = 0;
			// 
			// PrgV
			// 
			this.PrgV.Location = new System.Drawing.Point(170, 20);
			this.PrgV.Name = "PrgV";
			this.PrgV.Size = new System.Drawing.Size(80, 20);
			this.PrgV.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 20);
			this.label2.TabIndex = 2;
			// 
			// DBV
			// 
			this.DBV.Location = new System.Drawing.Point(170, 48);
			this.DBV.Name = "DBV";
			this.DBV.Size = new System.Drawing.Size(80, 20);
			this.DBV.TabIndex = 3;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(92, 84);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(92, 26);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// About
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(276, 124);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.PrgV);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.DBV);
			this.Controls.Add(this.buttonOK);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Form1 opens the box only while bInfoActive is false, so closing it clears the flag.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			Form1.bInfoActive = false;
			base.OnClosed(e);
		}
	}
}
