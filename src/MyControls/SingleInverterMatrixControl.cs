/*
 * Shows the configurations of one inverter as a grid of up to 10 columns by 6 rows of buttons,
 * with string counts along the columns and module counts along the rows, and scroll bars that move
 * the visible window over a larger range. SetButtons or ClearButtons store the entry list and the
 * ranges. Every later change, whether new data, scrolling or a selection by SetActButton, ends in
 * SetActButtons, which relabels both axes and places each entry inside the window on its button. A
 * click, or SetActButton, marks one button as selected by its name and passes its module and
 * string counts to myButtonPressDelegate. The selected name is kept across redraws, so the
 * selection survives scrolling.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace MyControls
{

  /// <summary>
  /// Control zur Darstellung der gewählten Konfigurationen für einen Wechselrichter.
  /// </summary>
  public class SingleInverterMatrixControl : System.Windows.Forms.UserControl
  {
    #region constants
    /// <summary>
    /// Number of button columns; column x shows the string count uiStartStrings + uiStringsOffset +
    /// x.
    /// </summary>
    private const int iNumHor     = 10;
    /// <summary>
    /// Number of button rows; row y shows the module count uiStartModules + uiModulesOffset + y.
    /// </summary>
    private const int iNumVer     = 6;
    /// <summary>
    /// Button size in pixels; the grid steps by these sizes plus a 2-pixel gap.
    /// </summary>
    private const int iButtonWidth     = 58;
    private const int iButtonHeight     = 31;
    /// <summary>
    /// Position of the white backing panel: 25 matches the width of the row labels on the left and
    /// 13 the height of the column labels on top.
    /// </summary>
    private const int iXOffset     = 25;
    private const int iYOffset     = 13;
    #endregion constants

    #region private variables
    System.Reflection.Assembly myAssembly = Assembly.GetExecutingAssembly();

    /// <summary>
    /// Scrollbars
    /// </summary>
    private System.Windows.Forms.HScrollBar hScrollBar1;
    private System.Windows.Forms.VScrollBar vScrollBar1;
    /// <summary>
    ///  Pen zum Zeichnen
    /// </summary>
    private System.Drawing.Pen myPen;
    /// <summary>
    /// Drawing resources created in the constructor and released in Dispose.
    /// </summary>
    private System.Drawing.Font myFont;
    private System.Drawing.FontFamily arialFontFamily;
    private System.Drawing.Brush myBrush;
    private System.Drawing.Brush whiteBrush;

    /// <summary>
    /// Buttonarray für die Anordnung der Parametersätze
    /// </summary>
    private MyButton[][] buttonArray;
    /// <summary>
    /// Column labels holding string counts, one per column.
    /// </summary>
    private System.Windows.Forms.Label[] labelArray;
    /// <summary>
    /// Row labels holding module counts, one per row.
    /// </summary>
    private System.Windows.Forms.Label[] labelArray2;
    /// <summary>
    /// White backing that sits behind the buttons.
    /// </summary>
    private System.Windows.Forms.Panel panel;

    /// <summary>
    /// Full module and string ranges of the current data. Start and stop strings both zero means no
    /// configuration, and SetActButtons then shows labelNoConfig_.
    /// </summary>
    private uint uiStartModules     = 0;
    private uint uiStartStrings     = 0;
    private uint uiStopModules     = 0;
    private uint uiStopStrings     = 0;

    /// <summary>
    /// Index of the first visible module row and string column within those ranges, set from the
    /// scroll bars as Value - 1.
    /// </summary>
    private uint uiModulesOffset     = 0;
    private uint uiStringsOffset     = 0;

    /// <summary>
    /// Name of the selected button, in the form SetActButtons gives its buttons; after each redraw
    /// the button whose name equals it is selected again.
    /// </summary>
    private string strSelName     = "empty";

    /// <summary>
    /// ArrayList mit allen Buttondaten
    /// </summary>
    private   ArrayList              myButtonArray;

    /// <summary>
    /// Delegate in der parent component zu setzen und dann bei MyButton.click auf zu rufen.
    /// </summary>
    public MyTypes.ButtonPressDelegate myButtonPressDelegate;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Message shown in place of the grid when no configuration exists; its text is loaded in the
    /// constructor.
    /// </summary>
    private System.Windows.Forms.Label labelNoConfig_;
    #endregion private variables

    #region constructor / destructor
    public SingleInverterMatrixControl()
    {
      // User painting, double buffered and done entirely in the paint message, so redraws do not
      // flicker.
      SetStyle( ControlStyles.UserPaint, true );
      SetStyle( ControlStyles.SupportsTransparentBackColor, true );
      SetStyle( ControlStyles.AllPaintingInWmPaint, true );
      SetStyle( ControlStyles.DoubleBuffer, true ); 
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // The text comes from the application's resource manager in its current culture.
      labelNoConfig_.Text = KonfiguratorOberflaeche.StaticMethods.rm.GetString( "ErrorNoCfgpossible", KonfiguratorOberflaeche.StaticMethods.culture) ;
      // Pen fuer zeichnen
      myPen = new Pen(Color.Black, 1.0f);
      arialFontFamily             = new FontFamily( "Arial" );
      myFont         = new System.Drawing.Font(arialFontFamily, 7f);
      myBrush       = new SolidBrush(Color.Black);
      whiteBrush       = new SolidBrush(Color.White);

      uiStartModules       = 0;
      uiStartStrings       = 0;

      // The panel sits at iXOffset, iYOffset beside the labels; SendToBack at the end keeps it
      // behind the buttons and labels added after it.
      panel = new System.Windows.Forms.Panel();
      panel.Location = new System.Drawing.Point( iXOffset, iYOffset );
      panel.Size = new System.Drawing.Size( 661, 198 );
  		panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
      panel.BackColor = System.Drawing.Color.White;
      Controls.Add( panel );

      // Buttons Erstellen
      buttonArray     = new MyButton[iNumHor][];
      for (int i = 0; i < iNumHor; i++) buttonArray[i] = new MyButton[iNumVer];
      for (int x = 0; x < iNumHor; x++)
      {
        for (int y = 0; y < iNumVer; y++)
        {
          buttonArray[x][y] = new MyButton();
          buttonArray[x][y].ImageAlign  = ContentAlignment.MiddleLeft;
          buttonArray[x][y].Size       = new Size(iButtonWidth,iButtonHeight);
          // Column x starts at 58 + 60x and row y at 14 + 33y; for example x = 1, y = 2 gives
          // (118, 80).
          buttonArray[x][y].Location = new Point(iButtonWidth+x*(iButtonWidth+2),14+y*(iButtonHeight+2));
          // Every button shares ButtonPress, which finds the pressed button by its name.
          buttonArray[x][y].Click               += new EventHandler(ButtonPress);
          // Buttons stay hidden until SetActButtons places an entry on them.
          buttonArray[x][y].Visible      = false;
          Controls.Add(buttonArray[x][y]);
        }
      }
      strSelName = "empty";

      // Label fuer Strings Erstellen
      labelArray     = new System.Windows.Forms.Label[iNumHor];
      for (int x = 0; x < iNumHor; x++)
      {
        labelArray[x] = new System.Windows.Forms.Label();
        // Column labels sit above the buttons, 15 pixels right of each column start.
        labelArray[x].Location = new Point(iButtonWidth+15+x*(iButtonWidth+2),0);
        labelArray[x].TextAlign = ContentAlignment.MiddleLeft;
        labelArray[x].Size = new System.Drawing.Size(iButtonWidth, iYOffset);
        labelArray[x].Font = myFont;
        labelArray[x].Text = "";
        labelArray[x].Visible = false;
        Controls.Add(labelArray[x]);
      }

      // Label fuer Module Erstellen
      labelArray2     = new System.Windows.Forms.Label[iNumVer];
      for (int x = 0; x < iNumVer; x++)
      {
        labelArray2[x] = new System.Windows.Forms.Label();
        // Row labels sit in the 25-pixel left margin, 9 pixels below the top of each button row,
        // right-aligned against the grid.
        labelArray2[x].Location = new Point(0,23+x*(iButtonHeight+2));
        labelArray2[x].TextAlign = ContentAlignment.MiddleRight;
        labelArray2[x].Size = new System.Drawing.Size(25, iYOffset);
        labelArray2[x].Font = myFont;
        labelArray2[x].Text = "";
        labelArray2[x].Visible = false;
        Controls.Add(labelArray2[x]);
      }

      panel.SendToBack();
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
        // Releases the drawing objects made in the constructor.
        myPen.Dispose(); myBrush.Dispose(); whiteBrush.Dispose();
        myFont.Dispose(); arialFontFamily.Dispose();
      }
      base.Dispose( disposing );
    }
    #endregion constructor / destructor

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleInverterMatrixControl));
      this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
      this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
      this.labelNoConfig_ = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // vScrollBar1
      // 
      resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
      this.vScrollBar1.LargeChange = 1;
      this.vScrollBar1.Maximum = 1;
      this.vScrollBar1.Minimum = 1;
      this.vScrollBar1.Name = "vScrollBar1";
      this.vScrollBar1.Value = 1;
      this.vScrollBar1.ValueChanged += new System.EventHandler(this.OnVScroll);
      // 
      // hScrollBar1
      // 
      resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
      this.hScrollBar1.LargeChange = 1;
      this.hScrollBar1.Maximum = 1;
      this.hScrollBar1.Minimum = 1;
      this.hScrollBar1.Name = "hScrollBar1";
      this.hScrollBar1.Value = 1;
      this.hScrollBar1.ValueChanged += new System.EventHandler(this.OnHScroll);
      // 
      // labelNoConfig_
      // 
      this.labelNoConfig_.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.labelNoConfig_, "labelNoConfig_");
      this.labelNoConfig_.Name = "labelNoConfig_";
      // 
      // SingleInverterMatrixControl
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.labelNoConfig_);
      this.Controls.Add(this.vScrollBar1);
      this.Controls.Add(this.hScrollBar1);
      this.Name = "SingleInverterMatrixControl";
      resources.ApplyResources(this, "$this");
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    #region Methods
    public void SetButtons( ArrayList bt, MyTypes.MinMaxStruct mm )
    {
      // With Minimum 1 and LargeChange 1, a scroll bar reaches its Maximum, so Value runs from 1
      // to Maximum and the offset from 0 to Maximum - 1. For example, strings 1 to 15 give 14 - 10
      // + 2 = 6, offsets 0 to 5, and the last window shows strings 6 to 15. Ranges that fit in the
      // grid give 1, meaning no scrolling.
      hScrollBar1.Maximum = Math.Max( 1, (int)( mm.uiMaxNumStrings - mm.uiMinNumStrings ) - iNumHor + 2 );
      // Same rule for module rows; 6 is the same value as iNumVer.
      vScrollBar1.Maximum = Math.Max( 1, (int)( mm.uiMaxModules - mm.uiMinModules ) - 6 + 2) ;
      // Resetting to 1 may raise ValueChanged and redraw once with the old data. The state set
      // below then replaces it and is drawn again.
      hScrollBar1.Value = 1; vScrollBar1.Value = 1;
      myButtonArray = bt;
      uiStartModules = mm.uiMinModules;
      uiStartStrings = mm.uiMinNumStrings;
      uiStopModules = mm.uiMaxModules;
      uiStopStrings = mm.uiMaxNumStrings;
      uiModulesOffset = 0;
      uiStringsOffset = 0;
      SetActButtons();
      Invalidate(true);
    }

    /// <summary>
    /// Empties the grid. Zero ranges make SetActButtons hide all labels and buttons and show
    /// labelNoConfig_.
    /// </summary>
    public void ClearButtons( )
    {
      hScrollBar1.Maximum = 1;
      vScrollBar1.Maximum = 1;
      hScrollBar1.Value = 1; vScrollBar1.Value = 1;
      myButtonArray = new ArrayList();
      uiStartModules = 0;
      uiStartStrings = 0;
      uiStopModules = 0;
      uiStopStrings = 0;
      uiModulesOffset = 0;
      uiStringsOffset = 0;
      SetActButtons();
      Invalidate(true);
    }

    /// <summary>
    /// Moves the visible columns; Value 1 means the first column of the range. The check keeps a
    /// Value of 0 or below from wrapping the uint offset.
    /// </summary>
    private void OnHScroll(object sender, System.EventArgs e)
    {
      if (((ScrollBar)sender).Value > 0)
        uiStringsOffset = (uint)(((ScrollBar)sender).Value - 1);
      SetActButtons();
      Invalidate(true);
    }

    /// <summary>
    /// Same as OnHScroll, but for module rows.
    /// </summary>
    private void OnVScroll(object sender, System.EventArgs e)
    {
      if (((ScrollBar)sender).Value > 0)
        uiModulesOffset = (uint)(((ScrollBar)sender).Value - 1);
      SetActButtons();
      Invalidate(true);
    }

    /// <summary>
    /// Setzen ob und welcher Button an stelle
    /// </summary>
    private void SetActButtons()
    {
      // Rebuilds the whole grid from the stored state. myButtonArray must already be set by
      // SetButtons or ClearButtons. Selection marks are cleared here, but strSelName is kept, so
      // the selected button is marked again if it is still in view.
      SuspendLayout();
      ResetSelection(false);
      // Erstmal alles auf unsichtbar setzen
      for (uint i = 0; i < iNumHor; i++)
      {
        labelArray[i].Visible = false;
      }
      for (uint i = 0; i < iNumVer; i++)
      {
        labelArray2[i].Visible = false;
      }
      // Zero start and stop strings is the state ClearButtons leaves.
      if (uiStartStrings==0 && uiStopStrings==0)
      {
        labelNoConfig_.Visible = true;
      }
      else
      {
        labelNoConfig_.Visible = false;
        uint i = 0;
        // Rows are labeled from the first visible module count until either the grid or the range
        // ends; for example, modules 8 to 10 with offset 0 fill three rows and leave the other
        // three hidden.
        for (uint j = uiStartModules + uiModulesOffset; (i < iNumVer) && (j <= uiStopModules); i++, j++)
        {
          labelArray2[i].Text = j.ToString();
          labelArray2[i].Visible = true;
        }
        i = 0;
        // Columns are labeled the same way from the first visible string count.
        for (uint j = uiStartStrings + uiStringsOffset; (i < iNumHor) && (j <= uiStopStrings); i++, j++)
        {
          labelArray[i].Text = j.ToString();
          labelArray[i].Visible = true;
        }

      }
      for (int x = 0; x < iNumHor; x++)
      {
        for (int y = 0; y < iNumVer; y++)
        {
          // Clearing names and frames stops a hidden cell from keeping the name or best-config
          // frame of a layout shown earlier.
          buttonArray[x][y].Visible = false;
          buttonArray[x][y].Name = "";
          buttonArray[x][y].SetBestConfig(false);
        }
      }
      int k = 0;
      uint X,Y;
      for (int x = 0; x < myButtonArray.Count; x++)
      {
        MyTypes.ButtonTableArrayStruct bta = (MyTypes.ButtonTableArrayStruct)myButtonArray[x];
        // Only entries inside the visible window are shown: the string count must lie within the
        // 10 visible columns and the module count within the 6 visible rows.
        if ( (bta.uiNumStrings >= uiStartStrings+uiStringsOffset) &&
          (bta.uiNumStrings <= uiStartStrings + uiStringsOffset + iNumHor - 1) &&
          (bta.uiNumModules >= uiStartModules + uiModulesOffset) &&
          (bta.uiNumModules <= uiStartModules + uiModulesOffset + iNumVer - 1) )
        {
          // Cell position relative to the window. For example, with first visible strings 4 and
          // first visible modules 12, an entry with 6 strings and 13 modules goes to X = 2, Y = 1.
          Y = bta.uiNumModules - (uiStartModules + uiModulesOffset);
          X = bta.uiNumStrings - (uiStartStrings + uiStringsOffset);
          // The name holds modules, then strings, for example button10y2x. ButtonPress splits it
          // back into numbers, and it is compared against strSelName.
          buttonArray[X][Y].Name = "button" + bta.uiNumModules + "y" + bta.uiNumStrings + "x";
          buttonArray[X][Y].uiColor = bta.uiColor;
          buttonArray[X][Y].iFarbint = bta.iFarbintensitaet;
          // The best configuration gets color 3 and the best-config frame instead of the entry's
          // own color.
          if (bta.bBestConfig)
          {
            buttonArray[X][Y].strTextPower =  bta.strPower = bta.strPower + " W";
            buttonArray[X][Y].iFarbint = bta.iFarbintensitaet;
            buttonArray[X][Y].uiColor = 3;	// gelb
            buttonArray[X][Y].SetBestConfig( true );
          }
          else
          {
            buttonArray[X][Y].strTextPower = bta.strPower + " W";
          }
          
          buttonArray[X][Y].strTextDimRel = bta.strDimRelation;
          buttonArray[X][Y].Visible = true;
          // Restores the selection after a redraw when this button's name equals the stored one.
          if (buttonArray[X][Y].Name.CompareTo(strSelName) == 0)
          {
            buttonArray[X][Y].SetSelected(true);
          }

          k++;
        }
      }
      ResumeLayout(false);
    }


    /// <summary>
    /// MyButtonclick
    /// </summary>
    private void ButtonPress(object sender, System.EventArgs e)
    {
      KonfiguratorOberflaeche.KabelBer.bStringCntrlVerVorsch = false;
      string[] textValuesModules = {"nxy"};
      char[] charValuesModules = new Char[textValuesModules[0].Length];
      charValuesModules = textValuesModules[0].ToCharArray();
      // All marks are cleared first, so only the pressed button stays selected.
      ResetSelection(false);
      for (int x = 0; x < iNumHor; x++)
      {
        for (int y = 0; y < iNumVer; y++)
        {
          // The sender is one of the grid buttons, so the search finds its cell by the name
          // SetActButtons gave it.
          if (buttonArray[x][y].Name.CompareTo(((Control)sender).Name)==0)
          {
            strSelName = buttonArray[x][y].Name;
            buttonArray[x][y].SetSelected(true);
            // Splitting on n, x and y turns button10y2x into butto, 10, 2 and an empty string, so
            // index 1 is the module count and index 2 the string count.
            string strMod = buttonArray[x][y].Name.Split(charValuesModules)[1];
            string strStr = buttonArray[x][y].Name.Split(charValuesModules)[2];
            // The parent must have set the delegate before any click; it receives modules first,
            // then strings.
            myButtonPressDelegate((int)int.Parse(strMod), (int)int.Parse(strStr));
            return;
          }
        }
      }
      // Reached only when no cell carries the sender's name; the stored selection is then dropped.
      strSelName = "empty";
    }   

    /// <summary>
    /// Selects the configuration with the given module and string counts if both lie within the
    /// stored ranges. It then scrolls so the selection is in view, redraws and reports it through
    /// the delegate. Otherwise it returns false and changes nothing.
    /// </summary>
    public bool SetActButton( uint uiSingleInvSelMod, uint uiSingleInvSelStr )
    {
      if ((uiStartModules <= uiSingleInvSelMod) && (uiStopModules >= uiSingleInvSelMod) &&
        (uiStartStrings <= uiSingleInvSelStr) && (uiStopStrings >= uiSingleInvSelStr) )
      {
        strSelName = "button" + uiSingleInvSelMod + "y" + uiSingleInvSelStr + "x";
        // The offset stays 0 unless the selection lies iNumHor or more columns after the start;
        // then the selection becomes the last visible column. For example, 15 strings past the
        // start gives 15 - 10 + 1 = 6. Math.Max keeps the value non-negative before the uint cast.
        uiStringsOffset = (uint)Math.Max( 0, (int)(uiSingleInvSelStr - uiStartStrings) - iNumHor + 1 );
        uiModulesOffset = (uint)Math.Max( 0, (int)(uiSingleInvSelMod - uiStartModules) - iNumVer + 1 );
        // Setting Value raises ValueChanged when it changes, and the scroll handlers then redraw.
        // The SetActButtons call below covers the case where both values stay the same.
        hScrollBar1.Value = (int)uiStringsOffset + 1;
        vScrollBar1.Value = (int)uiModulesOffset + 1;
        SetActButtons();
        myButtonPressDelegate((int)uiSingleInvSelMod, (int)uiSingleInvSelStr);
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Clears every selection mark. With bResetName true, strSelName becomes empty, so
    /// SetActButtons no longer reselects; with false, the name is kept for the next redraw.
    /// </summary>
    public void ResetSelection(bool bResetName )
    {
      for (int x = 0; x < iNumHor; x++)
      {
        for (int y = 0; y < iNumVer; y++)
        {
          buttonArray[x][y].SetSelected(false);
        }
      }
      if (bResetName)
      {
        strSelName = "";
      }
    }
    #endregion Methods
  }

}
