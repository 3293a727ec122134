/*
 * Edits the proxy settings stored in a Settings data set. The constructor loads the data set from
 * the given path, falling back to defaults embedded in the assembly. It then copies the first
 * Internetsettings row into the check box and the two text boxes. OK writes the controls back into
 * that row and overwrites the file at the path; Cancel closes without writing, so the loaded data
 * set goes away with the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Proxy settings of settings.xml (UseProxy, ProxyServer, ProxyPort), read by the internet
	/// update.
	/// </summary>
	public class InternetSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Where OK writes; the file may not exist yet when the embedded defaults were used.
		/// </summary>
		private string strSettingsPath;
		private Settings mySettings;
		private System.Windows.Forms.CheckBox cbUseProxy;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbProxyServer;
		private System.Windows.Forms.TextBox tbProxyPort;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCanc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public InternetSettings(string strInSettingsPath)
		{
			InitializeComponent();

			Text = StaticMethods.rm.GetString("InternetSettingsdlg", StaticMethods.culture);
			cbUseProxy.Text = StaticMethods.rm.GetString("LabelUseProxy", StaticMethods.culture);
			label1.Text = StaticMethods.rm.GetString("LabelProxyServer", StaticMethods.culture);
			label2.Text = StaticMethods.rm.GetString("LabelProxyPort", StaticMethods.culture);
			buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
			buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);

			// Read as Form1 reads it: the file, else the embedded defaults.
			strSettingsPath = strInSettingsPath;
			mySettings = new Settings();
			try
			{
				mySettings.ReadXml(strSettingsPath, System.Data.XmlReadMode.ReadSchema);
				// A file that reads but has no Internetsettings row is handled like a failed read,
				// so the throw sends it to the fallback below.
				if (mySettings.Internetsettings.Count == 0)
					throw new Exception();
			}
			catch
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				mySettings.ReadXml(myAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.settings.xml"));
			}
			// Only row 0 is shown and edited; any further rows are written back unchanged on OK.
			cbUseProxy.Checked = mySettings.Internetsettings[0].UseProxy;
			tbProxyServer.Text = mySettings.Internetsettings[0].ProxyServer;
			tbProxyPort.Text = mySettings.Internetsettings[0].ProxyPort;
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
			this.cbUseProxy = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbProxyServer = new System.Windows.Forms.TextBox();
			this.tbProxyPort = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbUseProxy
			// 
			this.cbUseProxy.Location = new System.Drawing.Point(16, 16);
			this.cbUseProxy.Name = "cbUseProxy";
			this.cbUseProxy.Size = new System.Drawing.Size(284, 22);
			this.cbUseProxy.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 20);
			this.label1.TabIndex = 1;
			// 
			// tbProxyServer
			// 
			this.tbProxyServer.Location = new System.Drawing.Point(130, 47);
			this.tbProxyServer.Name = "tbProxyServer";
			this.tbProxyServer.Size = new System.Drawing.Size(170, 20);
			this.tbProxyServer.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.TabIndex = 3;
			// 
			// tbProxyPort
			// 
			this.tbProxyPort.Location = new System.Drawing.Point(130, 77);
			this.tbProxyPort.Name = "tbProxyPort";
			this.tbProxyPort.Size = new System.Drawing.Size(60, 20);
			this.tbProxyPort.TabIndex = 4;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(110, 116);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(92, 26);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.Location = new System.Drawing.Point(208, 116);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(92, 26);
			this.buttonCanc.TabIndex = 6;
			this.buttonCanc.Click += new System.EventHandler(this.buttonCanc_Click);
			// 
			// InternetSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCanc;
			this.ClientSize = new System.Drawing.Size(316, 156);
			this.Controls.Add(this.cbUseProxy);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbProxyServer);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbProxyPort);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCanc);
			this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InternetSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			mySettings.Internetsettings[0].UseProxy = cbUseProxy.Checked;
			mySettings.Internetsettings[0].ProxyServer = tbProxyServer.Text;
			mySettings.Internetsettings[0].ProxyPort = tbProxyPort.Text;
			// StreamWriter replaces the file or creates it, so after a fallback read the defaults
			// plus the user's edits become the file's content.
			StreamWriter sr = new StreamWriter(strSettingsPath);
			mySettings.WriteXml(sr, System.Data.XmlWriteMode.IgnoreSchema);
			sr.Close();
			Close();
		}

		/// <summary>
		/// Nothing is written; the edits end with this form's data set.
		/// </summary>
		private void buttonCanc_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
