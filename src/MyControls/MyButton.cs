/*
 * Draws a custom button face: a white background, an arrow bitmap chosen by uiColor, a border
 * whose look depends on the selected and best-configuration flags, and two small lines of text.
 * Pens, brushes and the four arrow bitmaps are created once in the constructor, reused on every
 * OnPaint and released in Dispose. Callers set the public fields or call the setters, then trigger
 * a repaint with Redraw or SetSelected. OnPaint reads the current state each time it runs.
 */
namespace MyControls
{
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;

	/// <summary>
	/// Zusammenfassung für MyButton.
	/// </summary>
	public class MyButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Brush whiteBrush;
		private Brush powerBrush;
		private Brush DimRelBrush;

		private Pen myPen;
		private Pen blackPen;
		private Pen greenPen;
		private Bitmap bmpRed;
		private Bitmap bmpYellow;
		private Bitmap bmpGreen;
		private Bitmap bmpDarkGreen;
		private Bitmap bmpLigthGreen;
		private Bitmap bmpNewDarkGreen;
		private Bitmap bmpBlue;

		/// <summary>
		/// Selects the arrow in OnPaint: 1 yellow, 2 red, 5 blue, and 0, 4 or any other value
		/// green.
		/// </summary>
		public uint uiColor = 0;

		public int iFarbint = 100;
		/// <summary>
		/// Text for the upper and lower text areas; a change shows only after the control repaints.
		/// </summary>
		public string strTextPower; 
		public string strTextDimRel; 

		/// <summary>
		/// bSelected gives a two-pixel black frame, and bBestConfig gives a two-pixel green one
		/// drawn over it.
		/// </summary>
		public bool bSelected = false;
		public bool bBestConfig = false;

		public MyButton() 
		{	
			// Erforderlich, um den Designer von Windows Forms zu unterstützen
			InitializeComponent();
 
			// Light blue pen for the one-pixel frame of an unselected button.
			myPen       = new Pen (Color.FromArgb(185, 198, 230),      1);
			blackPen    = new Pen(Color.Black, 1);
			greenPen    = new Pen(Color.Green, 1);

			whiteBrush  = new SolidBrush(Color.White);
			powerBrush  = new SolidBrush(Color.FromArgb(126, 157, 188));
			DimRelBrush = new SolidBrush(Color.FromArgb(70, 88, 98));

			Stream ImageStream;
			// Arrow bitmaps come from resources embedded in the assembly running this code, so
			// each name must match an embedded file exactly.
			Assembly assembly = Assembly.GetExecutingAssembly ();

			ImageStream = assembly.GetManifestResourceStream ("KonfiguratorOberflaeche.Bilder.BilderDialoge.arrow_green.bmp");
			bmpGreen    = new Bitmap (ImageStream);

			ImageStream = assembly.GetManifestResourceStream ("KonfiguratorOberflaeche.Bilder.BilderDialoge.arrow_yellow.bmp");
			bmpYellow   = new Bitmap (ImageStream);

			ImageStream = assembly.GetManifestResourceStream ("KonfiguratorOberflaeche.Bilder.BilderDialoge.arrow_red.bmp");
			bmpRed      = new Bitmap (ImageStream);

			ImageStream = assembly.GetManifestResourceStream ("KonfiguratorOberflaeche.Bilder.BilderDialoge.arrow_blue.bmp");
			bmpBlue     = new Bitmap (ImageStream);
		}

		public void SetSelected (bool bInSelected)
		{
			bSelected = bInSelected;

			this.Invalidate();
		}

		/// <summary>
		/// Unlike SetSelected, this does not invalidate, so call Redraw afterwards to make the
		/// green frame appear.
		/// </summary>
		public void SetBestConfig (bool bInBestConfig)
		{
			bBestConfig = bInBestConfig;
		}

