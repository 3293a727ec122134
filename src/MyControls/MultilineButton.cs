using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
	/// <summary>
	/// Button of the ButtonList: draws one to three left-aligned text lines.
	/// </summary>
	public class MultilineButton : System.Windows.Forms.Button
	{
		public string Text1;
		public string Text2;
		public string Text3;
		public int NumLines;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string[] strLines = new string[] {Text1, Text2, Text3};
			StringFormat sfLine = new StringFormat();
			sfLine.LineAlignment = StringAlignment.Center;
			// The lines share the button height evenly, e.g. 3 lines of 14 pixels in a 46 high button.
			int iLineHeight = (ClientSize.Height - 4) / Math.Max(1, NumLines);
			for (int i = 0; i < NumLines && i < 3; i++)
			{
				e.Graphics.DrawString(strLines[i], Font, Brushes.Black, new RectangleF(4, 2 + i * iLineHeight, ClientSize.Width - 8, iLineHeight), sfLine);
			}
		}
	}
}
