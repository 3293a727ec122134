using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Summary description for CalcBar.
	/// </summary>
	public class CalcBar : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.ProgressBar bar;
		public MyTypes.AbortThreadDelegate myDelegate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CalcBar()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The caption comes from the resource manager in the configured culture, replacing the
			// designer text.
			button1.Text=StaticMethods.rm.GetString("ButtonAbbrechen",StaticMethods.culture);
		}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcBar));
			this.bar = new System.Windows.Forms.ProgressBar();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bar
			// 
			resources.ApplyResources(this.bar, "bar");
			this.bar.Name = "bar";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// CalcBar
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.bar);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(79)), ((System.Byte)(88)), ((System.Byte)(98)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimizeBox = false;
			this.Name = "CalcBar";
			this.ResumeLayout(false);

		}
		#endregion
		//ueber den Abbruchbutton kann abgebrochen werden
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Cancelling only calls the delegate the owner assigned. The window does not close
			// itself.
			myDelegate();
		}

		/// <summary>
		/// Steps by 10 and wraps to 0 after reaching 100, so the bar keeps cycling without a known
		/// end. Starting from 0, the eleventh call returns to 0.
		/// </summary>
		public void NextBar()
		{
			if( bar.Value==100 )
			{
				bar.Value = 0;
			}
			else
			{
				bar.Value+=10;
			}
		}
	}
}
