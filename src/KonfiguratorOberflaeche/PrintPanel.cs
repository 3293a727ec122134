using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Druckt die sichtbare Seite des Hauptformulars. Form1 schließt erst das Datei-Menü und
	/// startet dann printTimer, so dass das Fenster ohne Menü neu gezeichnet ist, bevor es
	/// kopiert wird.
	/// </summary>
	public class PrintPanel : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Timer printTimer;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printSeite;
		private Bitmap memoryImage;
		private System.ComponentModel.IContainer components;

		public PrintPanel()
		{
			InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
			this.printTimer = new System.Windows.Forms.Timer(this.components);
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printSeite = new System.Drawing.Printing.PrintDocument();
			this.SuspendLayout();
			// 
			// printTimer
			// 
			this.printTimer.Interval = 200;
			this.printTimer.Tick += new System.EventHandler(this.printTimer_Tick);
			// 
			// printSeite
			// 
			this.printSeite.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printSeite_PrintPage);
			// 
			// PrintPanel
			// 
			this.Name = "PrintPanel";
			this.Size = new System.Drawing.Size(10, 10);
			this.ResumeLayout(false);

		}
		#endregion

		private void printTimer_Tick(object sender, System.EventArgs e)
		{
			printTimer.Enabled = false;
			CaptureScreen();
			printDialog1.Document = printSeite;
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				printSeite.Print();
			}
		}

		/// <summary>
		/// Copies the client area of the main form into memoryImage with BitBlt SRCCOPY
		/// (13369376), as KabelBer does for its wiring proposal.
		/// </summary>
		private void CaptureScreen()
		{
			Form form = this.FindForm();
			Graphics myGraphics = form.CreateGraphics();
			// 32bpp ARGB: Mono's libgdiplus crashes in RotateFlip (PrintPage) on the PArgb bitmap made after a Graphics.
			memoryImage = new Bitmap(form.ClientRectangle.Width, form.ClientRectangle.Height);
			Graphics memoryGraphics = Graphics.FromImage(memoryImage);
			IntPtr dc1 = myGraphics.GetHdc();
			IntPtr dc2 = memoryGraphics.GetHdc();
			KabelBer.BitBlt(dc2, 0, 0, form.ClientRectangle.Width, form.ClientRectangle.Height, dc1, 0, 0, 13369376);
			myGraphics.ReleaseHdc(dc1);
			memoryGraphics.ReleaseHdc(dc2);
		}

		/// <summary>
		/// The window is wider than a portrait page, so it is turned by 90° before drawing.
		/// </summary>
		private void printSeite_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			memoryImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
			e.Graphics.DrawImage(memoryImage, 20, 35);
		}
	}
}