		public void Redraw ()
		{
			this.Invalidate();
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
				// Pens, brushes and bitmaps are released only when disposing is true, that is, on
				// an explicit Dispose.
				whiteBrush.Dispose(); powerBrush.Dispose(); DimRelBrush.Dispose();
				myPen.Dispose(); blackPen.Dispose(); greenPen.Dispose();
				bmpGreen.Dispose(); bmpYellow.Dispose(); bmpRed.Dispose(); bmpBlue.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		// overriden OnPaint, um die Grafik zu zeichnen!!!!!!		
		protected override void OnPaint (PaintEventArgs e)
		{	
			Graphics g = e.Graphics;
			g.Clear (Color.White);
			g.FillRectangle (whiteBrush, 0, 0, this.ClientSize.Width, this.ClientSize.Height);

			switch (uiColor) 
			{
				case 0:
					// Every arrow uses the same target rectangle, 28 by 9 pixels at (26, 17), so
					// each bitmap is scaled to fit it.
					g.DrawImage((System.Drawing.Image) bmpGreen, new RectangleF (26, 17, 28, 9));
					break;
				case 1:
					g.DrawImage((System.Drawing.Image) bmpYellow, new RectangleF (26, 17, 28, 9));
					break;
				case 2:
					g.DrawImage((System.Drawing.Image) bmpRed, new RectangleF (26, 17, 28, 9));
					break;
				case 4:
					g.DrawImage((System.Drawing.Image) bmpGreen, new RectangleF (26, 17, 28, 9));
					break;
				case 5:
					g.DrawImage((System.Drawing.Image) bmpBlue, new RectangleF (26, 17, 28, 9));
					break;
				default:
					g.DrawImage((System.Drawing.Image) bmpGreen, new RectangleF (26, 17, 28, 9));
					break;
			}

			if (bSelected)
			{
				// An inner outline inset by one pixel plus an outline at the edge form a two-pixel
				// frame. For a 60 by 30 client area, the outer corners are (0,0) and (59,29) and
				// the inner corners are (1,1) and (58,28).
				g.DrawLines (blackPen, new Point[] {new Point(1, 1), new Point (this.ClientSize.Width-2, 1),  
											  new Point (this.ClientSize.Width-2, this.ClientSize.Height-2),  
											  new Point (1, this.ClientSize.Height-2), 
											  new Point (1, 1),});
				g.DrawLines (blackPen, new Point[] {new Point(0, 0), new Point (this.ClientSize.Width-1, 0),  
											  new Point (this.ClientSize.Width-1, this.ClientSize.Height-1),  
											  new Point (0, this.ClientSize.Height-1), 
											  new Point (0, 0),});
			}
			else
			{
				g.DrawLines (myPen, new Point[] {new Point(0, 0), new Point (this.ClientSize.Width-1, 0),  
											   new Point (this.ClientSize.Width-1, this.ClientSize.Height-1),  
											   new Point (0, this.ClientSize.Height-1), 
											   new Point (0, 0),});
			}

			// This is drawn after the selection frame, so green overwrites black where both flags
			// are set.
			if (bBestConfig)
			{
				g.DrawLines (greenPen, new Point[] {new Point(1, 1), new Point (this.ClientSize.Width-2, 1),  
											  new Point (this.ClientSize.Width-2, this.ClientSize.Height-2),  
											  new Point (1, this.ClientSize.Height-2), 
											  new Point (1, 1),});
				g.DrawLines (greenPen, new Point[] {new Point(0, 0), new Point (this.ClientSize.Width-1, 0),  
											  new Point (this.ClientSize.Width-1, this.ClientSize.Height-1),  
											  new Point (0, this.ClientSize.Height-1), 
											  new Point (0, 0),});
			}

			// Text is drawn last, so it lies over the arrow and the frame. DrawString wraps and
			// clips the text to each rectangle.
			Rectangle rectPower = new Rectangle(2, 3, 54, 12);
			using (Font fontPower = new System.Drawing.Font ("Arial", (float) 6.5))
				g.DrawString(strTextPower, fontPower, powerBrush, rectPower);

			Rectangle rectDimRel = new Rectangle (4, 16, 25, 11);
			using (Font fontDimRel = new System.Drawing.Font ("Arial", (float) 6))
				g.DrawString(strTextDimRel, fontDimRel, DimRelBrush, rectDimRel);
		}
	};
}
