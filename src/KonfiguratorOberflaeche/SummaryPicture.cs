/*
 * Composes a 229 by 77 pixel summary picture from stacked picture boxes: a background, an inverter
 * image and none, one or two identical box images. SetPictureBox asks KabelBer.GetPictureBoxData
 * for the box type, the box count and an inverter type number. It then loads the matching bitmaps
 * from resources embedded in the executing assembly and switches the boxes' visibility to one of
 * three layouts. The images loaded in InitializeComponent stay only until SetPictureBox replaces
 * them.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Zeigt die Stringbox auf der Summary Seite
	/// </summary>
	public class SummaryPicture : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Background image spanning the whole control; it is added last to Controls, so it lies
		/// behind every other box.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Upper of the two box positions (top at y 5), used when the box count is two or more.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureGak1;
		/// <summary>
		/// Lower of the two box positions (top at y 42); SetPictureBox gives it a copy of
		/// pictureGak1's picture.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureGak2;
		/// <summary>
		/// Single box position between the other two (top at y 24), used when exactly one box is
		/// present.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureGakOnly1;
		/// <summary>
		/// Inverter image at x 113, to the right of the boxes, used whenever at least one box is
		/// present.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxWR;
		/// <summary>
		/// Inverter image at x 74, stretched to fit, used only in the layout without boxes.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureWROnly;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SummaryPicture()
		{
			// Double buffering with all painting done in WM_PAINT keeps the overlapping boxes from
			// flickering; the styles are set before InitializeComponent creates the child
			// controls.
			this.SetStyle( ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true );

			// This call is required by the Windows.Forms Designer.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryPicture));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureGak1 = new System.Windows.Forms.PictureBox();
			this.pictureGak2 = new System.Windows.Forms.PictureBox();
			this.pictureGakOnly1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxWR = new System.Windows.Forms.PictureBox();
			this.pictureWROnly = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(229, 77);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// pictureGak1
			// 
			this.pictureGak1.Image = ((System.Drawing.Image)(resources.GetObject("pictureGak1.Image")));
			this.pictureGak1.Location = new System.Drawing.Point(51, 5);
			this.pictureGak1.Name = "pictureGak1";
			this.pictureGak1.Size = new System.Drawing.Size(46, 29);
			this.pictureGak1.TabIndex = 1;
			this.pictureGak1.TabStop = false;
			// 
			// pictureGak2
			// 
			this.pictureGak2.Image = ((System.Drawing.Image)(resources.GetObject("pictureGak2.Image")));
			this.pictureGak2.Location = new System.Drawing.Point(51, 42);
			this.pictureGak2.Name = "pictureGak2";
			this.pictureGak2.Size = new System.Drawing.Size(46, 29);
			this.pictureGak2.TabIndex = 1;
			this.pictureGak2.TabStop = false;
			// 
			// pictureGakOnly1
			// 
			this.pictureGakOnly1.Image = ((System.Drawing.Image)(resources.GetObject("pictureGakOnly1.Image")));
			this.pictureGakOnly1.Location = new System.Drawing.Point(52, 24);
			this.pictureGakOnly1.Name = "pictureGakOnly1";
			this.pictureGakOnly1.Size = new System.Drawing.Size(46, 29);
			this.pictureGakOnly1.TabIndex = 1;
			this.pictureGakOnly1.TabStop = false;
			// 
			// pictureBoxWR
			// 
			this.pictureBoxWR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWR.Image")));
			this.pictureBoxWR.Location = new System.Drawing.Point(113, 0);
			this.pictureBoxWR.Name = "pictureBoxWR";
			this.pictureBoxWR.Size = new System.Drawing.Size(60, 77);
			this.pictureBoxWR.TabIndex = 2;
			this.pictureBoxWR.TabStop = false;
			// 
			// pictureWROnly
			// 
			this.pictureWROnly.Image = ((System.Drawing.Image)(resources.GetObject("pictureWROnly.Image")));
			this.pictureWROnly.Location = new System.Drawing.Point(74, 0);
			this.pictureWROnly.Name = "pictureWROnly";
			this.pictureWROnly.Size = new System.Drawing.Size(61, 77);
			this.pictureWROnly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureWROnly.TabIndex = 3;
			this.pictureWROnly.TabStop = false;
			// 
			// SummaryPicture
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pictureGakOnly1);
			this.Controls.Add(this.pictureGak1);
			this.Controls.Add(this.pictureGak2);
			this.Controls.Add(this.pictureWROnly);
			this.Controls.Add(this.pictureBoxWR);
			this.Controls.Add(this.pictureBox1);
			this.Name = "SummaryPicture";
			this.Size = new System.Drawing.Size(229, 77);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Einstellung der Bilder
		/// </summary>
		/// <param name="kabelBer"></param>
		public void SetPictureBox( KabelBer kabelBer )
		{
			Assembly assembly = Assembly.GetExecutingAssembly();

			Stream stream;
			Stream sGAK;
			Stream sBox;

			GAKTypes GAKType;
			uint GAKWRTyp;
			uint GAKCount;

			// The three values come back as out parameters; GAKWRTyp selects the inverter picture
			// and GAKCount chooses between its single and double variants.
			kabelBer.GetPictureBoxData( out GAKType, out GAKCount, out GAKWRTyp );
			// Ranges of inverter type numbers share one picture, and inside each range a count of
			// 0 or 1 takes the S1 file while any larger count takes the S2 file. Example: type 4
			// with count 2 falls in the 3 to 5 group and loads S2EIG60.bmp. Numbers above 54 reach
			// the default, which repeats the pictures of types 0 to 2.
			switch( GAKWRTyp )
			{
				case 0:  // ig 30
				case 1:
				case 2:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIG30.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIG30.bmp");
					break;

				case 3:  // ig 60
				case 4:
				case 5:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIG60.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIG60.bmp");
					break;

				case 6: // ig 500
				case 7:
				case 8:
				case 9:
					if( GAKCount <= 1  ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIG500.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIG500.bmp");
					break;

				case 10: // ig plus 50
				case 11:
				case 12:
				case 13:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIGplus50.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIGplus50.bmp");
					break;

				case 14: // 100
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIGplus100.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIGplus100.bmp");
					break;

				case 22: // 150
				case 23:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIGplus150.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIGplus150.bmp");
					break;

				case 24:  // RL 20
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIGRL.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIGRL.bmp");
					break;

				case 25: // TL
				case 26:
				case 27:
				case 28:
				case 29:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIGTL.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIGTL.bmp");
					break;

				case 30: // CL
				case 31:
				case 32:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIGCL.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIGCL.bmp");
					break;

				case 33: // Agilo
				case 34:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EAgilo.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EAgilo.bmp");
					break;

				case 35: // Symo
				case 36:
				case 37:
				case 38:
				case 39:
				case 40:
				case 41:
				case 42:
				case 43:
				case 44:
				case 45:
				case 46:
				case 47:
				case 48:
				case 49:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1ESymo.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2ESymo.bmp");
					break;

				default:
					if( GAKCount <= 1 ) sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S1EIG30.bmp");
					else sBox = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.S2EIG30.bmp");
					break;
			}

			// Layout without boxes: the inverter-only background, every box hidden, and the
			// inverter drawn in the stretched pictureWROnly.
			if( GAKCount == 0 ) // keine GAK
			{
				pictureBox1.Image = new Bitmap(assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SummaryInvOnly.jpg" ));
				pictureGak1.Visible = false;
				pictureGak2.Visible = false;
				pictureGakOnly1.Visible = false;
				pictureBoxWR.Visible = false;
				pictureWROnly.Visible = true;
				pictureWROnly.Image = new Bitmap( sBox );
			}
			else
			{
				// Layout with boxes: the inverter moves to pictureBoxWR, and the box picture is
				// then chosen from GAKType.
				pictureWROnly.Visible = false;
				pictureBoxWR.Visible = true;

				pictureBoxWR.Image=new Bitmap(sBox);

				//GAK oder Stringbox
				if( GAKType == GAKTypes.eGAKGAK )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SGak.bmp");
				}
				else if( GAKType == GAKTypes.eGAKStringControl )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SStringControl.bmp");
				}
				else if( GAKType == GAKTypes.eGAKStringContro10012 )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SStringControl100_12.bmp");
				}
				else if( GAKType == GAKTypes.eGAKStringContro25025 )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SStringControl250_25.bmp");
				}
				else if( GAKType == GAKTypes.eGAKStringContro25030 )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SStringControl250_30.bmp");
				}
				else if( GAKType == GAKTypes.eGAKDCBox6012 )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SDCBox60_12.bmp");
				}
				else if( (GAKType == GAKTypes.eGAKDCBox) && KabelBer.IsBigDCIsolationBoxWR(GAKWRTyp) )
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SDCIso60.bmp");
				}
				else
				{
					sGAK = assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SDCIso30.bmp");
				}

				// Exactly one box uses the single middle position and the one-box background; any
				// larger count shows two boxes, so three or more boxes are still drawn as two.
				if( GAKCount == 1 )
				{
					stream=assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SummaryOneGAK.jpg");

					pictureGakOnly1.Visible=true;

					pictureGak1.Visible=false;
					pictureGak2.Visible=false;

					pictureGakOnly1.Image=new Bitmap(sGAK);
				}
				else
				{
					stream=assembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderSummary.SummaryTwoGAK.jpg");

					pictureGakOnly1.Visible=false;

					pictureGak1.Visible=true;
					pictureGak2.Visible=true;

					pictureGak1.Image=new Bitmap(sGAK);
					// sGAK has been read to its end, so the second box copies the first picture.
					pictureGak2.Image=new Bitmap(pictureGak1.Image);
				}

				// The background is set last because its stream depends on which count branch ran.
				pictureBox1.Image=new Bitmap(stream);
			}
		}
	}
}
