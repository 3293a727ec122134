/*
 * Modal disclaimer form whose texts come from the shared resource manager in the current culture.
 * Next and the do-not-show box are enabled only while the accept box is checked. Next closes with
 * OK and the other button with Cancel. SetCheckBoxes preloads the two boxes, and GetChecked reads
 * them back after the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Zusammenfassung für Disclaimer.
	/// </summary>
	public class Disclaimer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.CheckBox checkOK;
		private System.Windows.Forms.CheckBox checkBoxDonotShow;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Disclaimer()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			
			// Cancel is the preset result; only Next sets OK.
			DialogResult=DialogResult.Cancel;  
			richTextBox1.Text=StaticMethods.rm.GetString("Disclaimer",StaticMethods.culture);
			buttonNext.Text=StaticMethods.rm.GetString("ButtonWeiter",StaticMethods.culture);
			button1.Text=StaticMethods.rm.GetString("ButtonAbbrechen",StaticMethods.culture);
			checkOK.Text=StaticMethods.rm.GetString("Disclaimeraccept",StaticMethods.culture);
			checkBoxDonotShow.Text=StaticMethods.rm.GetString("Disclaimerdontshow",StaticMethods.culture);
		}
		
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Disclaimer));
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.buttonNext = new System.Windows.Forms.Button();
			this.checkOK = new System.Windows.Forms.CheckBox();
			this.checkBoxDonotShow = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Info;
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnLink);
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// checkOK
			// 
			this.checkOK.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.checkOK, "checkOK");
			this.checkOK.Name = "checkOK";
			this.checkOK.UseVisualStyleBackColor = false;
			this.checkOK.CheckedChanged += new System.EventHandler(this.checkOK_CheckedChanged);
			// 
			// checkBoxDonotShow
			// 
			this.checkBoxDonotShow.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.checkBoxDonotShow, "checkBoxDonotShow");
			this.checkBoxDonotShow.Name = "checkBoxDonotShow";
			this.checkBoxDonotShow.UseVisualStyleBackColor = false;
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Disclaimer
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.checkOK);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.checkBoxDonotShow);
			this.Controls.Add(this.button1);
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(79)), ((System.Byte)(88)), ((System.Byte)(98)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Disclaimer";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Links in the disclaimer text are passed to Process.Start as they are.
		/// </summary>
		private void OnLink(object sender, LinkClickedEventArgs e)
		{
			Process.Start(e.LinkText);
		}

		/// <summary>
		/// Mirrors checkOK_CheckedChanged, so a preloaded state matches what clicking would
		/// produce; bDontShow is ignored when bOk is false.
		/// </summary>
		public void SetCheckBoxes(bool bOk, bool bDontShow)
		{
			if(bOk)
			{
				checkOK.Checked=true;
				buttonNext.Enabled=true;				
				checkBoxDonotShow.Enabled=true;
				if(bDontShow)
				{
					checkBoxDonotShow.Checked=true;
				}
				else
				{
					checkBoxDonotShow.Checked=false;
				}
			}
			else
			{
				checkOK.Checked=false;
				buttonNext.Enabled=false;
				checkBoxDonotShow.Enabled=false;
			}
		}
		
		public void GetChecked(out bool bOK, out bool bDonotShow)
		{
			bOK=checkOK.Checked;
			bDonotShow=checkBoxDonotShow.Checked;
		}
		private void checkOK_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkOK.Checked)
			{			
				buttonNext.Enabled=true;				
				checkBoxDonotShow.Enabled=true;				
			}
			else
			{				
				buttonNext.Enabled=false;
				checkBoxDonotShow.Enabled=false;	
				// Unchecking accept also clears do-not-show, so GetChecked cannot return OK false
				// with do-not-show true.
				checkBoxDonotShow.Checked=false;
			}
		}

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
	}
}
