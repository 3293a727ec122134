using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace MyControls
{
	//spezieller Konstruktor fuer die ListBoxen des Gegensprechers
	public class ButtonList: System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Widths build on each other: 308 for the button, 313 for the panel and 336 for the whole
		/// control, which ends with the 18-wide scrollbar.
		/// </summary>
		private const int icButtonSize = 308;
		private const int icPanelSize = icButtonSize + 5;
		private const int icControlSize = icVScrollStart + 18;
		/// <summary>
		/// The scrollbar sits at x = 318, just right of the panel (x 4 to 317).
		/// </summary>
		public const int icVScrollStart = 318;
		private VScrollBar vScrollBar1;
		private System.Drawing.Pen myPen;
		private System.Drawing.Brush whiteBrush;
		private int iNumElements;
		private string[] mystrings1;
		private string[] mystrings2;
		private string[] mystrings3;
		private MultilineButton[] buttonArray ;
		private uint uiStringsOffset;
		public MyTypes.ButtonPressDelegateButtonList bpdbl;
		private int iLines;
		private Font myButtonFont;
		private Brush myBrush;
		private FontFamily serifFontFamily;
		private Panel panel; //in der Zeile werden die Buttons aufgelistet
		private int iButtonSize; //Anzahl der Zeilen je Button
		private int iNumButtons; //Anzahl der Zeilen in der bpl angezeigt werden
		private int iActNumButtons; //aktuelle Anzahl der Zeilen in der bpl angezeigt werden
		// Windows-Designer-Code

		private void InitializeComponent() 
		{
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.SuspendLayout();
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(icVScrollStart, 6);
			this.vScrollBar1.Maximum = 1;
			this.vScrollBar1.Minimum = 1;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(18, 196);
			this.vScrollBar1.TabIndex = 0;
			this.vScrollBar1.Value = 1;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnVScroll);
			// 
			// ButtonList
			// 
			this.Controls.Add(this.vScrollBar1);
			this.Name = "ButtonList";
			this.Size = new System.Drawing.Size(icControlSize, 212);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.ResumeLayout(false);
		}
	
		public ButtonList()
		{
			// All painting happens in WM_PAINT with double buffering, so scrolling redraws all
			// rows at once.
			SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint //handled through code
				|  ControlStyles.DoubleBuffer, true);

			InitializeComponent();
			serifFontFamily = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif);
			myButtonFont = new Font(serifFontFamily, 6.5f);
			myBrush = new System.Drawing.SolidBrush(Color.Black);
			myPen = new Pen(Color.Black, 1);
			whiteBrush = new System.Drawing.SolidBrush(Color.White);
			CreateButtonArray();
			iNumElements = 0;
			//Liste beinhaltet die Buttons
			panel = new System.Windows.Forms.Panel();
			panel.Location = new System.Drawing.Point(4,6);
			panel.Size = new System.Drawing.Size(icPanelSize,196); 
			panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel.BackColor = Color.White;
			Controls.Add(panel);
			// The panel is sent back so the buttons, added directly to the control, are drawn on
			// top of it.
			panel.SendToBack();
		}
		public int NumButtons
		{
			get
			{
				return iNumButtons;
			}
			set
			{
				iNumButtons = value;
				CreateButtonArray();
			}
		}
		public int ButtonLines
		{
			get
			{
				return iButtonSize;				
			}
			set
			{
				iButtonSize = value;
				CreateButtonArray();
			}
		}

		//wird von oben aufgerufen, erstellt die angezeigten Zeilen
		private void CreateButtonArray()
		{
			// With zero rows nothing is built and buttonArray keeps its previous contents.
			if( iNumButtons>0 )
			{
				if( iActNumButtons!=0 )
				{
					// iActNumButtons holds how many buttons were added last time, so exactly those
					// are removed and disposed before the array is replaced.
					for(int i=0; i<iActNumButtons; i++)
					{
						this.Controls.Remove(buttonArray[i]);	
						buttonArray[i].Dispose();
					}
				}
				iActNumButtons = iNumButtons;
				buttonArray = new MultilineButton[iNumButtons];
			
				for(int i=0;i<iNumButtons;i++)
				{
					buttonArray[i] = new MultilineButton();
					buttonArray[i].ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
					// Three-line buttons are 46 high, all others 30.
					buttonArray[i].Size = new System.Drawing.Size(icButtonSize,(iButtonSize==3?46:30));
					// Rows start at y = 9 with a gap of 2. For example, the third 30-high row sits
					// at 9 + 2*32 = 73.
					buttonArray[i].Location = new System.Drawing.Point(7,9+i*((iButtonSize==3?46:30) + 2));
					buttonArray[i].Click += new System.EventHandler(this.ButtonPress);
					buttonArray[i].Visible = false;
					buttonArray[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
					// The name holds the row index, which ButtonPress reads back.
					buttonArray[i].Name = i.ToString();
					buttonArray[i].Font = myButtonFont;
					//Liste mit Buttons einfuegen			
					this.Controls.Add(buttonArray[i]);
				}
				// Newly added buttons would otherwise sit behind the panel.
				panel.SendToBack();
			}
		}
	
		private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}
		public void SetButtons(String[] strings)
		{
			iLines = 1;
			iNumElements = strings.Length;
			// The scrollbar is 1-based, one step per entry beyond the visible rows. For example,
			// 12 entries in six rows give Maximum 7, so offsets run from 0 to 6.
			vScrollBar1.Maximum = Math.Max(1, iNumElements-iNumButtons+1);
			vScrollBar1.Value = 1;
			mystrings1 = new string[iNumElements];
			strings.CopyTo(mystrings1, 0);
			uiStringsOffset = 0;
			// All rows are hidden first, so rows beyond the new entry count stay hidden.
			for(int i=0;i<iNumButtons;i++)
			{
				buttonArray[i].Visible = false;
			}
			SetActButtons();
			this.Invalidate(true);
		}
		public void SetButtons2(String[] strings1, String[] strings2)
		{
			iLines = 2;
			iNumElements = strings1.Length;
			vScrollBar1.Maximum = Math.Max(1, iNumElements-iNumButtons+1);
			vScrollBar1.Value = 1;
			mystrings1 = new string[iNumElements];
			mystrings2 = new string[iNumElements];
			strings1.CopyTo(mystrings1, 0);
			strings2.CopyTo(mystrings2, 0);
			uiStringsOffset = 0;
			for(int i=0;i<iNumButtons;i++)
			{
				buttonArray[i].Visible = false;
			}
			SetActButtons();
			this.Invalidate(true);
		}
		public void SetButtons3(String[] strings1, String[] strings2, String[] strings3)
		{
			iLines = 3;
			// The entry count comes only from the first array. The others must be at least as long
			// or CopyTo throws.
			iNumElements = strings1.Length;
			vScrollBar1.Maximum = Math.Max(1, iNumElements-iNumButtons+1);
			vScrollBar1.Value = 1;
			mystrings1 = new string[iNumElements];
			mystrings2 = new string[iNumElements];
			mystrings3 = new string[iNumElements];
			strings1.CopyTo(mystrings1, 0);
			strings2.CopyTo(mystrings2, 0);
			strings3.CopyTo(mystrings3, 0);
			uiStringsOffset = 0;
			for(int i=0;i<iNumButtons;i++)
			{
				buttonArray[i].Visible = false;
			}
			SetActButtons();
			this.Invalidate(true);
		}
		private void SetActButtons()
		{
			SolidBrush myRedBrush = new SolidBrush(Color.Black);
			// Stops at whichever runs out first, rows or entries.
			for(int i=0; i<iNumButtons && i<iNumElements; i++)
			{
				buttonArray[i].Visible = true;
				if(iLines==1)
				{
					buttonArray[i].Text1 = mystrings1[uiStringsOffset+i];
					buttonArray[i].NumLines = 1;
				}
				else if(iLines==2)
				{
					buttonArray[i].Text1 = mystrings1[uiStringsOffset+i];
					buttonArray[i].Text2 = mystrings2[uiStringsOffset+i];
					buttonArray[i].NumLines = 2;
				}
				else if(iLines==3)
				{
					buttonArray[i].Text1 = mystrings1[uiStringsOffset+i];
					buttonArray[i].Text2 = mystrings2[uiStringsOffset+i];
					buttonArray[i].Text3 = mystrings3[uiStringsOffset+i];
					buttonArray[i].NumLines = 3;
				}
			}
		}
		private void ButtonPress(object sender, System.EventArgs e)
		{
			// Adds the scroll offset to the row index so the delegate receives the index of the
			// entry in the whole list.
			int i = (int)int.Parse(((Control)sender).Name) + (int)uiStringsOffset;
			bpdbl(i);
		}
		private void OnVScroll(object sender, ScrollEventArgs e)
		{
			// Scroll is raised before the scrollbar takes its new Value, so the offset comes from
			// NewValue. It only changes for positive values. Value 1 maps to offset 0.
			if( e.NewValue>0 )
				uiStringsOffset = (uint)e.NewValue - 1;
			SetActButtons();
			this.Invalidate(true);
		}
	}

}
