/*
 * Modal dialog that asks for a user name, password and domain under localized captions. On OK it
 * copies the three texts into the public fields and sets bOk. Cancel or Escape closes it with bOk
 * still false and the fields unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Log-in at the proxy: user name, password and domain for Form1's second connection try.
	/// </summary>
	public class NetworkAuth : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays false until OK is pressed, so a caller can read it after the dialog has closed
		/// instead of checking the DialogResult.
		/// </summary>
		public bool bOk;
		public string strUserName;
		public string strPassword;
		public string strDomain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.TextBox tbDomain;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCanc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NetworkAuth()
		{
			InitializeComponent();

			// Captions are read once here from the shared resource manager in the current culture,
			// so a later culture change does not relabel a dialog that is already open.
			Text = StaticMethods.rm.GetString("InternetSettingsdlg", StaticMethods.culture);
			label1.Text = StaticMethods.rm.GetString("LabelUserName", StaticMethods.culture);
			label2.Text = StaticMethods.rm.GetString("LabelPassword", StaticMethods.culture);
			label3.Text = StaticMethods.rm.GetString("LabelDomain", StaticMethods.culture);
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
			buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);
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
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbDomain = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 20);
			this.label1.TabIndex = 0;
			// 
			// tbUserName
			// 
			this.tbUserName.Location = new System.Drawing.Point(130, 17);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new System.Drawing.Size(170, 20);
			this.tbUserName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.TabIndex = 2;
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(130, 47);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(170, 20);
			this.tbPassword.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 20);
			this.label3.TabIndex = 4;
			// 
			// tbDomain
			// 
			this.tbDomain.Location = new System.Drawing.Point(130, 77);
			this.tbDomain.Name = "tbDomain";
			this.tbDomain.Size = new System.Drawing.Size(170, 20);
			this.tbDomain.TabIndex = 5;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(110, 116);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(92, 26);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCanc.Location = new System.Drawing.Point(208, 116);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(92, 26);
			this.buttonCanc.TabIndex = 7;
			// 
			// NetworkAuth
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCanc;
			this.ClientSize = new System.Drawing.Size(316, 156);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbUserName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbDomain);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCanc);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkAuth";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// No field is checked: empty boxes give empty strings and still set bOk.
			strUserName = tbUserName.Text;
			strPassword = tbPassword.Text;
			strDomain = tbDomain.Text;
			bOk = true;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
