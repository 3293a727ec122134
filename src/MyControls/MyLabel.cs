/*
 * Label whose text turns black when the pointer rests on it and blue when the pointer leaves.
 */
namespace MyControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Zusammenfassung für MyLabel.
	/// </summary>
	public class MyLabel : System.Windows.Forms.Label
	{
		public MyLabel() 
		{
			// MouseHover fires only after the pointer pauses, so the color change comes with a
			// delay.
			MouseHover	+= new EventHandler(OnOver);
			MouseLeave	+= new EventHandler(OnLeave);		
		} 

		private void OnOver (object sender, EventArgs e)
		{
			this.ForeColor = Color.Black; 
		}

		private void OnLeave (object sender, EventArgs e)
		{
			this.ForeColor = Color.FromArgb(74, 130, 191);   
		}
	}
}
