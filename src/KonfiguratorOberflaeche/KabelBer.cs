using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Summary description for KabelBereich.
	/// </summary>
	public class KabelBer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Win32 GDI block copy between two device contexts; CaptureVerschScreen uses it to copy
		/// the control's on-screen pixels into memoryImage1.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, 
			int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

		[DllImport("gdi32.dll")]
		public static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest,
			int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc,
			int nWidthSrc, int nHeightSrc, ulong dwRope);

		/// <summary>
		/// Static, so shared by all group instances; back_Click clears it when it leaves the string
		/// distribution panel.
		/// </summary>
		static public bool bVerschVorschTeilanlage1showed=false; //lbl_VerschVorschTeilanlage1
		/// <summary>
		/// Static flag shared by all instances; the GAK, direct, DC-Box and FSB branches of
		/// cmbConnOptions_SelectedIndexChanged reset it to false.
		/// </summary>
		static public bool bVerschVorschshowed=false; //lbl_VerschVorschshowed
		/// <summary>
		/// Static; cmbConnOptions_SelectedIndexChanged resets it on every option change.
		/// </summary>
		static public bool bStringCntrlVerVorsch=false;
		/// <summary>
		/// Section texts last chosen for the three cable runs, exactly as listed, so they may end
		/// in '*'. The change handlers keep them current, label37 turns red when any of them ends
		/// in '*', and SetActCableDimValToAnlDim and GetSummaryData pass them on.
		/// </summary>
		private string sRememberModSec="";
		private string sRememberGakSec="";
		private string sRememberWrSec="";
        /// <summary>
        /// The inverter's allowed connection options as one text; SetcmbConnItems searches it for
        /// substrings such as GAK or StrCntrl12525.
        /// </summary>
        private string sRememberConnOpt = "";
		/// <summary>
		/// Zero-based cable-pair index; SetCableSizes divides the box-to-inverter current by this
		/// value plus one.
		/// </summary>
		private int iNumGakCablepairs = 0;
		private const uint cuiNumStringsIG1560=5;
		private const uint cuiNumStringsIGpIGTL=6;
		private const uint cuiNumStrings500=4;
		/// <summary>
		/// Per-box string capacities handed to GetMaxUsedStringsPerBox: 4 for the 15/30 box and 8
		/// for the 40/60 box.
		/// </summary>
		private const uint cuiNumStringsDcIso30=4;
		private const uint cuiNumStringsDcIso60=8;
		private const uint cuiNumStringsDCBox6012=144;
		private const uint cuiNumStringsSingleDCBox6012 = 12;
		/// <summary>
		/// Inverter family number from SetData. Values 2, 4, 5 and 6 switch the section ranges in
		/// SetCableSizes, and 0 adds a note to the DC-Box message.
		/// </summary>
		private uint uiWRFamily = 0u;
		/// <summary>
		/// The ModSec, GakSec and WR constants below are indices into dCableSections, which runs
		/// from 300 at index 0 down to 2.5 at index 14. SetCableSizes mostly uses the NoCable value
		/// as the first index listed, the Start value as the index from which entries lose the '*'
		/// mark, and the Stop value as the last index listed.
		/// </summary>
		private const uint cuiModSecDcBox6012Start = 12;
		private const uint cuiModSec500NoCable=0;
		private const uint cuiModSecSCStart = 12;
		private const uint cuiModSecGakStart = 11;
		private const uint cuiModSec500Stop = 14;
		private const uint cuiModSec1560GAKused=0;
		private const uint cuiModSec1560NoCable = 4;
		private const uint cuiModSecIsoStart = 11;
		private const uint cuiModSec1560Start = 11;
		private const uint cuiModSec1560Stop = 14;
		private const uint cuiGakSCNoCable = 0;
		private const uint cuiGakSCStart = 6;
		private const uint cuiGakSCStop = 8;
		private const uint cuiGakGakStart = 0;
		private const uint cuiGakGakStop = 8;
		private const uint cuiGakGakNoCable = 6;
		private const uint cuiGakIsoNoCable = 6;
		private const uint cuiGakIsoBStart = 11;
		private const uint cuiGakIsoLStart = 11;
		private const uint cuiGakIsoStop = 14;
		/// <summary>
		/// Inverter-to-grid ranges. cuiWRSCWRStop (10) also serves as a star boundary in
		/// SetCableSizes and as the string count 10 in the string-control checks.
		/// </summary>
		private const uint cuiWRSCWRNoCable = 0;
		private const uint cuiWRSCWRStart = 8;
		private const uint cuiWRSCWRStop = 10;
		private const uint cuiWRIsoWRNoCable = 0;
		private const uint cuiWRIsoWRStart = 11;
		private const uint cuiWRIsoWRStop = 14;
		private const uint cuiWRIsoPlusWRNoCable = 0;
		private const uint cuiWRIsoPlusWRStart = 9;
		private const uint cuiWRIsoPlusWRStop = 14;
		/// <summary>
		/// Remembered configuration, copied in by SetData and kept current by the change handlers.
		/// SetActCableDimValToAnlDim writes it to anlDim, and GetCfgData and GetSummaryData read
		/// it.
		/// </summary>
		private int iRememberNumGakCable;
		private uint uiRememberModCableLength;
		private uint uiRememberGakCableLength;
		private uint uiRememberWRCableLength;
		/// <summary>
		/// Set only in SetData and passed on unchanged to anlDim.
		/// </summary>
		private uint uiRememberWRNumCablePairs;
		/// <summary>
		/// True while a box option (GAK, string control, DC box or FSB) is selected and false for
		/// the direct connection.
		/// </summary>
		private bool bRememberBoxUsed;
		/// <summary>
		/// Index into the current cmbConnOptions item list. It only means the same option when that
		/// list was built by SetcmbConnItems from the same option text.
		/// </summary>
		private int iRememberOptionIndexUsed;
		/// <summary>
		/// Inverter kind flags from SetData; bIsStrCntrlWr switches SetCableSizes and the GAK
		/// branch of the option handler to the string-control rules.
		/// </summary>
		private bool bIsStrCntrlWr=false;
		private bool bIsBigDcBoxWR=false;
		private bool bIsLittleDcBoxWR=false;
		/// <summary>
		/// Static copy of the two-phase flag from SetData, so the last SetData call of any group
		/// decides its value.
		/// </summary>
		static public bool bP2=false;
		/// <summary>
		/// Owning form, used for SetChanged/ResetChanged, for view switching and for reaching the
		/// other groups' text boxes through kabelBer1 to kabelBer3. The handlers use it without a
		/// null check, so it must be set before the control is used.
		/// </summary>
		public Form1 myform;
		/// <summary>
		/// Receives this group's values in SetActCableDimValToAnlDim, so it must be set before the
		/// user navigates.
		/// </summary>
		public AnlageDim anlDim;
		/// <summary>
		/// Called with a view index: uiId−1 by back_Click, and 4 by lNext_Click from group 3.
		/// </summary>
		public MyTypes.SetActViewDelegate setactview;
		/// <summary>
		/// Group number from SetUIId (1 to 3). SetActCableDimValToAnlDim uses uiId−1 as the anlDim
		/// index.
		/// </summary>
		public uint uiId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private string strName;
		private uint uiWRId;
		private uint uiModule;
		private uint uiStrings;
		/// <summary>
		/// Static parameter data shared by all instances. IsStringControlWR and
		/// IsBigDCIsolationBoxWR look up inverter rows by WRId in its WRds table.
		/// </summary>
		private static WRParam param=new WRParam();
		private double dIMpp;
		private double dIsc;
		private double dUMpp;
		private double dUll;
		/// <summary>
		/// Factor from SetData that CalcWRDropsWithSection multiplies into the AC current.
		/// </summary>
		private double dMaxEff=0;
		private bool b3Phase;
		/// <summary>
		/// Cable-pair index from SetData; the GAK branch of the option handler restores it for
		/// string-control inverters.
		/// </summary>
		private int iNumGakCable;
		/// <summary>
		/// True while SetCableSizes clears and reselects the section lists. The change handlers
		/// fired meanwhile only store the texts and skip the loss calculation, which SetCableSizes
		/// then runs once through UpdateCalc.
		/// </summary>
		private bool bChangeCabelSection;
		/// <summary>
		/// Box type, box count and inverter id last drawn by SetPictureBox; GetPictureBoxData and
		/// GetSummaryData read them.
		/// </summary>
		private GAKTypes rememberGAKType;
		private uint rememberNumGak;
		private uint rememberInvId;
		/// <summary>
		/// Parallel tables filled in the constructor: the section at an index and the current limit
		/// at the same index.
		/// </summary>
		private double[] dCableSections;
		private double[] dCableMaxIPerSection;
		/// <summary>
		/// Option texts. The first five come from the resource manager for the current culture and
		/// the rest are fixed. The handlers identify the selected option by comparing SelectedItem
		/// with these fields, and SetcmbConnItems adds these same strings.
		/// </summary>
		private string strAnschlussDirekt  = StaticMethods.rm.GetString("AnschlussDirekt",StaticMethods.culture);
		private string strAnschlussGAK  = StaticMethods.rm.GetString("AnschlussGAK",StaticMethods.culture);
		private string strAnschlussGAKshort = StaticMethods.rm.GetString("AnschlussGAKshort", StaticMethods.culture);
		private string strAnschlussFSB1530 = StaticMethods.rm.GetString("AnschlussFSBshort", StaticMethods.culture) + " 15/30";
		private string strAnschlussFSB4060 = StaticMethods.rm.GetString("AnschlussFSBshort", StaticMethods.culture) + " 40/60";
		/// <summary>
		/// Not localized. SetCableSizes, GetNumStringsForDCIso and the option handler treat the
		/// '...Hinw' variant like the plain DC-Box.
		/// </summary>
		private string strAnschlussDCBox6012 = "DC-Box 60/12";
		private string strAnschlussDCBox6012Hinw = "DC Box 60/12 - Umax beachen!";
		private string strAnschlussStringCtrl12525 = "String Control 125/25";
		private string strAnschlussStringCtrl25025 = "String Control 250/25";
		private string strAnschlussStringCtrl10012 = "String Control 100/12";
		private string strAnschlussStringCtrl25030 = "String Control 250/30";
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox ModDropsAbs;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox GakDropsAbs;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox WRDropsAbs;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label lbl_ESumTabstxt;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox ModCableSection;
		private System.Windows.Forms.ComboBox WRCableSection;
		private System.Windows.Forms.Panel panelSummary;
		private System.Windows.Forms.Panel panelModGak;
		private System.Windows.Forms.Panel panelGakWR;
		private System.Windows.Forms.Panel panelWRGrid;
		private System.Windows.Forms.Label stringsGak1label;
		private System.Windows.Forms.Label stringsGak2label;
		private System.Windows.Forms.Label GakError;
		private System.Windows.Forms.Label NumDcIso1;
		private System.Windows.Forms.Label NumDcIso2;
		private System.Windows.Forms.Label ESumAbs;
		private System.Windows.Forms.Label ESumPc;
		private System.Windows.Forms.Label NumModules;
		private System.Windows.Forms.Label NumStrings;
		private System.Windows.Forms.Label Ull;
		private System.Windows.Forms.Label IMpp;
		private System.Windows.Forms.Label ModDropsPc;
		private System.Windows.Forms.Label SumModCableLength;
		public System.Windows.Forms.TextBox ModCableLength;
		private System.Windows.Forms.TextBox WRCableLength;
		private System.Windows.Forms.ComboBox NumGakCable;
		private System.Windows.Forms.Label SumWRCableLength;
		private System.Windows.Forms.Label WRDropsPc;
		private System.Windows.Forms.Label PowerRes;
		private System.Windows.Forms.PictureBox MainPictureBox;
		private System.Windows.Forms.PictureBox GAKpictureBox;
		private System.Windows.Forms.PictureBox WRpictureBox;
		private System.Windows.Forms.Label labelIG1;
		private System.Windows.Forms.Label labelIG2;
		private System.Windows.Forms.Label labelIG3;
		private System.Windows.Forms.Label labelSubWR;
		private System.Windows.Forms.Label labelClickNext;
		private System.Windows.Forms.PictureBox pictbxNext;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label labelClickCalcCable;
		private System.Windows.Forms.PictureBox pictbxCalcCable;
		private System.Windows.Forms.PictureBox pictbxBack;
		private System.Windows.Forms.Label labelClickBack;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label GAKToWR1;
		private System.Windows.Forms.Label ModuleTo1;
		private System.Windows.Forms.Label WRToNET1;
		private System.Windows.Forms.Label ModuleTo2;
		private System.Windows.Forms.Label GAKToWR2;
		private System.Windows.Forms.Label WRToNET2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		public System.Windows.Forms.Panel panelToMuchStrgs;
		private System.Windows.Forms.Label lblChnl1_1;
		private System.Windows.Forms.GroupBox grpBxStrcntrl1;
		private System.Windows.Forms.Label lblChnl1_2;
		private System.Windows.Forms.Label lblChnl1_3;
		private System.Windows.Forms.Label lblChnl1_4;
		private System.Windows.Forms.Label lblChnl1_5;
		private System.Windows.Forms.GroupBox grpBxStrcntrl2;
		private System.Windows.Forms.Label lblChnl2_1;
		private System.Windows.Forms.Label lblChnl2_5;
		private System.Windows.Forms.Label lblChnl2_4;
		private System.Windows.Forms.Label lblChnl2_3;
		private System.Windows.Forms.Label lblChnl2_2;
		private System.Windows.Forms.GroupBox grpBoxPvGenData;
		private System.Windows.Forms.GroupBox grpBoxStrgCntrlData;
		private System.Windows.Forms.Label lblStrgAnzahl;
		private System.Windows.Forms.Label lblI_MPP;
		private System.Windows.Forms.Label lblI_KS;
		private System.Windows.Forms.Label lblNeededStrcntrls;
		private System.Windows.Forms.Label lblMaxIinStrcnrtl;
		private System.Windows.Forms.Label lblMaxMeasuerCurr;
		private System.Windows.Forms.Label lblMaxStrgsChnl;
		private System.Windows.Forms.Label lblMaxDcSteckerstrom;
		private System.Windows.Forms.Label lblMaxKstrgsDcIn;
		private System.Windows.Forms.Label lblAnzStrVal;
		private System.Windows.Forms.Label lblImppVal;
		private System.Windows.Forms.Label lblIksVal;
		private System.Windows.Forms.Label lblNumStrCntrlVal;
		private System.Windows.Forms.Label lblIstrgcntrlIn;
		private System.Windows.Forms.Label lblIMesskanalmax;
		private System.Windows.Forms.Label lblMaxKstrgsVal;
		private System.Windows.Forms.Label lblMaxIDcIn;
		private System.Windows.Forms.Label lblKStrgsvalue;
		private System.Windows.Forms.Label lblPrintVerschvorschl;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialogVerschaltung;
		private System.Drawing.Printing.PrintDocument printVerschaltung;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.Label lblStrMessChnldata;
		private System.Windows.Forms.CheckBox cbAcUvEanbled;
		private System.Windows.Forms.Panel panelUvGrid;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cmbConnOptions;
		private System.Windows.Forms.Panel panelKabelber;
		private System.Windows.Forms.Label SUBNettoNET1;
		private System.Windows.Forms.Label SUBNettoNET2;
		private System.Windows.Forms.Panel panelGakWR2;
		private System.Windows.Forms.ComboBox GakCableSection;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox GakCableLength;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label SumGakCableLength;
		private System.Windows.Forms.Label GakDropsPc;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Panel panelGakWR1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbl_optionstxt;
		private System.Windows.Forms.Label labelClickVerschaltung;
		private System.Windows.Forms.PictureBox pictbxVerschaltung;
		/// <summary>
		/// Screen capture made by CaptureVerschScreen and turned and drawn by
		/// printVerschaltung_PrintPage; it is disposed and replaced on each capture.
		/// </summary>
		private Bitmap memoryImage1;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Fills the section tables before InitializeComponent, turns on double-buffered user
		/// painting, sets the localized texts on the designer labels, and loads the embedded
		/// param.xml into the static param. Every new instance reads that file into the shared
		/// object again.
		/// </summary>
		public KabelBer()
		{
			// Nothing is drawn yet, so GetPictureBoxData returns eGAKNone, 0 and 0 until
			// SetPictureBox runs.
			rememberGAKType=GAKTypes.eGAKNone;
			rememberNumGak=0;
			rememberInvId=0;
			// Index i of both arrays describes one section. For example, index 13 is 4 with a
			// limit of 28, so CheckCableCur admits 4 only for currents below 28. The sections run
			// from thick to thin, so lists built by ascending index show the thickest entry first.
			dCableSections= new double[]{300,240, 185, 150, 120,  95,  70,  50,  35,  25,  16,  10,   6,   4, 2.5};
			dCableMaxIPerSection= new double[]{389,339, 289, 254, 223, 193, 160, 126, 105,  85,  65,  49,  36,  28, 21};
			
			// AllPaintingInWmPaint together with DoubleBuffer paints through a back buffer, which
			// keeps the many transparent child controls from flickering.
			this.SetStyle ( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			InitializeComponent();

			// The texts are set after InitializeComponent, because ApplyResources there would
			// overwrite them with the designer resources.
			label1.Text = StaticMethods.rm.GetString("LabelModule",StaticMethods.culture);
			ModuleTo1.Text=StaticMethods.rm.GetString("LabelModule",StaticMethods.culture) + " <>";
			WRToNET2.Text=StaticMethods.rm.GetString("LabelNetAC",StaticMethods.culture);
			label2.Text=StaticMethods.rm.GetString("LabelModule",StaticMethods.culture)+":";
			label3.Text=StaticMethods.rm.GetString("Strings",StaticMethods.culture)+":";
			label4.Text=StaticMethods.rm.GetString("ModulOcv",StaticMethods.culture)+":";
			label5.Text=StaticMethods.rm.GetString("ModulScc",StaticMethods.culture)+":";
			label9.Text=StaticMethods.rm.GetString("LabelCabLengthString",StaticMethods.culture)+":";
			label10.Text=StaticMethods.rm.GetString("LabelCabLengthall",StaticMethods.culture)+":";
			label11.Text=StaticMethods.rm.GetString("LabelCabquer",StaticMethods.culture)+":";
			label13.Text=StaticMethods.rm.GetString("LabelVerluste",StaticMethods.culture)+" %:";
			label17.Text=StaticMethods.rm.GetString("LabelCabpairs",StaticMethods.culture)+":";
			label16.Text=StaticMethods.rm.GetString("LabelDistancetoWR",StaticMethods.culture)+":";
			label18.Text=StaticMethods.rm.GetString("LabelCabLengthall",StaticMethods.culture)+":";
			label15.Text=StaticMethods.rm.GetString("LabelCabquer",StaticMethods.culture)+":";
			label20.Text=StaticMethods.rm.GetString("LabelVerluste",StaticMethods.culture)+" %:";
			label21.Text=StaticMethods.rm.GetString("LabelCabLength",StaticMethods.culture)+":";
			label22.Text=StaticMethods.rm.GetString("LabelCabLengtheff",StaticMethods.culture)+":";
			label14.Text=StaticMethods.rm.GetString("LabelCabquer",StaticMethods.culture)+":";
			label24.Text=StaticMethods.rm.GetString("LabelVerluste",StaticMethods.culture)+" %:";
			label25.Text=StaticMethods.rm.GetString("LabelRperPhase",StaticMethods.culture)+":";
			label40.Text=StaticMethods.rm.GetString("LabelCabLength",StaticMethods.culture)+":";
			label41.Text=StaticMethods.rm.GetString("LabelCabLengtheff",StaticMethods.culture)+":";
			label39.Text=StaticMethods.rm.GetString("LabelCabquer",StaticMethods.culture)+":";
			label38.Text=StaticMethods.rm.GetString("LabelVerluste",StaticMethods.culture)+" %:";
			label43.Text=StaticMethods.rm.GetString("LabelRperPhase",StaticMethods.culture)+":";
			label37.Text="*) "+StaticMethods.rm.GetString("LabelCabquernotdirekt",StaticMethods.culture);
			grpBoxPvGenData.Text=StaticMethods.rm.GetString("LabelPVGENdata",StaticMethods.culture);
			lblStrgAnzahl.Text=StaticMethods.rm.GetString("LabelAnzStrings",StaticMethods.culture)+":";
			lblI_MPP.Text=StaticMethods.rm.GetString("LabelMppI",StaticMethods.culture)+":";
			lblI_KS.Text=StaticMethods.rm.GetString("ModulScc",StaticMethods.culture)+":";
			lblNeededStrcntrls.Text=StaticMethods.rm.GetString("LabelStrCtrlNeed",StaticMethods.culture)+":";
			grpBoxStrgCntrlData.Text=StaticMethods.rm.GetString("LabelStrCtrData",StaticMethods.culture);
			// The channel caption is formatted once here with 5 and 5; CalcToMuchStrings leaves it
			// unchanged.
			lblStrMessChnldata.Text=String.Format(StaticMethods.rm.GetString("LabelStrCtrDataChannel",StaticMethods.culture),"5","5");
			lblMaxIinStrcnrtl.Text=StaticMethods.rm.GetString("LabelImax",StaticMethods.culture)+":";
			lblMaxMeasuerCurr.Text=StaticMethods.rm.GetString("LabelImaxChannel",StaticMethods.culture)+":";
			lblMaxStrgsChnl.Text=StaticMethods.rm.GetString("LabelStrmaxChannel",StaticMethods.culture)+":"; 
			lblMaxDcSteckerstrom.Text=StaticMethods.rm.GetString("LabelStrImaxDCCon",StaticMethods.culture)+":";
			lblMaxKstrgsDcIn.Text=StaticMethods.rm.GetString("LabelMaxStrDCin",StaticMethods.culture)+":";
			grpBxStrcntrl1.Text=StaticMethods.rm.GetString("LabelStrCtrlCon",StaticMethods.culture)+" 1";
			grpBxStrcntrl2.Text=StaticMethods.rm.GetString("LabelStrCtrlCon",StaticMethods.culture)+" 2";
			lblPrintVerschvorschl.Text=String.Format(StaticMethods.rm.GetString("LabelVorschlagVerschaltPrint",StaticMethods.culture));
			cbAcUvEanbled.Text=StaticMethods.rm.GetString("LabelUsACSub",StaticMethods.culture);
			labelClickNext.Text=StaticMethods.rm.GetString("ButtonWeiter",StaticMethods.culture);
			labelClickBack.Text=StaticMethods.rm.GetString("Labelback",StaticMethods.culture);
			lbl_ESumTabstxt.Text=StaticMethods.rm.GetString("LabelVerlustges",StaticMethods.culture)+":";
			label27.Text=StaticMethods.rm.GetString("LabelVerlustges",StaticMethods.culture)+" %:";
			labelClickCalcCable.Text=StaticMethods.rm.GetString("LabelVorschlagQuer",StaticMethods.culture);
			labelClickVerschaltung.Text=StaticMethods.rm.GetString("LabelVorschlagVerschalt",StaticMethods.culture);
			lbl_optionstxt.Text = StaticMethods.rm.GetString("AskforOption", StaticMethods.culture);
			
			// The manifest name must match the embedded file exactly; GetManifestResourceStream
			// returns null for an unknown name.
			Stream sGeneralSettings = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("KonfiguratorOberflaeche.param.xml");	
			param.ReadXml(sGeneralSettings);
		}
		/// <summary>
		/// Stores the group number and marks this group's own tab label with the step background,
		/// black text and a default cursor. The other two labels keep their hand cursor and stay
		/// clickable. Any value other than 1 or 2 marks the third label.
		/// </summary>
		public void SetUIId(uint uiInId)
		{
			System.Reflection.Assembly a;
			a=System.Reflection.Assembly.GetExecutingAssembly();
			// A Bitmap made from a stream needs that stream to stay open for the bitmap's
			// lifetime, so the stream is not closed here.
			Stream s=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.KabelBerStepBackground.bmp");
					
		
			uiId=uiInId;
			if(uiId==1)
			{
				labelIG1.Image=new Bitmap(s);
				labelIG1.ForeColor=System.Drawing.Color.Black;
				labelIG1.Cursor=System.Windows.Forms.Cursors.Default;
				
			}
			else if(uiId==2)
			{
				labelIG2.Image=new Bitmap(s);
				labelIG2.ForeColor=System.Drawing.Color.Black;
				labelIG2.Cursor=System.Windows.Forms.Cursors.Default;
			}
			else
			{
				labelIG3.Image=new Bitmap(s);
				labelIG3.ForeColor=System.Drawing.Color.Black;
				labelIG3.Cursor=System.Windows.Forms.Cursors.Default;
			}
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

		/// <summary>
		/// Designer layout. The handlers wired here drive the recalculation. Each length box
		/// triggers its change method on TextChanged, Leave and Validated and runs ValCheckText on
		/// Validating; the module box also reacts to MouseLeave. Each section list and NumGakCable
		/// trigger on SelectedIndexChanged, and MouseMove over the three cable panels recomputes
		/// all three runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KabelBer));
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.ModDropsAbs = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.GakDropsAbs = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.WRDropsAbs = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.lbl_ESumTabstxt = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.ModCableSection = new System.Windows.Forms.ComboBox();
			this.WRCableSection = new System.Windows.Forms.ComboBox();
			this.GakError = new System.Windows.Forms.Label();
			this.panelSummary = new System.Windows.Forms.Panel();
			this.NumModules = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.NumStrings = new System.Windows.Forms.Label();
			this.Ull = new System.Windows.Forms.Label();
			this.IMpp = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.panelModGak = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.ModCableLength = new System.Windows.Forms.TextBox();
			this.ModDropsPc = new System.Windows.Forms.Label();
			this.SumModCableLength = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.ModuleTo1 = new System.Windows.Forms.Label();
			this.ModuleTo2 = new System.Windows.Forms.Label();
			this.panelGakWR = new System.Windows.Forms.Panel();
			this.panelGakWR2 = new System.Windows.Forms.Panel();
			this.GakCableSection = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.GakCableLength = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.SumGakCableLength = new System.Windows.Forms.Label();
			this.GakDropsPc = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.panelGakWR1 = new System.Windows.Forms.Panel();
			this.NumGakCable = new System.Windows.Forms.ComboBox();
			this.GAKToWR1 = new System.Windows.Forms.Label();
			this.GAKToWR2 = new System.Windows.Forms.Label();
			this.panelWRGrid = new System.Windows.Forms.Panel();
			this.WRToNET2 = new System.Windows.Forms.Label();
			this.WRCableLength = new System.Windows.Forms.TextBox();
			this.SumWRCableLength = new System.Windows.Forms.Label();
			this.WRDropsPc = new System.Windows.Forms.Label();
			this.PowerRes = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.WRToNET1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panelUvGrid = new System.Windows.Forms.Panel();
			this.SUBNettoNET2 = new System.Windows.Forms.Label();
			this.SUBNettoNET1 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.stringsGak1label = new System.Windows.Forms.Label();
			this.stringsGak2label = new System.Windows.Forms.Label();
			this.NumDcIso1 = new System.Windows.Forms.Label();
			this.NumDcIso2 = new System.Windows.Forms.Label();
			this.cmbConnOptions = new System.Windows.Forms.ComboBox();
			this.ESumAbs = new System.Windows.Forms.Label();
			this.ESumPc = new System.Windows.Forms.Label();
			this.MainPictureBox = new System.Windows.Forms.PictureBox();
			this.GAKpictureBox = new System.Windows.Forms.PictureBox();
			this.WRpictureBox = new System.Windows.Forms.PictureBox();
			this.labelSubWR = new System.Windows.Forms.Label();
			this.labelIG1 = new System.Windows.Forms.Label();
			this.labelIG2 = new System.Windows.Forms.Label();
			this.labelIG3 = new System.Windows.Forms.Label();
			this.labelClickNext = new System.Windows.Forms.Label();
			this.pictbxNext = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_optionstxt = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelClickCalcCable = new System.Windows.Forms.Label();
			this.pictbxCalcCable = new System.Windows.Forms.PictureBox();
			this.pictbxBack = new System.Windows.Forms.PictureBox();
			this.labelClickBack = new System.Windows.Forms.Label();
			this.panelToMuchStrgs = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpBoxStrgCntrlData = new System.Windows.Forms.GroupBox();
			this.lblStrMessChnldata = new System.Windows.Forms.Label();
			this.lblKStrgsvalue = new System.Windows.Forms.Label();
			this.lblMaxIDcIn = new System.Windows.Forms.Label();
			this.lblMaxKstrgsVal = new System.Windows.Forms.Label();
			this.lblIMesskanalmax = new System.Windows.Forms.Label();
			this.lblIstrgcntrlIn = new System.Windows.Forms.Label();
			this.lblMaxKstrgsDcIn = new System.Windows.Forms.Label();
			this.lblMaxDcSteckerstrom = new System.Windows.Forms.Label();
			this.lblMaxStrgsChnl = new System.Windows.Forms.Label();
			this.lblMaxMeasuerCurr = new System.Windows.Forms.Label();
			this.lblMaxIinStrcnrtl = new System.Windows.Forms.Label();
			this.grpBoxPvGenData = new System.Windows.Forms.GroupBox();
			this.lblNumStrCntrlVal = new System.Windows.Forms.Label();
			this.lblIksVal = new System.Windows.Forms.Label();
			this.lblImppVal = new System.Windows.Forms.Label();
			this.lblAnzStrVal = new System.Windows.Forms.Label();
			this.lblNeededStrcntrls = new System.Windows.Forms.Label();
			this.lblI_KS = new System.Windows.Forms.Label();
			this.lblI_MPP = new System.Windows.Forms.Label();
			this.lblStrgAnzahl = new System.Windows.Forms.Label();
			this.grpBxStrcntrl2 = new System.Windows.Forms.GroupBox();
			this.lblChnl2_5 = new System.Windows.Forms.Label();
			this.lblChnl2_4 = new System.Windows.Forms.Label();
			this.lblChnl2_3 = new System.Windows.Forms.Label();
			this.lblChnl2_2 = new System.Windows.Forms.Label();
			this.lblChnl2_1 = new System.Windows.Forms.Label();
			this.grpBxStrcntrl1 = new System.Windows.Forms.GroupBox();
			this.lblChnl1_5 = new System.Windows.Forms.Label();
			this.lblChnl1_4 = new System.Windows.Forms.Label();
			this.lblChnl1_3 = new System.Windows.Forms.Label();
			this.lblChnl1_2 = new System.Windows.Forms.Label();
			this.lblChnl1_1 = new System.Windows.Forms.Label();
			this.lblPrintVerschvorschl = new System.Windows.Forms.Label();
			this.cbAcUvEanbled = new System.Windows.Forms.CheckBox();
			this.printPreviewDialogVerschaltung = new System.Windows.Forms.PrintPreviewDialog();
			this.printVerschaltung = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.panelKabelber = new System.Windows.Forms.Panel();
			this.labelClickVerschaltung = new System.Windows.Forms.Label();
			this.pictbxVerschaltung = new System.Windows.Forms.PictureBox();
			this.panelSummary.SuspendLayout();
			this.panelModGak.SuspendLayout();
			this.panelGakWR.SuspendLayout();
			this.panelGakWR2.SuspendLayout();
			this.panelGakWR1.SuspendLayout();
			this.panelWRGrid.SuspendLayout();
			this.panelUvGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GAKpictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WRpictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictbxNext)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictbxCalcCable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictbxBack)).BeginInit();
			this.panelToMuchStrgs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grpBoxStrgCntrlData.SuspendLayout();
			this.grpBoxPvGenData.SuspendLayout();
			this.grpBxStrcntrl2.SuspendLayout();
			this.grpBxStrcntrl1.SuspendLayout();
			this.panelKabelber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictbxVerschaltung)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// ModDropsAbs
			// 
			resources.ApplyResources(this.ModDropsAbs, "ModDropsAbs");
			this.ModDropsAbs.Name = "ModDropsAbs";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// GakDropsAbs
			// 
			resources.ApplyResources(this.GakDropsAbs, "GakDropsAbs");
			this.GakDropsAbs.Name = "GakDropsAbs";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// WRDropsAbs
			// 
			resources.ApplyResources(this.WRDropsAbs, "WRDropsAbs");
			this.WRDropsAbs.Name = "WRDropsAbs";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// lbl_ESumTabstxt
			// 
			this.lbl_ESumTabstxt.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lbl_ESumTabstxt, "lbl_ESumTabstxt");
			this.lbl_ESumTabstxt.Name = "lbl_ESumTabstxt";
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// ModCableSection
			// 
			this.ModCableSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ModCableSection, "ModCableSection");
			this.ModCableSection.Name = "ModCableSection";
			this.ModCableSection.SelectedIndexChanged += new System.EventHandler(this.ModChanged);
			// 
			// WRCableSection
			// 
			this.WRCableSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.WRCableSection, "WRCableSection");
			this.WRCableSection.Name = "WRCableSection";
			this.WRCableSection.SelectedIndexChanged += new System.EventHandler(this.WRChanged);
			// 
			// GakError
			// 
			this.GakError.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.GakError, "GakError");
			this.GakError.ForeColor = System.Drawing.Color.Red;
			this.GakError.Name = "GakError";
			// 
			// panelSummary
			// 
			this.panelSummary.BackColor = System.Drawing.Color.Transparent;
			this.panelSummary.Controls.Add(this.label3);
			this.panelSummary.Controls.Add(this.label4);
			this.panelSummary.Controls.Add(this.label2);
			this.panelSummary.Controls.Add(this.label5);
			this.panelSummary.Controls.Add(this.NumModules);
			this.panelSummary.Controls.Add(this.label1);
			this.panelSummary.Controls.Add(this.NumStrings);
			this.panelSummary.Controls.Add(this.Ull);
			this.panelSummary.Controls.Add(this.IMpp);
			this.panelSummary.Controls.Add(this.label29);
			this.panelSummary.Controls.Add(this.label30);
			resources.ApplyResources(this.panelSummary, "panelSummary");
			this.panelSummary.Name = "panelSummary";
			// 
			// NumModules
			// 
			resources.ApplyResources(this.NumModules, "NumModules");
			this.NumModules.Name = "NumModules";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// NumStrings
			// 
			resources.ApplyResources(this.NumStrings, "NumStrings");
			this.NumStrings.Name = "NumStrings";
			// 
			// Ull
			// 
			resources.ApplyResources(this.Ull, "Ull");
			this.Ull.Name = "Ull";
			// 
			// IMpp
			// 
			resources.ApplyResources(this.IMpp, "IMpp");
			this.IMpp.Name = "IMpp";
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			// 
			// panelModGak
			// 
			this.panelModGak.BackColor = System.Drawing.Color.Transparent;
			this.panelModGak.Controls.Add(this.label6);
			this.panelModGak.Controls.Add(this.ModCableLength);
			this.panelModGak.Controls.Add(this.ModDropsPc);
			this.panelModGak.Controls.Add(this.label9);
			this.panelModGak.Controls.Add(this.label10);
			this.panelModGak.Controls.Add(this.label11);
			this.panelModGak.Controls.Add(this.label13);
			this.panelModGak.Controls.Add(this.ModCableSection);
			this.panelModGak.Controls.Add(this.SumModCableLength);
			this.panelModGak.Controls.Add(this.label28);
			this.panelModGak.Controls.Add(this.label31);
			this.panelModGak.Controls.Add(this.ModuleTo1);
			this.panelModGak.Controls.Add(this.ModuleTo2);
			resources.ApplyResources(this.panelModGak, "panelModGak");
			this.panelModGak.Name = "panelModGak";
			this.panelModGak.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KabelBer_MouseMove);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// ModCableLength
			// 
			resources.ApplyResources(this.ModCableLength, "ModCableLength");
			this.ModCableLength.Name = "ModCableLength";
			this.ModCableLength.TextChanged += new System.EventHandler(this.ModChanged);
			this.ModCableLength.Leave += new System.EventHandler(this.ModCableLength_Leave);
			this.ModCableLength.MouseLeave += new System.EventHandler(this.ModCableLength_Leave);
			this.ModCableLength.Validating += new System.ComponentModel.CancelEventHandler(this.ValCheckText);
			this.ModCableLength.Validated += new System.EventHandler(this.ModChanged);
			// 
			// ModDropsPc
			// 
			resources.ApplyResources(this.ModDropsPc, "ModDropsPc");
			this.ModDropsPc.Name = "ModDropsPc";
			// 
			// SumModCableLength
			// 
			resources.ApplyResources(this.SumModCableLength, "SumModCableLength");
			this.SumModCableLength.Name = "SumModCableLength";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// ModuleTo1
			// 
			this.ModuleTo1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ModuleTo1, "ModuleTo1");
			this.ModuleTo1.Name = "ModuleTo1";
			// 
			// ModuleTo2
			// 
			this.ModuleTo2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ModuleTo2, "ModuleTo2");
			this.ModuleTo2.Name = "ModuleTo2";
			// 
			// panelGakWR
			// 
			this.panelGakWR.BackColor = System.Drawing.Color.Transparent;
			this.panelGakWR.Controls.Add(this.panelGakWR2);
			this.panelGakWR.Controls.Add(this.panelGakWR1);
			this.panelGakWR.Controls.Add(this.GAKToWR1);
			this.panelGakWR.Controls.Add(this.GAKToWR2);
			resources.ApplyResources(this.panelGakWR, "panelGakWR");
			this.panelGakWR.Name = "panelGakWR";
			this.panelGakWR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KabelBer_MouseMove);
			// 
			// panelGakWR2
			// 
			this.panelGakWR2.Controls.Add(this.GakCableSection);
			this.panelGakWR2.Controls.Add(this.label16);
			this.panelGakWR2.Controls.Add(this.GakCableLength);
			this.panelGakWR2.Controls.Add(this.label7);
			this.panelGakWR2.Controls.Add(this.label33);
			this.panelGakWR2.Controls.Add(this.label18);
			this.panelGakWR2.Controls.Add(this.label20);
			this.panelGakWR2.Controls.Add(this.label15);
			this.panelGakWR2.Controls.Add(this.SumGakCableLength);
			this.panelGakWR2.Controls.Add(this.GakDropsPc);
			this.panelGakWR2.Controls.Add(this.label19);
			resources.ApplyResources(this.panelGakWR2, "panelGakWR2");
			this.panelGakWR2.Name = "panelGakWR2";
			// 
			// GakCableSection
			// 
			this.GakCableSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.GakCableSection, "GakCableSection");
			this.GakCableSection.Name = "GakCableSection";
			this.GakCableSection.SelectedIndexChanged += new System.EventHandler(this.GakChanged);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// GakCableLength
			// 
			resources.ApplyResources(this.GakCableLength, "GakCableLength");
			this.GakCableLength.Name = "GakCableLength";
			this.GakCableLength.TextChanged += new System.EventHandler(this.GakChanged);
			this.GakCableLength.Leave += new System.EventHandler(this.GAKCableLeave);
			this.GakCableLength.Validating += new System.ComponentModel.CancelEventHandler(this.ValCheckText);
			this.GakCableLength.Validated += new System.EventHandler(this.GakChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label33
			// 
			this.label33.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// SumGakCableLength
			// 
			resources.ApplyResources(this.SumGakCableLength, "SumGakCableLength");
			this.SumGakCableLength.Name = "SumGakCableLength";
			// 
			// GakDropsPc
			// 
			resources.ApplyResources(this.GakDropsPc, "GakDropsPc");
			this.GakDropsPc.Name = "GakDropsPc";
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// panelGakWR1
			// 
			this.panelGakWR1.Controls.Add(this.label17);
			this.panelGakWR1.Controls.Add(this.NumGakCable);
			resources.ApplyResources(this.panelGakWR1, "panelGakWR1");
			this.panelGakWR1.Name = "panelGakWR1";
			// 
			// NumGakCable
			// 
			this.NumGakCable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.NumGakCable, "NumGakCable");
			this.NumGakCable.Name = "NumGakCable";
			this.NumGakCable.SelectedIndexChanged += new System.EventHandler(this.GakChanged);
			// 
			// GAKToWR1
			// 
			this.GAKToWR1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.GAKToWR1, "GAKToWR1");
			this.GAKToWR1.Name = "GAKToWR1";
			// 
			// GAKToWR2
			// 
			this.GAKToWR2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.GAKToWR2, "GAKToWR2");
			this.GAKToWR2.Name = "GAKToWR2";
			// 
			// panelWRGrid
			// 
			this.panelWRGrid.BackColor = System.Drawing.Color.Transparent;
			this.panelWRGrid.Controls.Add(this.label21);
			this.panelWRGrid.Controls.Add(this.label24);
			this.panelWRGrid.Controls.Add(this.WRToNET2);
			this.panelWRGrid.Controls.Add(this.WRCableSection);
			this.panelWRGrid.Controls.Add(this.label14);
			this.panelWRGrid.Controls.Add(this.label22);
			this.panelWRGrid.Controls.Add(this.WRCableLength);
			this.panelWRGrid.Controls.Add(this.SumWRCableLength);
			this.panelWRGrid.Controls.Add(this.label25);
			this.panelWRGrid.Controls.Add(this.WRDropsPc);
			this.panelWRGrid.Controls.Add(this.PowerRes);
			this.panelWRGrid.Controls.Add(this.label12);
			this.panelWRGrid.Controls.Add(this.label23);
			this.panelWRGrid.Controls.Add(this.label36);
			this.panelWRGrid.Controls.Add(this.WRToNET1);
			this.panelWRGrid.Controls.Add(this.label8);
			resources.ApplyResources(this.panelWRGrid, "panelWRGrid");
			this.panelWRGrid.Name = "panelWRGrid";
			this.panelWRGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KabelBer_MouseMove);
			// 
			// WRToNET2
			// 
			this.WRToNET2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.WRToNET2, "WRToNET2");
			this.WRToNET2.Name = "WRToNET2";
			// 
			// WRCableLength
			// 
			resources.ApplyResources(this.WRCableLength, "WRCableLength");
			this.WRCableLength.Name = "WRCableLength";
			this.WRCableLength.TextChanged += new System.EventHandler(this.WRChanged);
			this.WRCableLength.Leave += new System.EventHandler(this.WRCableLengthLeave);
			this.WRCableLength.Validating += new System.ComponentModel.CancelEventHandler(this.ValCheckText);
			this.WRCableLength.Validated += new System.EventHandler(this.WRChanged);
			// 
			// SumWRCableLength
			// 
			resources.ApplyResources(this.SumWRCableLength, "SumWRCableLength");
			this.SumWRCableLength.Name = "SumWRCableLength";
			// 
			// WRDropsPc
			// 
			resources.ApplyResources(this.WRDropsPc, "WRDropsPc");
			this.WRDropsPc.Name = "WRDropsPc";
			// 
			// PowerRes
			// 
			resources.ApplyResources(this.PowerRes, "PowerRes");
			this.PowerRes.Name = "PowerRes";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label36, "label36");
			this.label36.Name = "label36";
			// 
			// WRToNET1
			// 
			this.WRToNET1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.WRToNET1, "WRToNET1");
			this.WRToNET1.Name = "WRToNET1";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// panelUvGrid
			// 
			this.panelUvGrid.BackColor = System.Drawing.Color.Transparent;
			this.panelUvGrid.Controls.Add(this.SUBNettoNET2);
			this.panelUvGrid.Controls.Add(this.SUBNettoNET1);
			this.panelUvGrid.Controls.Add(this.label38);
			this.panelUvGrid.Controls.Add(this.comboBox1);
			this.panelUvGrid.Controls.Add(this.label39);
			this.panelUvGrid.Controls.Add(this.label40);
			this.panelUvGrid.Controls.Add(this.label41);
			this.panelUvGrid.Controls.Add(this.textBox1);
			this.panelUvGrid.Controls.Add(this.label42);
			this.panelUvGrid.Controls.Add(this.label43);
			this.panelUvGrid.Controls.Add(this.label44);
			this.panelUvGrid.Controls.Add(this.label45);
			this.panelUvGrid.Controls.Add(this.label46);
			this.panelUvGrid.Controls.Add(this.label47);
			this.panelUvGrid.Controls.Add(this.label48);
			this.panelUvGrid.Controls.Add(this.label50);
			resources.ApplyResources(this.panelUvGrid, "panelUvGrid");
			this.panelUvGrid.Name = "panelUvGrid";
			// 
			// SUBNettoNET2
			// 
			this.SUBNettoNET2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SUBNettoNET2, "SUBNettoNET2");
			this.SUBNettoNET2.Name = "SUBNettoNET2";
			// 
			// SUBNettoNET1
			// 
			this.SUBNettoNET1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SUBNettoNET1, "SUBNettoNET1");
			this.SUBNettoNET1.Name = "SUBNettoNET1";
			// 
			// label38
			// 
			resources.ApplyResources(this.label38, "label38");
			this.label38.Name = "label38";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox1, "comboBox1");
			this.comboBox1.Name = "comboBox1";
			// 
			// label39
			// 
			resources.ApplyResources(this.label39, "label39");
			this.label39.Name = "label39";
			// 
			// label40
			// 
			resources.ApplyResources(this.label40, "label40");
			this.label40.Name = "label40";
			// 
			// label41
			// 
			resources.ApplyResources(this.label41, "label41");
			this.label41.Name = "label41";
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			// 
			// label43
			// 
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			// 
			// label44
			// 
			resources.ApplyResources(this.label44, "label44");
			this.label44.Name = "label44";
			// 
			// label45
			// 
			resources.ApplyResources(this.label45, "label45");
			this.label45.Name = "label45";
			// 
			// label46
			// 
			resources.ApplyResources(this.label46, "label46");
			this.label46.Name = "label46";
			// 
			// label47
			// 
			resources.ApplyResources(this.label47, "label47");
			this.label47.Name = "label47";
			// 
			// label48
			// 
			resources.ApplyResources(this.label48, "label48");
			this.label48.Name = "label48";
			// 
			// label50
			// 
			this.label50.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label50, "label50");
			this.label50.Name = "label50";
			// 
			// label37
			// 
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.ForeColor = System.Drawing.Color.FromArgb(127, 157, 185);
			resources.ApplyResources(this.label37, "label37");
			this.label37.Name = "label37";
			// 
			// stringsGak1label
			// 
			this.stringsGak1label.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stringsGak1label, "stringsGak1label");
			this.stringsGak1label.Name = "stringsGak1label";
			// 
			// stringsGak2label
			// 
			this.stringsGak2label.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.stringsGak2label, "stringsGak2label");
			this.stringsGak2label.Name = "stringsGak2label";
			// 
			// NumDcIso1
			// 
			this.NumDcIso1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.NumDcIso1, "NumDcIso1");
			this.NumDcIso1.Name = "NumDcIso1";
			// 
			// NumDcIso2
			// 
			this.NumDcIso2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.NumDcIso2, "NumDcIso2");
			this.NumDcIso2.Name = "NumDcIso2";
			// 
			// cmbConnOptions
			// 
			resources.ApplyResources(this.cmbConnOptions, "cmbConnOptions");
			this.cmbConnOptions.FormattingEnabled = true;
			this.cmbConnOptions.Name = "cmbConnOptions";
			this.cmbConnOptions.SelectedIndexChanged += new System.EventHandler(this.cmbConnOptions_SelectedIndexChanged);
			// 
			// ESumAbs
			// 
			this.ESumAbs.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ESumAbs, "ESumAbs");
			this.ESumAbs.Name = "ESumAbs";
			// 
			// ESumPc
			// 
			this.ESumPc.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ESumPc, "ESumPc");
			this.ESumPc.Name = "ESumPc";
			// 
			// MainPictureBox
			// 
			this.MainPictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.MainPictureBox, "MainPictureBox");
			this.MainPictureBox.Name = "MainPictureBox";
			this.MainPictureBox.TabStop = false;
			// 
			// GAKpictureBox
			// 
			resources.ApplyResources(this.GAKpictureBox, "GAKpictureBox");
			this.GAKpictureBox.Name = "GAKpictureBox";
			this.GAKpictureBox.TabStop = false;
			// 
			// WRpictureBox
			// 
			resources.ApplyResources(this.WRpictureBox, "WRpictureBox");
			this.WRpictureBox.Name = "WRpictureBox";
			this.WRpictureBox.TabStop = false;
			// 
			// labelSubWR
			// 
			this.labelSubWR.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelSubWR, "labelSubWR");
			this.labelSubWR.Name = "labelSubWR";
			// 
			// labelIG1
			// 
			this.labelIG1.AutoEllipsis = true;
			this.labelIG1.BackColor = System.Drawing.Color.Transparent;
			this.labelIG1.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelIG1, "labelIG1");
			this.labelIG1.Name = "labelIG1";
			this.labelIG1.Click += new System.EventHandler(this.labelIG1_Click);
			// 
			// labelIG2
			// 
			this.labelIG2.AutoEllipsis = true;
			this.labelIG2.BackColor = System.Drawing.Color.Transparent;
			this.labelIG2.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelIG2, "labelIG2");
			this.labelIG2.Name = "labelIG2";
			this.labelIG2.Click += new System.EventHandler(this.labelIG2_Click);
			// 
			// labelIG3
			// 
			this.labelIG3.AutoEllipsis = true;
			this.labelIG3.BackColor = System.Drawing.Color.Transparent;
			this.labelIG3.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelIG3, "labelIG3");
			this.labelIG3.Name = "labelIG3";
			this.labelIG3.Click += new System.EventHandler(this.labelIG3_Click);
			// 
			// labelClickNext
			// 
			this.labelClickNext.BackColor = System.Drawing.Color.Transparent;
			this.labelClickNext.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelClickNext, "labelClickNext");
			this.labelClickNext.ForeColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.labelClickNext.Name = "labelClickNext";
			this.labelClickNext.Click += new System.EventHandler(this.lNext_Click);
			// 
			// pictbxNext
			// 
			this.pictbxNext.BackColor = System.Drawing.Color.Transparent;
			this.pictbxNext.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictbxNext, "pictbxNext");
			this.pictbxNext.Name = "pictbxNext";
			this.pictbxNext.TabStop = false;
			this.pictbxNext.Click += new System.EventHandler(this.lNext_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.lbl_optionstxt);
			this.groupBox1.Controls.Add(this.cmbConnOptions);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lbl_optionstxt
			// 
			resources.ApplyResources(this.lbl_optionstxt, "lbl_optionstxt");
			this.lbl_optionstxt.Name = "lbl_optionstxt";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.ESumPc);
			this.groupBox2.Controls.Add(this.lbl_ESumTabstxt);
			this.groupBox2.Controls.Add(this.label27);
			this.groupBox2.Controls.Add(this.ESumAbs);
			this.groupBox2.Controls.Add(this.labelClickCalcCable);
			this.groupBox2.Controls.Add(this.pictbxCalcCable);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// labelClickCalcCable
			// 
			this.labelClickCalcCable.BackColor = System.Drawing.Color.Transparent;
			this.labelClickCalcCable.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelClickCalcCable, "labelClickCalcCable");
			this.labelClickCalcCable.ForeColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.labelClickCalcCable.Name = "labelClickCalcCable";
			this.labelClickCalcCable.Click += new System.EventHandler(this.CalcCables_Click);
			// 
			// pictbxCalcCable
			// 
			this.pictbxCalcCable.BackColor = System.Drawing.Color.Transparent;
			this.pictbxCalcCable.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictbxCalcCable, "pictbxCalcCable");
			this.pictbxCalcCable.Name = "pictbxCalcCable";
			this.pictbxCalcCable.TabStop = false;
			this.pictbxCalcCable.Click += new System.EventHandler(this.CalcCables_Click);
			// 
			// pictbxBack
			// 
			this.pictbxBack.BackColor = System.Drawing.Color.Transparent;
			this.pictbxBack.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictbxBack, "pictbxBack");
			this.pictbxBack.Name = "pictbxBack";
			this.pictbxBack.TabStop = false;
			this.pictbxBack.Click += new System.EventHandler(this.back_Click);
			// 
			// labelClickBack
			// 
			this.labelClickBack.BackColor = System.Drawing.Color.Transparent;
			this.labelClickBack.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelClickBack, "labelClickBack");
			this.labelClickBack.ForeColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.labelClickBack.Name = "labelClickBack";
			this.labelClickBack.Click += new System.EventHandler(this.back_Click);
			// 
			// panelToMuchStrgs
			// 
			this.panelToMuchStrgs.BackColor = System.Drawing.Color.Transparent;
			this.panelToMuchStrgs.Controls.Add(this.pictureBox1);
			this.panelToMuchStrgs.Controls.Add(this.grpBoxStrgCntrlData);
			this.panelToMuchStrgs.Controls.Add(this.grpBoxPvGenData);
			this.panelToMuchStrgs.Controls.Add(this.grpBxStrcntrl2);
			this.panelToMuchStrgs.Controls.Add(this.grpBxStrcntrl1);
			this.panelToMuchStrgs.Controls.Add(this.lblPrintVerschvorschl);
			resources.ApplyResources(this.panelToMuchStrgs, "panelToMuchStrgs");
			this.panelToMuchStrgs.Name = "panelToMuchStrgs";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// grpBoxStrgCntrlData
			// 
			this.grpBoxStrgCntrlData.Controls.Add(this.lblStrMessChnldata);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblKStrgsvalue);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxIDcIn);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxKstrgsVal);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblIMesskanalmax);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblIstrgcntrlIn);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxKstrgsDcIn);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxDcSteckerstrom);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxStrgsChnl);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxMeasuerCurr);
			this.grpBoxStrgCntrlData.Controls.Add(this.lblMaxIinStrcnrtl);
			resources.ApplyResources(this.grpBoxStrgCntrlData, "grpBoxStrgCntrlData");
			this.grpBoxStrgCntrlData.Name = "grpBoxStrgCntrlData";
			this.grpBoxStrgCntrlData.TabStop = false;
			// 
			// lblStrMessChnldata
			// 
			resources.ApplyResources(this.lblStrMessChnldata, "lblStrMessChnldata");
			this.lblStrMessChnldata.Name = "lblStrMessChnldata";
			// 
			// lblKStrgsvalue
			// 
			resources.ApplyResources(this.lblKStrgsvalue, "lblKStrgsvalue");
			this.lblKStrgsvalue.Name = "lblKStrgsvalue";
			// 
			// lblMaxIDcIn
			// 
			resources.ApplyResources(this.lblMaxIDcIn, "lblMaxIDcIn");
			this.lblMaxIDcIn.Name = "lblMaxIDcIn";
			// 
			// lblMaxKstrgsVal
			// 
			resources.ApplyResources(this.lblMaxKstrgsVal, "lblMaxKstrgsVal");
			this.lblMaxKstrgsVal.Name = "lblMaxKstrgsVal";
			// 
			// lblIMesskanalmax
			// 
			resources.ApplyResources(this.lblIMesskanalmax, "lblIMesskanalmax");
			this.lblIMesskanalmax.Name = "lblIMesskanalmax";
			// 
			// lblIstrgcntrlIn
			// 
			resources.ApplyResources(this.lblIstrgcntrlIn, "lblIstrgcntrlIn");
			this.lblIstrgcntrlIn.Name = "lblIstrgcntrlIn";
			// 
			// lblMaxKstrgsDcIn
			// 
			resources.ApplyResources(this.lblMaxKstrgsDcIn, "lblMaxKstrgsDcIn");
			this.lblMaxKstrgsDcIn.Name = "lblMaxKstrgsDcIn";
			// 
			// lblMaxDcSteckerstrom
			// 
			resources.ApplyResources(this.lblMaxDcSteckerstrom, "lblMaxDcSteckerstrom");
			this.lblMaxDcSteckerstrom.Name = "lblMaxDcSteckerstrom";
			// 
			// lblMaxStrgsChnl
			// 
			resources.ApplyResources(this.lblMaxStrgsChnl, "lblMaxStrgsChnl");
			this.lblMaxStrgsChnl.Name = "lblMaxStrgsChnl";
			// 
			// lblMaxMeasuerCurr
			// 
			resources.ApplyResources(this.lblMaxMeasuerCurr, "lblMaxMeasuerCurr");
			this.lblMaxMeasuerCurr.Name = "lblMaxMeasuerCurr";
			// 
			// lblMaxIinStrcnrtl
			// 
			resources.ApplyResources(this.lblMaxIinStrcnrtl, "lblMaxIinStrcnrtl");
			this.lblMaxIinStrcnrtl.Name = "lblMaxIinStrcnrtl";
			// 
			// grpBoxPvGenData
			// 
			this.grpBoxPvGenData.Controls.Add(this.lblNumStrCntrlVal);
			this.grpBoxPvGenData.Controls.Add(this.lblIksVal);
			this.grpBoxPvGenData.Controls.Add(this.lblImppVal);
			this.grpBoxPvGenData.Controls.Add(this.lblAnzStrVal);
			this.grpBoxPvGenData.Controls.Add(this.lblNeededStrcntrls);
			this.grpBoxPvGenData.Controls.Add(this.lblI_KS);
			this.grpBoxPvGenData.Controls.Add(this.lblI_MPP);
			this.grpBoxPvGenData.Controls.Add(this.lblStrgAnzahl);
			resources.ApplyResources(this.grpBoxPvGenData, "grpBoxPvGenData");
			this.grpBoxPvGenData.Name = "grpBoxPvGenData";
			this.grpBoxPvGenData.TabStop = false;
			// 
			// lblNumStrCntrlVal
			// 
			resources.ApplyResources(this.lblNumStrCntrlVal, "lblNumStrCntrlVal");
			this.lblNumStrCntrlVal.Name = "lblNumStrCntrlVal";
			// 
			// lblIksVal
			// 
			resources.ApplyResources(this.lblIksVal, "lblIksVal");
			this.lblIksVal.Name = "lblIksVal";
			// 
			// lblImppVal
			// 
			resources.ApplyResources(this.lblImppVal, "lblImppVal");
			this.lblImppVal.Name = "lblImppVal";
			// 
			// lblAnzStrVal
			// 
			resources.ApplyResources(this.lblAnzStrVal, "lblAnzStrVal");
			this.lblAnzStrVal.Name = "lblAnzStrVal";
			// 
			// lblNeededStrcntrls
			// 
			resources.ApplyResources(this.lblNeededStrcntrls, "lblNeededStrcntrls");
			this.lblNeededStrcntrls.Name = "lblNeededStrcntrls";
			// 
			// lblI_KS
			// 
			resources.ApplyResources(this.lblI_KS, "lblI_KS");
			this.lblI_KS.Name = "lblI_KS";
			// 
			// lblI_MPP
			// 
			resources.ApplyResources(this.lblI_MPP, "lblI_MPP");
			this.lblI_MPP.Name = "lblI_MPP";
			// 
			// lblStrgAnzahl
			// 
			resources.ApplyResources(this.lblStrgAnzahl, "lblStrgAnzahl");
			this.lblStrgAnzahl.Name = "lblStrgAnzahl";
			// 
			// grpBxStrcntrl2
			// 
			this.grpBxStrcntrl2.Controls.Add(this.lblChnl2_5);
			this.grpBxStrcntrl2.Controls.Add(this.lblChnl2_4);
			this.grpBxStrcntrl2.Controls.Add(this.lblChnl2_3);
			this.grpBxStrcntrl2.Controls.Add(this.lblChnl2_2);
			this.grpBxStrcntrl2.Controls.Add(this.lblChnl2_1);
			resources.ApplyResources(this.grpBxStrcntrl2, "grpBxStrcntrl2");
			this.grpBxStrcntrl2.Name = "grpBxStrcntrl2";
			this.grpBxStrcntrl2.TabStop = false;
			// 
			// lblChnl2_5
			// 
			resources.ApplyResources(this.lblChnl2_5, "lblChnl2_5");
			this.lblChnl2_5.Name = "lblChnl2_5";
			// 
			// lblChnl2_4
			// 
			resources.ApplyResources(this.lblChnl2_4, "lblChnl2_4");
			this.lblChnl2_4.Name = "lblChnl2_4";
			// 
			// lblChnl2_3
			// 
			resources.ApplyResources(this.lblChnl2_3, "lblChnl2_3");
			this.lblChnl2_3.Name = "lblChnl2_3";
			// 
			// lblChnl2_2
			// 
			resources.ApplyResources(this.lblChnl2_2, "lblChnl2_2");
			this.lblChnl2_2.Name = "lblChnl2_2";
			// 
			// lblChnl2_1
			// 
			resources.ApplyResources(this.lblChnl2_1, "lblChnl2_1");
			this.lblChnl2_1.Name = "lblChnl2_1";
			// 
			// grpBxStrcntrl1
			// 
			this.grpBxStrcntrl1.Controls.Add(this.lblChnl1_5);
			this.grpBxStrcntrl1.Controls.Add(this.lblChnl1_4);
			this.grpBxStrcntrl1.Controls.Add(this.lblChnl1_3);
			this.grpBxStrcntrl1.Controls.Add(this.lblChnl1_2);
			this.grpBxStrcntrl1.Controls.Add(this.lblChnl1_1);
			resources.ApplyResources(this.grpBxStrcntrl1, "grpBxStrcntrl1");
			this.grpBxStrcntrl1.Name = "grpBxStrcntrl1";
			this.grpBxStrcntrl1.TabStop = false;
			// 
			// lblChnl1_5
			// 
			resources.ApplyResources(this.lblChnl1_5, "lblChnl1_5");
			this.lblChnl1_5.Name = "lblChnl1_5";
			// 
			// lblChnl1_4
			// 
			resources.ApplyResources(this.lblChnl1_4, "lblChnl1_4");
			this.lblChnl1_4.Name = "lblChnl1_4";
			// 
			// lblChnl1_3
			// 
			resources.ApplyResources(this.lblChnl1_3, "lblChnl1_3");
			this.lblChnl1_3.Name = "lblChnl1_3";
			// 
			// lblChnl1_2
			// 
			resources.ApplyResources(this.lblChnl1_2, "lblChnl1_2");
			this.lblChnl1_2.Name = "lblChnl1_2";
			// 
			// lblChnl1_1
			// 
			resources.ApplyResources(this.lblChnl1_1, "lblChnl1_1");
			this.lblChnl1_1.Name = "lblChnl1_1";
			// 
			// lblPrintVerschvorschl
			// 
			this.lblPrintVerschvorschl.BackColor = System.Drawing.Color.Transparent;
			this.lblPrintVerschvorschl.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lblPrintVerschvorschl, "lblPrintVerschvorschl");
			this.lblPrintVerschvorschl.ForeColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.lblPrintVerschvorschl.Name = "lblPrintVerschvorschl";
			this.lblPrintVerschvorschl.Click += new System.EventHandler(this.lblPrintVerschvorschl_Click);
			// 
			// cbAcUvEanbled
			// 
			resources.ApplyResources(this.cbAcUvEanbled, "cbAcUvEanbled");
			this.cbAcUvEanbled.BackColor = System.Drawing.Color.White;
			this.cbAcUvEanbled.Name = "cbAcUvEanbled";
			this.cbAcUvEanbled.UseVisualStyleBackColor = false;
			this.cbAcUvEanbled.CheckedChanged += new System.EventHandler(this.cbAcUvEanbled_CheckedChanged);
			// 
			// printPreviewDialogVerschaltung
			// 
			resources.ApplyResources(this.printPreviewDialogVerschaltung, "printPreviewDialogVerschaltung");
			this.printPreviewDialogVerschaltung.Name = "printPreviewDialogVerschaltung";
			// 
			// printVerschaltung
			// 
			this.printVerschaltung.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printVerschaltung_PrintPage);
			// 
			// panelKabelber
			// 
			this.panelKabelber.BackColor = System.Drawing.Color.Transparent;
			this.panelKabelber.Controls.Add(this.panelSummary);
			this.panelKabelber.Controls.Add(this.panelModGak);
			this.panelKabelber.Controls.Add(this.panelUvGrid);
			this.panelKabelber.Controls.Add(this.panelWRGrid);
			this.panelKabelber.Controls.Add(this.cbAcUvEanbled);
			this.panelKabelber.Controls.Add(this.panelGakWR);
			this.panelKabelber.Controls.Add(this.GakDropsAbs);
			this.panelKabelber.Controls.Add(this.WRDropsAbs);
			this.panelKabelber.Controls.Add(this.ModDropsAbs);
			this.panelKabelber.Controls.Add(this.groupBox2);
			this.panelKabelber.Controls.Add(this.groupBox1);
			this.panelKabelber.Controls.Add(this.label37);
			resources.ApplyResources(this.panelKabelber, "panelKabelber");
			this.panelKabelber.Name = "panelKabelber";
			// 
			// labelClickVerschaltung
			// 
			this.labelClickVerschaltung.BackColor = System.Drawing.Color.Transparent;
			this.labelClickVerschaltung.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.labelClickVerschaltung, "labelClickVerschaltung");
			this.labelClickVerschaltung.ForeColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.labelClickVerschaltung.Name = "labelClickVerschaltung";
			this.labelClickVerschaltung.Click += new System.EventHandler(this.labelClickVerschaltung_Click);
			// 
			// pictbxVerschaltung
			// 
			this.pictbxVerschaltung.BackColor = System.Drawing.Color.Transparent;
			this.pictbxVerschaltung.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictbxVerschaltung, "pictbxVerschaltung");
			this.pictbxVerschaltung.Name = "pictbxVerschaltung";
			this.pictbxVerschaltung.TabStop = false;
			this.pictbxVerschaltung.Click += new System.EventHandler(this.labelClickVerschaltung_Click);
			// 
			// KabelBer
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelToMuchStrgs);
			this.Controls.Add(this.labelClickVerschaltung);
			this.Controls.Add(this.pictbxVerschaltung);
			this.Controls.Add(this.GakError);
			this.Controls.Add(this.labelIG1);
			this.Controls.Add(this.labelSubWR);
			this.Controls.Add(this.WRpictureBox);
			this.Controls.Add(this.stringsGak2label);
			this.Controls.Add(this.stringsGak1label);
			this.Controls.Add(this.NumDcIso1);
			this.Controls.Add(this.NumDcIso2);
			this.Controls.Add(this.GAKpictureBox);
			this.Controls.Add(this.labelIG3);
			this.Controls.Add(this.labelClickNext);
			this.Controls.Add(this.pictbxNext);
			this.Controls.Add(this.pictbxBack);
			this.Controls.Add(this.labelClickBack);
			this.Controls.Add(this.MainPictureBox);
			this.Controls.Add(this.labelIG2);
			this.Controls.Add(this.panelKabelber);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "KabelBer";
			this.panelSummary.ResumeLayout(false);
			this.panelModGak.ResumeLayout(false);
			this.panelModGak.PerformLayout();
			this.panelGakWR.ResumeLayout(false);
			this.panelGakWR2.ResumeLayout(false);
			this.panelGakWR2.PerformLayout();
			this.panelGakWR1.ResumeLayout(false);
			this.panelWRGrid.ResumeLayout(false);
			this.panelWRGrid.PerformLayout();
			this.panelUvGrid.ResumeLayout(false);
			this.panelUvGrid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GAKpictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WRpictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictbxNext)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictbxCalcCable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictbxBack)).EndInit();
			this.panelToMuchStrgs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grpBoxStrgCntrlData.ResumeLayout(false);
			this.grpBoxStrgCntrlData.PerformLayout();
			this.grpBoxPvGenData.ResumeLayout(false);
			this.grpBoxPvGenData.PerformLayout();
			this.grpBxStrcntrl2.ResumeLayout(false);
			this.grpBxStrcntrl1.ResumeLayout(false);
			this.panelKabelber.ResumeLayout(false);
			this.panelKabelber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictbxVerschaltung)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Returns this group's values for saving. Every value comes from the remembered fields
		/// except the box-to-inverter length, which is parsed from GakCableLength at call time.
		/// uint.Parse throws on empty or non-digit text, which the change handlers normally replace
		/// with 1.
		/// </summary>
		public void GetCfgData (out bool bOutBoxUsed, out int iOutOptionIndexUsed, out string sOutModSec, out string sOutGakSec, out string sOutWrSec, out int iOutNumGakCable, out uint uiOutModCableLength, out uint uiOutGakCableLength, out uint uiOutWRCableLength)
		{
			sOutModSec = sRememberModSec;
			sOutGakSec = sRememberGakSec;
			sOutWrSec = sRememberWrSec;
			iOutNumGakCable = iRememberNumGakCable;
			uiOutModCableLength = uiRememberModCableLength;
			uiOutGakCableLength = uint.Parse(GakCableLength.Text);
			uiOutWRCableLength = uiRememberWRCableLength;
			bOutBoxUsed = bRememberBoxUsed;
			iOutOptionIndexUsed = iRememberOptionIndexUsed;
				
		}
		
		/// <summary>
		/// Loads one inverter group. It stores the remembered configuration and sets the tab
		/// labels. Only when dInIMpp, dInUMpp and dInUll are all positive does it also take the
		/// electrical data, rebuild the option list, fill the lengths, select the option and
		/// rebuild the sections. Assigning text and SelectedIndex fires the change handlers, which
		/// call myform.SetChanged; the final ResetChanged undoes that unless bOldChanged says the
		/// form was already changed.
		/// </summary>
		public void SetData (string strInName, uint uiInWRId, uint uiFamily, bool bInIsStringcntrlWR, bool bInIsLittleDCInsulationBoxWR, bool bInIsBigDCInsulationBoxWR, bool bIn3Phase, bool bIn2Phase, double dInMaxEff, uint uiInModule, uint uiInStrings, double dInIMpp, double dInIsc, double dInUMpp, double dInUll, string sInModSec, string sInGakSec, string sInWrSec, int iInNumGakCable, uint uiInModCableLength, uint uiInGakCableLength, uint uiInWRCableLength, uint uiInWrCablePairs, bool bBoxUsed, int iInOptionIndexUsed, uint uiNumCableViews, string strName1, string strName2, string strName3, bool bOldChanged, string strConnOptionen)
		{
			this.sRememberModSec = sInModSec;
			this.sRememberGakSec = sInGakSec;
			this.sRememberWrSec = sInWrSec;
            this.sRememberConnOpt = strConnOptionen;
			this.iRememberNumGakCable = iInNumGakCable;
			this.uiRememberModCableLength = uiInModCableLength;
			this.uiRememberWRNumCablePairs = uiInWrCablePairs;
			this.uiRememberGakCableLength = uiInGakCableLength;
			this.uiRememberWRCableLength = uiInWRCableLength;
			this.bRememberBoxUsed = bBoxUsed;
			this.iRememberOptionIndexUsed = iInOptionIndexUsed;
			this.bIsStrCntrlWr = bInIsStringcntrlWR;
			this.uiWRFamily = uiFamily;
			this.bIsBigDcBoxWR = bInIsBigDCInsulationBoxWR;
			this.bIsLittleDcBoxWR = bInIsLittleDCInsulationBoxWR;
			// bP2 is static, so every instance sees the value from the most recent SetData call.
			bP2 = bIn2Phase;
			this.dMaxEff = (double)dInMaxEff;

			this.iNumGakCable=iInNumGakCable;
			// labelSubWR shows this group's number and the number of groups.
			this.labelSubWR.Text=String.Format(StaticMethods.rm.GetString("LabelSubWR",StaticMethods.culture),this.uiId,uiNumCableViews);
			this.labelIG1.Text=strName1;
			this.labelIG2.Text=strName2;
			this.labelIG3.Text=strName3;
			this.labelIG2.Visible=true;
			this.labelIG3.Visible=true;
			// Fewer groups hide the extra tabs: uiNumCableViews 2 hides the third tab, and 1 hides
			// the second and third.
			if(uiNumCableViews<3)
			{
				this.labelIG3.Visible=false;
			}
			if(uiNumCableViews<2)
			{
				this.labelIG2.Visible=false;
			}
			// Without positive dInIMpp, dInUMpp and dInUll, the electrical fields keep their old
			// values and no option or section is set. Only the remembered fields and tab labels
			// change.
			if(dInIMpp>0&&dInUMpp>0&&dInUll>0)
			{
				this.strName=strInName;
				this.uiWRId=uiInWRId;
				this.uiModule=uiInModule;
				this.uiStrings=uiInStrings;
				this.dIMpp=dInIMpp;
				this.dIsc=dInIsc;
				this.dUMpp=dInUMpp;
				this.dUll=dInUll;
				// The option list must be rebuilt before SelectedIndex is set below, because the index
				// refers to this filtered list, and after uiStrings and dIsc, which filter it.
				SetcmbConnItems(this.sRememberConnOpt);
				this.b3Phase=bIn3Phase;
				this.bChangeCabelSection=true;
				this.WRToNET1.Text=this.strName+" <> ";
				this.GAKToWR2.Text=this.strName;
				this.NumModules.Text=uiModule.ToString();
				this.NumStrings.Text=uiStrings.ToString();
				// The IMpp label receives dIsc.
				this.IMpp.Text=this.dIsc.ToString("F2");
				this.Ull.Text=this.dUll.ToString("F2");
				this.GakError.Text="";
				// Only the first group copies stored lengths into the text boxes, and every group
				// while a file is opened. The other groups get theirs from activateKabelber2/3 or
				// keep what they had.
				if(uiId==1 || Form1.bOpenfile)
				{
					this.ModCableLength.Text=uiInModCableLength.ToString();
					this.GakCableLength.Text=uiInGakCableLength.ToString();
					this.WRCableLength.Text=uiInWRCableLength.ToString();
				}
				// A stored option index of 0 while a box is in use is moved to 1 for
				// string-control and DC-box inverters.
				if(bBoxUsed&&this.iRememberOptionIndexUsed==0)//new bool and cbBox select String
				{
                    if (this.bIsStrCntrlWr || this.bIsBigDcBoxWR || this.bIsLittleDcBoxWR)
                    {
						this.iRememberOptionIndexUsed=1;
					}
					
				}
				// SetcmbConnItems cleared the list, so this assignment changes the index and
				// raises cmbConnOptions_SelectedIndexChanged, which rebuilds the section lists.
				// The index must lie within the rebuilt list, or the setter throws.
				cmbConnOptions.SelectedIndex=this.iRememberOptionIndexUsed;
				// Afterwards the stored section texts are reapplied, which the option handler
				// cannot do because it keeps only the current selections.
				this.SetCableSizes(true,sInModSec,sInGakSec,sInWrSec);
			}
			if(!bOldChanged)
			{
				myform.ResetChanged();
			}
		}
		
		/// <summary>
		/// Rebuilds the three section lists for the current inverter kind and connection option and
		/// reselects an entry in each. For each run it picks an index range uiStart..uiStop in
		/// dCableSections and a boundary uiCS. Entries with an index below uiCS, which are the
		/// thicker ones, get a trailing '*'. Sections whose current limit the run's current reaches
		/// are left out. With bSetValues the given texts are reselected; otherwise the current
		/// selections are kept where still listed. cmbConnOptions needs a selected item, because
		/// SelectedItem.Equals is called on it.
		/// </summary>
		private void SetCableSizes(bool bSetValues, string sInModSel, string sInGakSel, string sInWrSel)
		{
			
			// Keeps the change handlers fired by Items.Clear and the SelectedIndex assignments
			// below from calculating with half-built lists.
			this.bChangeCabelSection=true;
			string strModSel;
			string strGakSel;
			string strWrSel;
			uint uiStart;
			uint uiStop;
			uint uiCS;
			if(bSetValues)
			{
				strModSel=sInModSel;
				strGakSel=sInGakSel;
				strWrSel=sInWrSel;
			}
			else
			{
				strModSel="";
				strGakSel="";
				strWrSel="";
				// Only existing selections are read, so a list without a selection gets the
				// default below.
				if(this.ModCableSection.SelectedIndex>=0)
				{
					strModSel=this.ModCableSection.Text;
				}
				if(this.GakCableSection.SelectedIndex>=0)
				{
					strGakSel=this.GakCableSection.Text;
				}
				if(this.WRCableSection.SelectedIndex>=0)
				{
					strWrSel=this.WRCableSection.Text;
				}
			}
			this.ModCableSection.Items.Clear();
			this.GakCableSection.Items.Clear();
			this.WRCableSection.Items.Clear();
			// String-control inverters and family 2 list module sections from index 0 (300) to 14
			// (2.5). With the 125/25 or 100/12, entries above index 12 are starred, leaving 6, 4
			// and 2.5 plain. With the 250/30 only 300 is starred, and with any other option
			// entries above index 11 are starred.
			if(bIsStrCntrlWr || uiWRFamily == 2)
			{
				uiStart=cuiModSec500NoCable;
				if ((cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl12525)) || (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl10012)))
				{
					uiCS = cuiModSecSCStart;
					uiStop = cuiModSec500Stop;
				}
				else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25025))
				{
					uiCS = cuiModSecGakStart;
					uiStop = cuiModSec500Stop;
				}
				else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25030))
				{
					uiCS = 1;
					uiStop = cuiModSec500Stop;
				}
				else
				{
					uiCS = cuiModSecGakStart;
					uiStop = cuiModSec500Stop;
				}
			}
			else
			{
				// Other inverters start at index 4 (120). For families 2 and 4 the star boundary
				// is 12 (6) for the DC-Box, 11 (10) for the GAK and 10 (16) for the rest; for all
				// other families it is 11.
				uiStart=cuiModSec1560NoCable;
				if( uiWRFamily == 2 || uiWRFamily == 4)
				{
					if (cmbConnOptions.SelectedItem.Equals(strAnschlussDCBox6012) || cmbConnOptions.SelectedItem.Equals(strAnschlussDCBox6012Hinw))
					{
						uiStart = cuiModSec1560NoCable;
						uiCS = cuiModSecDcBox6012Start;
					}
					else if (cmbConnOptions.SelectedItem.Equals(strAnschlussGAK))
					{
						uiStart = cuiModSec1560NoCable;
						uiCS = cuiModSecGakStart;
					}
					else
					{
						uiStart = cuiModSec1560NoCable;
						uiCS = cuiWRSCWRStop;
					}
					uiStop = cuiModSec1560Stop;
				}
				else
				{
					if ((cmbConnOptions.SelectedItem.Equals(strAnschlussFSB1530)) || (cmbConnOptions.SelectedItem.Equals(strAnschlussFSB4060)))
					{
						uiCS = cuiModSecIsoStart;
					}
					else
					{
						uiStart = cuiModSec1560NoCable;
						uiCS = cuiModSec1560Start;	
					}
					uiStop = cuiModSec1560Stop;
				}
			}
			// The module current is dIMpp, since each string has its own cable. Example: at 8 A
			// every section from 120 to 2.5 stays, because 8 is below the 21 of 2.5. With boundary
			// 11 the list then reads 120*, 95*, 70*, 50*, 35*, 25*, 16*, 10, 6, 4, 2.5.
			for(uint l = uiStart; l <= uiStop; l++)  
			{
				if(this.CheckCableCur(this.dIMpp, this.dCableSections[(int)l]))
				{
					if(l<uiCS)
					{
						this.ModCableSection.Items.Add(this.dCableSections[(int)l].ToString()+"*");
					}
					else
					{
						this.ModCableSection.Items.Add(this.dCableSections[(int)l].ToString());
					}
				}
			}
            // Box-to-inverter range for string-control inverters. With the 250/25, 125/25 or
            // 100/12 it spans index 0 to 8 (300 to 35), starred above 4 for family 4 and above 6
            // otherwise. With the 250/30 it spans 0 to 6 with only 300 starred, and with other
            // options 0 to 8 starred above 6.
            if (bIsStrCntrlWr)// for StringControl
            {
                if ((cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25025)) || (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl12525)) || (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl10012)))
				{
					uiStart = cuiGakSCNoCable;
					if(this.uiWRFamily == 4)
					{
						uiCS = 4;
					}
					else
					{
						uiCS = 6;
					}
					uiStop = cuiGakSCStop;
				}
				else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25030))
				{
					uiStart = cuiGakSCNoCable;
					uiCS = 1;
					uiStop = 6;
				}
				else
				{
					uiStart = cuiGakSCNoCable;
					uiCS = cuiGakSCStart;
					uiStop = cuiGakSCStop;
				}
			}
			else
			{
				// Other inverters list index 6 to 14 (70 to 2.5). The star boundary is 10 for
				// families 2 and 4 and 11 otherwise; the big-box and small-box constants are both
				// 11.
				if( uiWRFamily == 2 || uiWRFamily == 4)
				{
					uiStart=cuiGakIsoNoCable;
					uiCS = cuiWRSCWRStop;
					uiStop = cuiGakIsoStop;
				}
				else
				{
					uiStart=cuiGakIsoNoCable;
					if(this.IsBigDCIsolationBoxWR())
					{
						uiCS=cuiGakIsoBStart;
					}
					else
					{
						uiCS=cuiGakIsoLStart;
					}
					uiStop = cuiGakIsoStop;
				}
			}
			double x;
			// x is the largest current one box sends to the inverter. Dividing it by the pair
			// count (index + 1) gives the current per cable pair. Example: 12 strings at 8 A with
			// two pairs selected gives 96 / 2 = 48.
			this.GetMaxUsedStringsForGakCableSection(out x);
			// No pair selection yet counts as one pair.
			if(this.NumGakCable.SelectedIndex==-1)
			{
				this.iNumGakCablepairs=0;
			}
			else
			{
				this.iNumGakCablepairs=this.NumGakCable.SelectedIndex;
			}
			for(uint l = uiStart; l <= uiStop; l++)  
			{
				if(this.CheckCableCur((x/(this.iNumGakCablepairs+1)), this.dCableSections[(int)l]))
				{
					if(l<uiCS)
					{
						this.GakCableSection.Items.Add(this.dCableSections[(int)l].ToString()+"*");
					}
					else
					{
						this.GakCableSection.Items.Add(this.dCableSections[(int)l].ToString());
					}
				}
			}
			// Inverter-to-grid ranges. String control uses 0 to 10 starred above 8, and other
			// inverters 0 to 14 starred above 11. Families 2 and 4 then override this with 0 to 14
			// starred above 9, family 5 with 0 to 10 above 6, and family 6 with 0 to 8 above 5; a
			// later check wins.
			if (bIsStrCntrlWr)// for StringControl
			{
				uiStart=cuiWRSCWRNoCable;
				uiCS=cuiWRSCWRStart;
				uiStop=cuiWRSCWRStop;
			}
			else
			{
				uiStart=cuiWRIsoWRNoCable;
				uiCS=cuiWRIsoWRStart;
				uiStop=cuiWRIsoWRStop;
			}
			if( uiWRFamily == 2 || uiWRFamily == 4)
			{
				uiStart=cuiWRIsoPlusWRNoCable;
				uiCS=cuiWRIsoPlusWRStart;
				uiStop=cuiWRIsoPlusWRStop;
			}
			if(this.uiWRFamily == 5)
			{
				uiStart = 0;
				uiCS = 6;
				uiStop = cuiWRSCWRStop;
			}
			if(this.uiWRFamily == 6)
			{
				uiStart = 0;
				uiCS = 5;
				uiStop = 0+8;
			}

			// Line current estimate: uiStrings · dIMpp · dUMpp · 0.92 / 190, then divided by 3 for
			// three-phase. Example: 20 strings, 8 A, 500 V, three-phase gives 20·8·0.92·500/190/3
			// ≈ 129.1. Sections down to 70 (limit 160) stay, while 50 (limit 126) and thinner drop
			// out.
			x=this.uiStrings*this.dIMpp*0.92*this.dUMpp/190.0/(this.b3Phase?3:1);//only the numbers without extra vars
			for(uint l = uiStart; l <= uiStop; l++)  
			{
				if(this.CheckCableCur(x, this.dCableSections[(int)l]))
				{
					if(l<uiCS)
					{
						this.WRCableSection.Items.Add(this.dCableSections[(int)l].ToString()+"*");
					}
					else
					{
						this.WRCableSection.Items.Add(this.dCableSections[(int)l].ToString());
					}
				}
			}
			
			// FindString matches by prefix, so '95' finds '95*', but a remembered '95*' is not
			// found once 95 is listed without the star, and the default applies. The default
			// Count−2 is the second-thinnest entry, for example 4 in a list ending in 6, 4, 2.5.
			if(strModSel.CompareTo("")!=0 && this.ModCableSection.FindString(strModSel)>=0)
			{
				this.ModCableSection.SelectedIndex=this.ModCableSection.FindString(strModSel);
			}
			else
			{
				this.ModCableSection.SelectedIndex=this.ModCableSection.Items.Count-2;
				
			}
			if(strGakSel.CompareTo("")!=0 && this.GakCableSection.FindString(strGakSel)>=0)
			{
				this.GakCableSection.SelectedIndex=this.GakCableSection.FindString(strGakSel);
			}
			else
			{
				// Count-2 is kept only when it is the 4 mm² entry. Otherwise the thinnest
				// admissible section (Count-1) is taken, or none when no section is admissible.
				this.GakCableSection.SelectedIndex=Math.Max(this.GakCableSection.Items.Count-2,-1);
				if(this.GakCableSection.SelectedIndex<0 || this.GakCableSection.SelectedItem.ToString()!="4")
				{
					this.GakCableSection.SelectedIndex=this.GakCableSection.Items.Count-1;
				}
			}
			
			// Same rule as for the box-to-inverter list: keep an existing choice, otherwise prefer
			// 4 and fall back to the thinnest entry.
			if(strWrSel.CompareTo("")!=0 && this.WRCableSection.FindString(strWrSel)>=0)
			{
				this.WRCableSection.SelectedIndex=this.WRCableSection.FindString(strWrSel);
			}
			else
			{
				this.WRCableSection.SelectedIndex=Math.Max(this.WRCableSection.Items.Count-2,-1);
				if(this.WRCableSection.SelectedIndex<0 || this.WRCableSection.SelectedItem.ToString()!="4")
				{
					this.WRCableSection.SelectedIndex=this.WRCableSection.Items.Count-1;
				}
			}
			// Calculation is enabled again, and all three runs and the total are computed once
			// with the new selections.
			this.bChangeCabelSection=false;
			this.UpdateCalc();
		}
		
		/// <summary>
		/// Admits a section when the given current is strictly below the limit stored at the same
		/// index of dCableMaxIPerSection. Example: 4 (limit 28) admits 27.9 but not 28. A section
		/// value that is not in dCableSections is never admitted.
		/// </summary>
		private bool CheckCableCur(double dMaxUsedCabelI, double dCableSection)
		{
			for(int i=0; i<this.dCableSections.Length; i++)
			{
				if(this.dCableSections[i]==dCableSection)
				{
					if(dMaxUsedCabelI<this.dCableMaxIPerSection[i])
					{
						return true;
					}
				}
			}
			return false;
		}		

		/// <summary>
		/// Returns the largest current one box sends to the inverter, as dIMpp times the strings on
		/// the most loaded box. For string-control inverters, when the selected unit's check
		/// returns 2, the strings are split over two units and the larger half counts (13 strings
		/// give 7); otherwise all strings count. The checks also refresh the distribution labels
		/// when they reach CalcToMuchStrings.
		/// </summary>
		private void GetMaxUsedStringsForGakCableSection(out double dIMaxGak)
		{
			if (bIsStrCntrlWr)
			{
				//how many strings are connected to control
				string strError;
				string strExpl;
				if (((this.cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl12525))&&(IsStringControl12525Possible(1, out strError, out strExpl)==2))||((this.cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25025))&&(IsStringControl25025Possible(1, out strError, out strExpl)==2))||((this.cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25030))&&(IsStringControl25030Possible(1, out strError, out strExpl)==2))||((this.cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl10012))&&(IsStringControl10012Possible(1, out strError, out strExpl)==2)))
				{
					dIMaxGak=this.dIMpp*(this.uiStrings/2+this.uiStrings%2);
				}
				else
				{
					dIMaxGak=this.dIMpp*(this.uiStrings);
				}
			}
			else
			{
				//IG1560 or IGp with IgTL
				uint uiMaxStringsOnOneInverter;
				// Other inverters: strings per box come from the 40/60 capacity (8) for big-box
				// inverters, from the 15/30 capacity (4) for inverter ids up to 2, and from the
				// DC-Box 60/12 limit otherwise.
				if(IsBigDCIsolationBoxWR(this.uiWRId))
				{
					this.GetMaxUsedStringsPerBox(cuiNumStringsDcIso60, out uiMaxStringsOnOneInverter);
				}
				else
				{
					if(this.uiWRId<=2)
					{
						this.GetMaxUsedStringsPerBox(cuiNumStringsDcIso30, out uiMaxStringsOnOneInverter);
					}
					else
					{
						this.GetMaxUsedStringsPerBox(this.MaxStringsDCBox6012(), out uiMaxStringsOnOneInverter);
					}
				}
				dIMaxGak=this.dIMpp*uiMaxStringsOnOneInverter;
			}

		}
		
		/// <summary>
		/// Any mouse movement over the three cable panels reruns all three change methods, so the
		/// remembered values and loss labels follow the current texts even when no change event
		/// fired. Each run also calls myform.SetChanged.
		/// </summary>
		private void KabelBer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.CableLengthChanged();
			this.GAKCableLengthChanged();
			this.WRCableLengthchanged();
		}
		
		/// <summary>
		/// Handles both Leave and MouseLeave of the module length box.
		/// </summary>
		private void ModCableLength_Leave(object sender, System.EventArgs e)
		{
			this.CableLengthChanged();
		}

		private void ModChanged(object sender, System.EventArgs e)
		{
			this.CableLengthChanged();
		}
		
		/// <summary>
		/// Stores the module section text and forces the length to a whole number: empty or any
		/// non-digit text becomes 1. It then stores the length and, unless a list rebuild is
		/// running, recomputes the module losses and the total. Assigning a different Text raises
		/// TextChanged again, so a corrected value runs this method once more, nested, before this
		/// call continues.
		/// </summary>
		private void CableLengthChanged()
		{
			this.sRememberModSec=this.ModCableSection.Text;
			if(this.ModCableLength.Text=="")
			{
				this.ModCableLength.Text="1";
			}
			this.ModCableLength.Text=this.AreAllNumbChar(this.ModCableLength.Text);
			this.uiRememberModCableLength=uint.Parse(this.ModCableLength.Text);
			if(!this.bChangeCabelSection)
			{
				CalcModCable();
				CalcSumDrops();
			}
			
			myform.SetChanged();
			// label37 is the '*' footnote; it turns red when any of the three remembered sections
			// is a starred one.
			if(this.sRememberModSec.EndsWith("*") || this.sRememberGakSec.EndsWith("*") || this.sRememberWrSec.EndsWith("*"))
			{
				this.label37.ForeColor=System.Drawing.Color.Red;
			}
			else
			{
				this.label37.ForeColor=System.Drawing.Color.FromArgb(127 ,157 ,185);
			}
		}
		
		/// <summary>
		/// Shows the loss in W, the loss in percent capped at 100, and the total module cable
		/// length for the selected section. Nothing changes while no section is selected.
		/// </summary>
		private void CalcModCable()
		{
			double dAbsModDrops;
			double dPcModDrops;
			uint uiModLength=0;
			
			if (this.ModCableSection.Text!="")
			{
				this.CalcModDropsWithSection(StaticMethods.MyDoubleParse(this.ModCableSection.Text),out dAbsModDrops,out dPcModDrops, out uiModLength);
				
				this.ModDropsAbs.Text=dAbsModDrops.ToString("F2");
				if(dPcModDrops>100.0)
				{
					this.ModDropsPc.Text="100";
				}
				else
				{
					this.ModDropsPc.Text=dPcModDrops.ToString("F2");
				}
				this.SumModCableLength.Text=uiModLength.ToString();
			}
		}
		
		/// <summary>
		/// uiLength is the string count times the per-string length. The loss is I²·R with R =
		/// length · 0.0179 / section, and the percentage relates it to uiStrings · dIMpp · dUMpp.
		/// Example: 10 strings, 20 m, 8 A, 500 V and section 4 give uiLength 200, 200·64·0.0179/4 =
		/// 57.28 W, and 57.28/(8·500·10)·100 ≈ 0.14 %.
		/// </summary>
		private void CalcModDropsWithSection(double dSection, out double dAbsDrops, out double dPcDrops, out uint uiLength)
		{
			if(this.ModCableLength.Text=="")
			{
				this.ModCableLength.Text="1";
			}
			uiLength=this.uiStrings*uint.Parse(this.ModCableLength.Text);
			dAbsDrops=uiLength*this.dIMpp*this.dIMpp*0.0179/dSection;
			dPcDrops=dAbsDrops/this.dIMpp/this.dUMpp/this.uiStrings*100;
		}
		
		private void GAKCableLeave(object sender, System.EventArgs e)
		{
			this.GAKCableLengthChanged();
		}

		private void GakChanged(object sender, System.EventArgs e)
		{
			this.GAKCableLengthChanged();
		}
		/// <summary>
		/// Same pattern as CableLengthChanged for the box-to-inverter run.
		/// </summary>
		private void GAKCableLengthChanged()
		{
			this.sRememberGakSec=this.GakCableSection.Text;
			if(this.GakCableLength.Text=="")
			{
				this.GakCableLength.Text="1";
			}
			this.GakCableLength.Text=this.AreAllNumbChar(this.GakCableLength.Text);
			this.uiRememberGakCableLength=uint.Parse(this.GakCableLength.Text);
			// A missing pair selection is stored as 0, matching how SetCableSizes treats it.
			this.iRememberNumGakCable=NumGakCable.SelectedIndex==-1?0:NumGakCable.SelectedIndex;
			if(!this.bChangeCabelSection)
			{
				this.CalcGakCable();
				this.CalcSumDrops();
			}
			myform.SetChanged();
			if(this.sRememberGakSec.EndsWith("*") || this.sRememberModSec.EndsWith("*") || this.sRememberWrSec.EndsWith("*"))
			{
				this.label37.ForeColor=System.Drawing.Color.Red;
			}
			else
			{
				this.label37.ForeColor=System.Drawing.Color.FromArgb(127 ,157 ,185);
			}	
		}
		
		/// <summary>
		/// Shows the loss, the percentage capped at 100 and the total cable length for the selected
		/// box-to-inverter section; it is skipped while no section is selected.
		/// </summary>
		private void CalcGakCable()
		{	
			if (this.GakCableSection.Text!="")
			{
				double dAbsGakDrops=0;
				double dPcGakDrops=0;
				uint uiGakLength=0;

				this.CalcGakDropsWithSection(StaticMethods.MyDoubleParse(this.GakCableSection.Text),out dAbsGakDrops,out dPcGakDrops, out uiGakLength);
				
				this.GakDropsAbs.Text=dAbsGakDrops.ToString("F2");
				
				if(dPcGakDrops>100.0)
				{
					this.GakDropsPc.Text="100";
				}
				else
				{
					this.GakDropsPc.Text=dPcGakDrops.ToString("F2");
				}
				this.SumGakCableLength.Text=uiGakLength.ToString();
			}
		}
		
		/// <summary>
		/// Computes box-to-inverter losses from the number of strings feeding each box. uiGak1 is
		/// the string count of the first box or unit, uiGak2 that of each other one, and
		/// uiGakMuliplay the number of boxes, which is 0 for the direct connection. Each box
		/// contributes (dIMpp·strings)²·2·length·0.0179 divided by pairs·section, and the second
		/// term counts uiGakMuliplay−1 times.
		/// </summary>
		private void CalcGakDropsWithSection(double dSection, out double dAbsDrops, out double dPcDrops, out uint uiLength)
		{
			uint uiGak2;
			uint uiGak1;
			uint uiGakMuliplay=0;
			uint uiFixed;
			string strDcSortError;
			string strExpl;
			int iRes;
			int iRes25;
            int iRes10;
			int iRes25030;
			// bDirect is true when the selected option is not the direct connection. For the
			// direct connection every count is 0, so loss and length come out as 0.
			bool bDirect = !this.cmbConnOptions.SelectedItem.Equals(this.strAnschlussDirekt);

			if (! bDirect)
			{	
				uiGak1=0;
				uiGak2=0;
				uiGakMuliplay=0;
			}
			else if(this.cmbConnOptions.SelectedItem.Equals(this.strAnschlussGAK))
			{
				uiGak1=this.uiStrings;
				uiGak2=0;
				uiGakMuliplay=1;
			}
			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl10012))
			{
				iRes10 = this.IsStringControl10012Possible(1, out strDcSortError, out strExpl);
				if (iRes10==2)
				{
					uiGak1=this.uiStrings/2+this.uiStrings%2;
					uiGak2=this.uiStrings/2;
					uiGakMuliplay=2;
				}
				else if (iRes10==1)
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=1;
				}
				else
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=0;
				}
			}


			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl12525))
			{
				iRes = this.IsStringControl12525Possible(1, out strDcSortError, out strExpl);
				if (iRes==2)
				{
					uiGak1=this.uiStrings/2+this.uiStrings%2;
					uiGak2=this.uiStrings/2;
					uiGakMuliplay=2;
				}
				else if (iRes==1)
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=1;
				}
				else
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=0;
				}
			}

			
			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25025))
			{
				iRes25 = this.IsStringControl25025Possible(1, out strDcSortError, out strExpl);
				if (iRes25==2)
				{
					uiGak1=this.uiStrings/2+this.uiStrings%2;
					uiGak2=this.uiStrings/2;
					uiGakMuliplay=2;
				}
				else if (iRes25==1)
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=1;
				}
				else
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=0;
				}
			}
			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25030))
			{
				iRes25030 = this.IsStringControl25030Possible(1, out strDcSortError, out strExpl);
				if (iRes25030==2)
				{
					uiGak1=this.uiStrings/2+this.uiStrings%2;
					uiGak2=this.uiStrings/2;
					uiGakMuliplay=2;
				}
				else if (iRes25030==1)
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=1;
				}
				else
				{
					uiGak1=this.uiStrings;
					uiGak2=0;
					uiGakMuliplay=0;
				}
			}
			else
			{
				// DC and FSB boxes: GetNumStringsForDCIso returns the box count, the capacity, the
				// strings in the first box and the strings in each other box. With a single box
				// the second term is cleared.
				this.GetNumStringsForDCIso(out uiGakMuliplay, out uiFixed, out uiGak1, out uiGak2);
				if(uiGakMuliplay==1)
				{
					uiGak2=0;
				}
			}
			// Example for a GAK with 10 strings, 8 A, 30 m, one pair and section 16: uiLength =
			// 1·30·2·1 = 60, the loss is (8·10)²·2·30·0.0179/16 ≈ 429.6 W, and at 500 V that is
			// 429.6/(8·500·10)·100 ≈ 1.07 %.
			uiLength=(uint)(this.NumGakCable.SelectedIndex+1)*uint.Parse(this.GakCableLength.Text)*2*uiGakMuliplay;
			dAbsDrops=this.dIMpp*uiGak1*(this.dIMpp*uiGak1)*2*uint.Parse(this.GakCableLength.Text)*0.0179/((this.NumGakCable.SelectedIndex+1)*dSection);
			// When uiGakMuliplay is 0 or 1, uiGak2 is 0 at this point, so this term is 0 whatever
			// (uiGakMuliplay-1) evaluates to.
			dAbsDrops=dAbsDrops+this.dIMpp*uiGak2*(this.dIMpp*uiGak2)*2*uint.Parse(this.GakCableLength.Text)*0.0179/((this.NumGakCable.SelectedIndex+1)*dSection)*(uiGakMuliplay-1);
			dPcDrops=dAbsDrops/this.dIMpp/this.dUMpp/this.uiStrings*100;
		}
		
		private void WRCableLengthLeave(object sender, System.EventArgs e)
		{
			this.WRCableLengthchanged();
		}
		private void WRChanged(object sender, System.EventArgs e)
		{
			this.WRCableLengthchanged();
		}
		/// <summary>
		/// Same pattern as CableLengthChanged for the inverter-to-grid run.
		/// </summary>
		private void WRCableLengthchanged()
		{
			this.sRememberWrSec=this.WRCableSection.Text;
			if(this.WRCableLength.Text=="")
			{
				this.WRCableLength.Text="1";
			}
			this.WRCableLength.Text=this.AreAllNumbChar(this.WRCableLength.Text);
			this.uiRememberWRCableLength=uint.Parse(this.WRCableLength.Text);
			if(!this.bChangeCabelSection)
			{
				this.CalcWRCable();
				this.CalcSumDrops();
			}
			myform.SetChanged();
			if(this.sRememberModSec.EndsWith("*") || this.sRememberGakSec.EndsWith("*") || this.sRememberWrSec.EndsWith("*"))
			{
				this.label37.ForeColor=System.Drawing.Color.Red;
			}
			else
			{
				this.label37.ForeColor=System.Drawing.Color.FromArgb(127 ,157 ,185);
			}
		}
		/// <summary>
		/// Computes only when the list has entries and one is selected, and also shows the run's
		/// resistance in PowerRes.
		/// </summary>
		private void CalcWRCable()
		{	
			if(this.WRCableSection.Items.Count>0)
			{
			
				if (this.WRCableSection.Text!="")
				{
					double dAbsWRDrops=0;
					double dPcWRDrops=0;
					uint uiWRLength=0;
					double dPowerRes=0;
					double dEff = this.dMaxEff; // Wirkungsgrad WR

                    
					this.CalcWRDropsWithSection(StaticMethods.MyDoubleParse(this.WRCableSection.Text),out dAbsWRDrops,out dPcWRDrops, out uiWRLength, out dPowerRes, dEff);
					this.WRDropsAbs.Text=dAbsWRDrops.ToString("F2");
					if(dPcWRDrops>100.0)
					{
						this.WRDropsPc.Text="100";
					}
					else
					{
						this.WRDropsPc.Text=dPcWRDrops.ToString("F2");
					}
					this.PowerRes.Text=dPowerRes.ToString("F2");
					this.SumWRCableLength.Text=uiWRLength.ToString();
				}
			}
		}
		/// <summary>
		/// Three-phase counts the entered length once, and single-phase counts it twice. The loss
		/// is length·0.0179/section times the square of uiStrings·dIMpp·dWirkungsgrad·dUMpp/230,
		/// divided by 3 for three-phase. dPowerRes is the resistance length·0.0179/section.
		/// Example: single-phase, 10 m and section 6 give length 20 and dPowerRes ≈ 0.060.
		/// </summary>
		private void CalcWRDropsWithSection(double dSection, out double dAbsDrops, out double dPcDrops, out uint uiLength, out double dPowerRes, double dWirkungsgrad)
		{
			if(this.b3Phase)
			{
				uiLength=uint.Parse(this.WRCableLength.Text);
			}
			else
			{
				uiLength=uint.Parse(this.WRCableLength.Text)*2;
			}
			dAbsDrops=uiLength*0.0179*Math.Pow(this.uiStrings*this.dIMpp*dWirkungsgrad*this.dUMpp/230.0,2)/dSection/(this.b3Phase?3:1);
			dPcDrops=dAbsDrops/this.dIMpp/this.dUMpp/this.uiStrings*100;
			dPowerRes=uiLength*0.0179/dSection;
		}
		
		/// <summary>
		/// Adds the three runs' losses as shown in their labels, so it reflects the last computed
		/// values, and does nothing until all six labels have text. The percentage shown is capped
		/// at 100 and turns red above 1.3.
		/// </summary>
		private void CalcSumDrops()
		{
			double dESAbs;
			double dESPc;
            
			// muss !=””  , da der Button Leistungsabhängigkeit angeklickt werden kann , bevor die Leitungsquerschnitte daten
			// vorhanden sind.
			if(ModDropsAbs.Text.CompareTo("")!=0 && GakDropsAbs.Text.CompareTo("")!=0 && WRDropsAbs.Text.CompareTo("")!=0 && 
				ModDropsPc.Text.CompareTo("")!=0 && GakDropsPc.Text.CompareTo("")!=0 && WRDropsPc.Text.CompareTo("")!=0 )
			{
				// Double.Parse uses the current culture, the same culture ToString("F2") used when
				// the values were written.
				dESAbs=Double.Parse(this.ModDropsAbs.Text)+Double.Parse(this.GakDropsAbs.Text)+Double.Parse(this.WRDropsAbs.Text);
				this.ESumAbs.Text=dESAbs.ToString("F2")+" W";
				
				dESPc=Double.Parse(this.ModDropsPc.Text)+Double.Parse(this.GakDropsPc.Text)+Double.Parse(this.WRDropsPc.Text);
				if(dESPc > 100)
				{
					this.ESumPc.Text="100";
				}
				else
				{
					this.ESumPc.Text=dESPc.ToString("F2");
				}
				
				if(dESPc > 1.3)
				{
					this.ESumPc.ForeColor=System.Drawing.Color.Red;
				}
				else
				{
					this.ESumPc.ForeColor=System.Drawing.Color.Black;
				}
			}
		}
		
		/// <summary>
		/// Recomputes all three runs from the current selections and then the total. The total must
		/// come last because it reads the labels the other three write.
		/// </summary>
		public void UpdateCalc()
		{
			this.CalcModCable();
			this.CalcGakCable();
			this.CalcWRCable();
			this.CalcSumDrops();
		}	
		
		/// <summary>
		/// Returns the strings on the most loaded box for a given capacity. With several boxes that
		/// is the larger of the first-box and other-box counts; with one box it is the first box's
		/// count, which then holds all strings.
		/// </summary>
		private void GetMaxUsedStringsPerBox(uint uiAbsMaxStringsPerBox, out uint uiMaxUsedStringsPerBox)
		{
			uint uiBoxes;
			uint uiWStringsBox1;
			uint uiWStringsOtherBox;
			GetDcIsoBoxInfos(uiAbsMaxStringsPerBox, out uiBoxes, out uiWStringsBox1, out uiWStringsOtherBox);
			if (uiBoxes>1)
			{
				uiMaxUsedStringsPerBox = Math.Max(uiWStringsBox1, uiWStringsOtherBox);
			}
			else
			{
				uiMaxUsedStringsPerBox = uiWStringsBox1;
			}
			
		}
		
		/// <summary>
		/// Capacity per box by option: 4 for FSB 15/30, 8 for FSB 40/60, and the DC-Box 60/12 limit
		/// for every other option. The strings are then split over the boxes.
		/// </summary>
		private void GetNumStringsForDCIso(out uint uiBoxes, out uint uiMaxStringsPerBox, out uint uiStringsBox1, out uint uiStringsOtherBoxes)
		{
            if (cmbConnOptions.SelectedItem.Equals(strAnschlussFSB1530))
            {
                uiMaxStringsPerBox = 4;
            }
            else if (cmbConnOptions.SelectedItem.Equals(strAnschlussFSB4060))
            {
                uiMaxStringsPerBox = 8;
            }
            else
            {
                uiMaxStringsPerBox = MaxStringsDCBox6012();
            }
			
			GetDcIsoBoxInfos(uiMaxStringsPerBox, out uiBoxes, out uiStringsBox1, out uiStringsOtherBoxes);
		}
		
		/// <summary>
		/// uiBoxes is uiStrings divided by the capacity, rounded up. The loops then test every
		/// split with i strings in the first box and j in each other box that adds up to uiStrings,
		/// keeping the split with the smallest larger count. On ties the later pair, with the
		/// smaller i, wins. Example: 10 strings at capacity 4 give 3 boxes; (4,3) and (2,4) both
		/// reach 4, so the result is 2 and 4. With 9 strings the result is (3,3). With one box
		/// every j matches and j = 1, the last one tried, is kept.
		/// </summary>
		private void GetDcIsoBoxInfos(uint uiMaxStringsPerBox, out uint uiBoxes, out uint uiStringsBox1, out uint uiStringsOtherBoxes)
		{
			uiBoxes= uiStrings / uiMaxStringsPerBox + (uiStrings % uiMaxStringsPerBox != 0 ? 1u : 0u);
			uiStringsBox1 = uiMaxStringsPerBox;
			uiStringsOtherBoxes = uiMaxStringsPerBox;
			uint uiMaxStrings = uiMaxStringsPerBox;
			for (int i = (int)uiMaxStringsPerBox; i > 0; --i)
			{
				for (int j = (int)uiMaxStringsPerBox; j > 0 ; --j)
				{
					if (i + j * (uiBoxes - 1) == uiStrings)
					{
						if (Math.Max(i, j) <= uiMaxStrings)
						{
							uiMaxStrings = (uint)Math.Max(i, j);
							uiStringsBox1 =(uint)i;
							uiStringsOtherBoxes =(uint)j;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads bIsStringCntrlWR from the first param.WRds row with this WRId. Select returns an
		/// empty array when no row matches, and [0] then throws.
		/// </summary>
		public static bool IsStringControlWR(uint uiInvId)
		{
			DataRow currentRow=param.WRds.Select("WRId = "+uiInvId)[0];
			return (bool)currentRow["bIsStringCntrlWR"];
		}
		private bool IsBigDCIsolationBoxWR()
		{
			return IsBigDCIsolationBoxWR(this.uiWRId);
		}
		/// <summary>
		/// Same lookup for the bISBigInsulationboxWR column.
		/// </summary>
		public static bool IsBigDCIsolationBoxWR(uint uiInvId)
		{
			DataRow currentRow=param.WRds.Select("WRId = "+uiInvId)[0];
			return (bool)currentRow["bISBigInsulationboxWR"];
		}
		/// <summary>
		/// Suggests sections. Each list is ordered thick to thin, so walking back from the last
		/// entry selects the thinnest section whose loss is below the limit: 0.7 % to the grid and
		/// 0.3 % from box to inverter. If no section qualifies, the loop ends at index 0 and
		/// selects the thickest. Each SelectedIndex assignment fires that list's change handler,
		/// which recomputes the run.
		/// </summary>
		private void CalcCables_Click(object sender, System.EventArgs e)
		{
			double dAbsWRDrops;
			double dPcWRDrops;
			double dPowerRes;
			double dMaxEff = this.dMaxEff;//Wirkungsgrad des WR im UmaxMpp
			uint uiLength;

			for(int i=this.WRCableSection.Items.Count-1; i>=0; i--)
			{
				this.CalcWRDropsWithSection(StaticMethods.MyDoubleParse(this.WRCableSection.Items[i].ToString()),out dAbsWRDrops,out dPcWRDrops, out uiLength, out dPowerRes, dMaxEff);
				// Example: if 4 gives 0.9 % and 6 gives 0.6 %, the loop stops at 6.
				if(dPcWRDrops<0.7)
				{
					this.WRCableSection.SelectedIndex=this.WRCableSection.FindString(this.WRCableSection.Items[i].ToString());
					break;
				}
				if(i==0)
				{
					this.WRCableSection.SelectedIndex=this.WRCableSection.FindString(this.WRCableSection.Items[i].ToString());
				}
			}

			for(int i=this.GakCableSection.Items.Count-1; i>=0; i--)
			{
				this.CalcGakDropsWithSection(StaticMethods.MyDoubleParse(this.GakCableSection.Items[i].ToString()), out dAbsWRDrops, out dPcWRDrops, out uiLength);
				if(dPcWRDrops<0.3)
				{
					this.GakCableSection.SelectedIndex=this.GakCableSection.FindString(this.GakCableSection.Items[i].ToString());
					break;
				}
				if(i==0)
				{
					this.GakCableSection.SelectedIndex=this.GakCableSection.FindString(this.GakCableSection.Items[i].ToString());
				}
			}

			double dMaxAllowedDrops;
			// The module run allows 0.3 % behind a box and 0.4 % when connected directly.
			if(!this.cmbConnOptions.SelectedItem.Equals(this.strAnschlussDirekt))
			{
				dMaxAllowedDrops=0.3;
			}
			else
			{
				dMaxAllowedDrops=0.4;
			}

			for(int i=this.ModCableSection.Items.Count-1; i>=0; i--)
			{
				this.CalcModDropsWithSection(StaticMethods.MyDoubleParse(this.ModCableSection.Items[i].ToString()),out dAbsWRDrops,out dPcWRDrops, out uiLength);
				if(dPcWRDrops<dMaxAllowedDrops)
				{
					this.ModCableSection.SelectedIndex=this.ModCableSection.FindString(this.ModCableSection.Items[i].ToString());
					break;
				}
				if(i==0)
				{
					this.ModCableSection.SelectedIndex=this.ModCableSection.FindString(this.ModCableSection.Items[i].ToString());
				}
			}
		}
		/// <summary>
		/// True for every option except the direct connection.
		/// </summary>
		private bool IsGakUsed()
		{
			if(!this.cmbConnOptions.SelectedItem.Equals(this.strAnschlussDirekt))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Hands this group's data to the summary. The box name follows the type last drawn by
		/// SetPictureBox; eGAKDCBox and eGAKNone fall through to an FSB name chosen by inverter
		/// size. The cable outputs are shifted by one run: strOutCLGak and strOutSecGak carry the
		/// module run, strOutCLWR and strOutSecWR the box-to-inverter run, and strOutCLAC and
		/// strOutSecAC the run to the grid. uiNumCablePairs is the stored pair index plus one.
		/// </summary>
		public void GetSummaryData(out string strOutName, out uint uiOutStrings, out uint uiOutModules, out uint uiOutNumGak, out string strOutGakName, out string strOutShortGakName, out string strOutCLGak, out string strOutCLWR, out string strOutCLAC, out string strOutSecGak, out string strOutSecWR, out string strOutSecAC, out string strOutNumStringsStrCntrl1, out string strOutNumStringsStrCntrl2, out string strOutMaxKanalstrings, out string strMaxKstringsDcEing, out uint uiNumCablePairs)
		{
			strOutName=this.strName;
			uiOutStrings=this.uiStrings;
			uiOutModules=this.uiModule;
			uiOutNumGak=this.rememberNumGak;
			if(this.rememberGAKType==GAKTypes.eGAKGAK)
			{
				
				strOutGakName=this.strAnschlussGAK;
				strOutShortGakName = this.strAnschlussGAKshort;
			}
			else if(this.rememberGAKType==GAKTypes.eGAKStringControl) //12525
			{
				strOutGakName = this.strAnschlussStringCtrl12525;
				strOutShortGakName = this.strAnschlussStringCtrl12525;
			}
			else if(this.rememberGAKType==GAKTypes.eGAKStringContro25025) //25025
			{
				strOutGakName = this.strAnschlussStringCtrl25025;
				strOutShortGakName = this.strAnschlussStringCtrl25025;
			}
			else if(this.rememberGAKType==GAKTypes.eGAKStringContro25030) //25030
			{
				strOutGakName = this.strAnschlussStringCtrl25030;
				strOutShortGakName = this.strAnschlussStringCtrl25030;
			}
			else if(this.rememberGAKType==GAKTypes.eGAKStringContro10012)
			{
				strOutGakName = this.strAnschlussStringCtrl10012;
				strOutShortGakName = this.strAnschlussStringCtrl10012;
			}
			else if(this.rememberGAKType==GAKTypes.eGAKDCBox6012)
			{
				strOutGakName = this.strAnschlussDCBox6012;
				strOutShortGakName = this.strAnschlussDCBox6012;
			}
			else if(this.IsBigDCIsolationBoxWR())
			{
			
				strOutGakName=this.strAnschlussFSB4060;
				strOutShortGakName = this.strAnschlussFSB4060;
			}
			else //DCInsulationBox small
			{
				strOutGakName=this.strAnschlussFSB1530;
				strOutShortGakName = this.strAnschlussFSB1530;
			}
			strOutCLGak=this.uiRememberModCableLength.ToString();
			strOutCLWR=this.uiRememberGakCableLength.ToString();
			uiNumCablePairs = (uint)(this.iRememberNumGakCable + 1);
			strOutCLAC=this.uiRememberWRCableLength.ToString();
			strOutSecGak=this.sRememberModSec.ToString();
			strOutSecWR=this.sRememberGakSec.ToString();
			strOutSecAC=this.sRememberWrSec.ToString();
			strOutNumStringsStrCntrl1 = this.stringsGak1label.Text;
			strOutNumStringsStrCntrl2 = this.stringsGak2label.Text;
			strOutMaxKanalstrings = this.lblMaxKstrgsVal.Text;
			strMaxKstringsDcEing = this.lblKStrgsvalue.Text;
		}
		
		/// <summary>
		/// Records the box type, box count and inverter id. It then loads an inverter picture into
		/// WRpictureBox chosen by inverter id, a box picture into GAKpictureBox and the module-side
		/// picture into MainPictureBox; counts above 1 use the two-box images. Old images are
		/// disposed before replacement. An unknown resource name gives a null stream, and new
		/// Bitmap then throws.
		/// </summary>
		private void SetPictureBox(GAKTypes uiGakType, uint uiNumGak)
		{
			Stream sGAK;
			Stream sWR;	
			System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
			
			this.rememberGAKType=uiGakType;
			this.rememberNumGak=uiNumGak;
			this.rememberInvId=this.uiWRId;
			// Inverter ids are grouped into picture families, and unlisted ids get the IG30
			// pictures.
			switch (this.uiWRId)
			{
				case 0://IG30IGP04
				case 1://IG30IG15
				case 2://IG30IG20
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIG30.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIG30.jpg");
					}
					break;
				case 3://IG60
				case 4://IG60IGP08
				case 5://IG60IGP10
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIG60.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIG60.jpg");
					}
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIG500.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIG500.jpg");
					}
					break;
				case 10://IGp30IGTL10
				case 11://IGp30IGTL11
				case 12://IGp30IGTL12
				case 13://IGp30IGTL13
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIGplus50.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIGplus50.jpg");
					}
					break;
				case 14://IGp60IGTL17
				case 15://IGp60IGTL15
				case 16://IGp60IGTL20
				case 17://IGp60IGTL25
				case 18:
				case 19:
				case 20:
				case 21:
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIGplus100.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIGplus100.jpg");
					}
					break;
				case 22://IGL20
				case 23://IGL25
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIGplus150.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIGplus150.jpg");
					}
					break;
				case 24://RL
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1RL.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2RL.jpg");
					}
					break;
					
				case 25://25kW*:
				case 26://40kW*:
				case 27://55kW*:
				case 28://73kW*:
				case 29://92kW*:
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1IGTL.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2IGTL.jpg");
					}
					break;
				case 30://110kW*
				case 31://145kW*
				case 32://175kW*
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1CL.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2CL.jpg");
					}
					break;
				case 33://AG30
				case 34://AG50
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1Agilo.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2Agilo.jpg");
					}
					break;
				case 35:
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
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1Symo.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2Symo.jpg");
					}
					break;
				default:
					if (uiNumGak<=1)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1EIG30.jpg");
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2EIG30.jpg");
					}
					break;
			}
			if(WRpictureBox.Image!=null)
				WRpictureBox.Image.Dispose();
			WRpictureBox.Image=new Bitmap(sWR);
			// No box: the box picture and its labels are hidden, and the module label names the
			// inverter itself.
			if (uiNumGak==0)
			{
				sGAK=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.KabelBerNoDCIso.jpg");
				
				GAKpictureBox.Visible=false;
				ModuleTo2.Text=strName;
				GAKToWR1.Visible=false;
				GAKToWR2.Visible=false;
			}
			else
			{
				GAKpictureBox.Visible=true;
				GAKToWR1.Visible=true;
				GAKToWR2.Visible=true;
				// One box: the module side uses the one-box picture. sWR, already made into the
				// inverter image above, is reused to hold the box image.
				if (uiNumGak==1)
				{		
					sGAK=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.KabelBer1Mod.jpg");
					if(uiGakType==GAKTypes.eGAKGAK)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1GAK.jpg");
						this.ModuleTo2.Text=this.strAnschlussGAK;
						GAKToWR1.Text=this.strAnschlussGAK+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringControl)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1StringControl.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl12525;
						GAKToWR1.Text=this.strAnschlussStringCtrl12525+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringContro10012)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1StringControl100_12.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl10012;
						GAKToWR1.Text=this.strAnschlussStringCtrl10012+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringContro25025)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1StringControl250_25.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl25025;
						GAKToWR1.Text=this.strAnschlussStringCtrl25025+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringContro25030)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1StringControl250_30.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl25030;
						GAKToWR1.Text=this.strAnschlussStringCtrl25030+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKDCBox6012)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1DCBox60_12.jpg");
						this.ModuleTo2.Text=this.strAnschlussDCBox6012;
						GAKToWR1.Text=this.strAnschlussDCBox6012+" <> ";
					}
					else if(this.IsBigDCIsolationBoxWR())
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1Iso60.jpg");
						this.ModuleTo2.Text=this.strAnschlussFSB4060;
						GAKToWR1.Text=this.strAnschlussFSB4060+" <> ";
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.1Iso30.jpg");
						this.ModuleTo2.Text=this.strAnschlussFSB1530;
						GAKToWR1.Text=this.strAnschlussFSB1530+" <> ";
					}
				}
				else
				{		
					sGAK=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.KabelBer2Mod.jpg");
					if(uiGakType==GAKTypes.eGAKGAK)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2GAK.jpg");
						this.ModuleTo2.Text=this.strAnschlussGAK;
						GAKToWR1.Text=this.strAnschlussGAK+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKDCBox6012)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2DCBox60_12.jpg");
						this.ModuleTo2.Text=this.strAnschlussDCBox6012;
						GAKToWR1.Text=this.strAnschlussDCBox6012+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringContro10012)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2StringControl100_12.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl10012;
						GAKToWR1.Text=this.strAnschlussStringCtrl10012+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringControl)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2StringControl.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl12525;
						GAKToWR1.Text=this.strAnschlussStringCtrl12525+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringContro25025)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2StringControl250_25.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl25025;
						GAKToWR1.Text=this.strAnschlussStringCtrl25025+" <> ";
					}
					else if(uiGakType==GAKTypes.eGAKStringContro25030)
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2StringControl250_30.jpg");
						this.ModuleTo2.Text=this.strAnschlussStringCtrl25030;
						GAKToWR1.Text=this.strAnschlussStringCtrl25030+" <> ";
					}
					else if(this.IsBigDCIsolationBoxWR())
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2Iso60.jpg");
						this.ModuleTo2.Text=this.strAnschlussFSB4060;
						GAKToWR1.Text=this.strAnschlussFSB4060 +" <> ";
					}
					else
					{
						sWR=a.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderKabelBer.2Iso30.jpg");
						this.ModuleTo2.Text=this.strAnschlussFSB1530;
						GAKToWR1.Text=this.strAnschlussFSB1530+" <> ";
					}
				}
				if(GAKpictureBox.Image!=null)
					GAKpictureBox.Image.Dispose();
				GAKpictureBox.Image=new Bitmap(sWR);
			}
			if(MainPictureBox.Image!=null)
				MainPictureBox.Image.Dispose();
			MainPictureBox.Image=new Bitmap(sGAK);
		}
		
		/// <summary>
		/// Returns what SetPictureBox last recorded, or eGAKNone, 0 and 0 before any call.
		/// </summary>
		public void GetPictureBoxData(out GAKTypes uiOutGakType, out uint uiOutNumGak, out uint uiOutWRId)
		{
			uiOutGakType=this.rememberGAKType;
			uiOutNumGak=this.rememberNumGak;
			uiOutWRId=this.rememberInvId;
		}

		/// <summary>
		/// From the string distribution panel it returns to the cable panel and shows the
		/// distribution link again. Otherwise it stores this group's values in anlDim and asks
		/// setactview for view uiId−1.
		/// </summary>
		private void back_Click(object sender, System.EventArgs e)
		{
			if(this.panelToMuchStrgs.Visible)
			{
				this.GakError.Visible = true;
				this.panelToMuchStrgs.Visible=false;
				this.panelKabelber.Visible=true;
				bVerschVorschTeilanlage1showed=false;
				this.pictbxVerschaltung.Visible = true;
				this.labelClickVerschaltung.Visible = true;
			}
			else
			{

				this.panelToMuchStrgs.Visible=false;
				this.panelKabelber.Visible=true;
				this.SetActCableDimValToAnlDim();
				this.setactview((int)this.uiId-1);
			}
		}
		
		/// <summary>
		/// Stores this group's values, then moves on: group 1 to 2, group 2 to 3, and group 3 to
		/// view 4 through setactview.
		/// </summary>
		private void lNext_Click(object sender, System.EventArgs e)
		{
			GakError.Visible = false;
			this.panelToMuchStrgs.Visible=false;
			this.panelKabelber.Visible=true;
			this.SetActCableDimValToAnlDim();
			if(this.uiId==1)
			{
				this.activateKabelber2();
			}
			else if(this.uiId==2)
			{
				this.activateKabelber3();
			}
			else if(this.uiId==3)
			{
				this.setactview(4);
			}
		}
		
		/// <summary>
		/// Swaps the cable panel for the string distribution panel that CalcToMuchStrings filled,
		/// and hides the link while it is shown.
		/// </summary>
		private void labelClickVerschaltung_Click(object sender, System.EventArgs e)
		{
			this.panelToMuchStrgs.Visible=true;
			this.panelKabelber.Visible=false;
			this.labelClickVerschaltung.Visible=false;
			this.pictbxVerschaltung.Visible=false;
		}
		
		/// <summary>
		/// Fills the string distribution panel for string-control units. uimaxIMessperChannel 25
		/// sets the 125/25 labels; 50 sets the 250 A labels, or 100 A for the 100/12. The 100/12
		/// has 2 measuring channels per unit and the others have 5. One unit suffices when
		/// floor(channel current / dIsc) times the channel count exceeds uiStrings; otherwise two
		/// units each take half the strings. Channels are filled with ceiling steps: each gets the
		/// remaining strings divided by the channels left, rounded up.
		/// </summary>
		private void CalcToMuchStrings(uint uimaxIMessperChannel, out int iNumbStrCntrl)
		{
			this.lblChnl1_3.Visible=true;
			this.lblChnl1_4.Visible=true;
			this.lblChnl1_5.Visible=true;
			this.lblChnl2_3.Visible=true;
			this.lblChnl2_4.Visible=true;
			this.lblChnl2_5.Visible=true;
			// True when the selected option is the 100/12; in the 50 A case it switches to 2
			// channels and a 100 A unit current.
			bool bIs12UKA = (cmbConnOptions.SelectedItem!=null)?cmbConnOptions.SelectedItem.ToString().Equals(strAnschlussStringCtrl10012):false;
			iNumbStrCntrl = 0;
			int iNumMaxMeasures = 5;
			if (uimaxIMessperChannel == 25)
			{
				this.lblIstrgcntrlIn.Text="125 A";
				this.lblIMesskanalmax.Text="25 A";
				this.lblMaxIDcIn.Text="20 A";
			}
			else if (uimaxIMessperChannel == 50)
			{
				if ((cmbConnOptions.SelectedItem!=null) && (bIs12UKA))
				{
					this.lblIstrgcntrlIn.Text="100 A";
					iNumMaxMeasures = 2;
				}
				else
				{
					this.lblIstrgcntrlIn.Text="250 A";
				}
				this.lblIMesskanalmax.Text="50 A";
				this.lblMaxIDcIn.Text="20 A";
			}
			if (iNumMaxMeasures == 5)
			{
				double dNumStrgs2Measure=this.uiStrings;
				this.lblAnzStrVal.Text = ""+this.uiStrings;
				double dIscPerStrig = this.dIsc;
				this.lblImppVal.Text=(AnlageDim.statfMppI).ToString("G3")+ " A"; 
				// Strings per channel are floor(channel limit / dIsc), for example 25/6 → 4. The
				// per-input value uses 20 A the same way.
				uint uiMaxStrgs=Convert.ToUInt32(Math.Floor(uimaxIMessperChannel/dIscPerStrig));
				this.lblMaxKstrgsVal.Text= ""+uiMaxStrgs;
				this.lblIksVal.Text=AnlageDim.statfIk+" A";
				uint uiopt2DCanaleing=Convert.ToUInt32(Math.Floor((20)/this.dIsc));
				this.lblKStrgsvalue.Text=""+uiopt2DCanaleing;
                // Example: 22 strings at dIsc 4 give floor(25/4) = 6, and 6·5 = 30 > 22, so one
                // unit.
                if (uiMaxStrgs * iNumMaxMeasures > dNumStrgs2Measure)
				{
					iNumbStrCntrl = 1;
					this.lblNumStrCntrlVal.Text=""+1;
				}
				else
				{
					iNumbStrCntrl = 2;
					this.lblNumStrCntrlVal.Text=""+2;
				}

				int iStrCh11,iStrCh12,iStrCh13,iStrCh14,iStrCh15,iStrCh21,iStrCh22,iStrCh23,iStrCh24,iStrCh25;
				string strKstr;
				iStrCh11=0; iStrCh12=0; iStrCh13=0; iStrCh14=0; iStrCh15=0; iStrCh21=0; iStrCh22=0; iStrCh23=0; iStrCh24=0; iStrCh25=0;
				strKstr="";
				int[] iStrKstrings = new int[5];
				int iMaxStrgs;
				int iXKstrgs;
				int iYKstrgs;
				int iNStrgs;
				int iMStrgs;
				this.grpBxStrcntrl1.Visible=false;
				this.grpBxStrcntrl2.Visible=false;
				if(iNumbStrCntrl==1)
				{
					// Example with 22 strings: the channels get ceil(22/5) = 5, ceil(17/4) = 5,
					// ceil(12/3) = 4, ceil(8/2) = 4 and 4, which is 22 in all.
					Double dStrCh1=Math.Ceiling(dNumStrgs2Measure/5);
					iStrCh11=(int)dStrCh1;
					iStrKstrings=this.SortDCinputStrings(iStrCh11);
					this.getDcSortdata(iStrKstrings, out strKstr,                    out  iMaxStrgs,     out iXKstrgs,     out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_1.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 1: "+strKstr;
				
					Double dStrCh2=Math.Ceiling((dNumStrgs2Measure-iStrCh11)/4);
					iStrCh12=(int)dStrCh2;
					iStrKstrings=this.SortDCinputStrings(iStrCh12);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_2.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 2: "+strKstr;
				
					Double dStrCh3 = Math.Ceiling((dNumStrgs2Measure - iStrCh11 - iStrCh12)/3);
					iStrCh13 = (int)dStrCh3;
					iStrKstrings=this.SortDCinputStrings(iStrCh13);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_3.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 3: "+strKstr;
					
					Double dStrCh4 = Math.Ceiling((dNumStrgs2Measure - iStrCh11 - iStrCh12 - iStrCh13)/2);
					iStrCh14 = (int)dStrCh4;
					iStrKstrings=this.SortDCinputStrings(iStrCh14);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_4.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 4: "+strKstr;
	
					Double dStrCh5 = Math.Ceiling((dNumStrgs2Measure - iStrCh11 - iStrCh12 - iStrCh13 - iStrCh14)/1);
					iStrCh15 = (int)dStrCh5;
					iStrKstrings=this.SortDCinputStrings(iStrCh15);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_5.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 5: "+strKstr;
					
					this.stringsGak1label.Text = (iStrCh11 + iStrCh12 + iStrCh13 + iStrCh14 + iStrCh15).ToString() + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.grpBxStrcntrl1.Visible=true;
				}
				
				if(iNumbStrCntrl==2)
				{
					Double dStrCh6;
					// Each unit takes half the strings. The first unit works on the half as a
					// fraction and rounds up per channel, and the second unit takes what remains.
					// Example with 31 strings: the first unit gets 4, 3, 3, 3, 3 = 16 and the
					// second 3, 3, 3, 3, 3 = 15.
					Double dNumStrgsPerCntrl = dNumStrgs2Measure/2;
						
					dStrCh6=Math.Ceiling(dNumStrgsPerCntrl/5);
					iStrCh11=(int)dStrCh6;
					iStrKstrings=this.SortDCinputStrings(iStrCh11);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_1.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 1: "+strKstr;
				
					Double dStrCh7=Math.Ceiling((dNumStrgsPerCntrl-iStrCh11)/4);
					iStrCh12=(int)dStrCh7;
					iStrKstrings=this.SortDCinputStrings(iStrCh12);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_2.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 2: "+strKstr;
				
					Double dStrCh8=Math.Ceiling((dNumStrgsPerCntrl-iStrCh11-iStrCh12)/3);
					iStrCh13=(int)dStrCh8;
					iStrKstrings=this.SortDCinputStrings(iStrCh13);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_3.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 3: "+strKstr;
					
					Double dStrCh9=Math.Ceiling((dNumStrgsPerCntrl-iStrCh11-iStrCh12-iStrCh13)/2);
					iStrCh14=(int)dStrCh9;
					iStrKstrings=this.SortDCinputStrings(iStrCh14);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_4.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 4: "+strKstr;
	
					Double dStrCh10=Math.Ceiling((dNumStrgsPerCntrl-iStrCh11-iStrCh12-iStrCh13-iStrCh14)/1);
					iStrCh15=(int)dStrCh10;
					iStrKstrings=this.SortDCinputStrings(iStrCh15);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_5.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 5: "+strKstr;
					
					this.stringsGak1label.Text = (iStrCh11 + iStrCh12 + iStrCh13 + iStrCh14 + iStrCh15).ToString() + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);

					iStrCh21 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12 -iStrCh13 -iStrCh14 -iStrCh15) /5);
					iStrKstrings=this.SortDCinputStrings(iStrCh21);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_1.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 1: "+strKstr;
				
					iStrCh22 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12 -iStrCh13 -iStrCh14 -iStrCh15 -iStrCh21) /4);
					iStrKstrings=this.SortDCinputStrings(iStrCh22);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_2.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 2: "+strKstr;
				
					iStrCh23 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12 -iStrCh13 -iStrCh14 -iStrCh15 -iStrCh21 -iStrCh22) /3);
					iStrKstrings=this.SortDCinputStrings(iStrCh23);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_3.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 3: "+strKstr;
					
					iStrCh24 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12 -iStrCh13 -iStrCh14 -iStrCh15 -iStrCh21 -iStrCh22 -iStrCh23) /2);
					iStrKstrings=this.SortDCinputStrings(iStrCh24);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_4.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 4: "+strKstr;
	
					iStrCh25 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12 -iStrCh13 -iStrCh14 -iStrCh15 -iStrCh21 -iStrCh22 -iStrCh23 -iStrCh24)/1);
					iStrKstrings=this.SortDCinputStrings(iStrCh25);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_5.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 5: "+strKstr;
					
					this.grpBxStrcntrl1.Visible=true;
					this.grpBxStrcntrl2.Visible=true;
				}
			}
			// 100/12 path: two channels per unit. Channel 1 gets the half rounded up and channel 2
			// the rest, and channels 3 to 5 are hidden.
			if (iNumMaxMeasures == 2)
			{
				double dNumStrgs2Measure=this.uiStrings;
				this.lblAnzStrVal.Text = ""+this.uiStrings;
				double dIscPerStrig = this.dIsc;
				this.lblImppVal.Text=(AnlageDim.statfMppI).ToString("G3")+ " A"; 
				uint uiMaxStrgs=Convert.ToUInt32(Math.Floor(uimaxIMessperChannel/dIscPerStrig));
				this.lblMaxKstrgsVal.Text= ""+uiMaxStrgs;
				this.lblIksVal.Text=AnlageDim.statfIk+" A";
				uint uiopt2DCanaleing=Convert.ToUInt32(Math.Floor((20)/this.dIsc));
				this.lblKStrgsvalue.Text=""+uiopt2DCanaleing;
				if (uiMaxStrgs * 2 > dNumStrgs2Measure)
				{
					iNumbStrCntrl = 1;
					this.lblNumStrCntrlVal.Text=""+1;
				}
				else
				{
					iNumbStrCntrl = 2;
					this.lblNumStrCntrlVal.Text=""+2;
				}

				int iStrCh11,iStrCh12,iStrCh21,iStrCh22;
				string strKstr;
				iStrCh11=0; iStrCh12=0; iStrCh21=0; iStrCh22=0;
				strKstr="";
				int[] iStrKstrings = new int[2];
				this.grpBxStrcntrl1.Visible=false;
				this.grpBxStrcntrl2.Visible=false;
				if(iNumbStrCntrl==1)
				{
					Double dStrCh1=Math.Ceiling(dNumStrgs2Measure/2);
					iStrCh11=(int)dStrCh1;
					iStrKstrings=this.SortDCinputStrings(iStrCh11);
					int iMaxStrgs;
					int iXKstrgs;
					int iYKstrgs;
					int iNStrgs;
					int iMStrgs;
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_1.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 1: "+strKstr;
				
					Double dStrCh2=Math.Ceiling((dNumStrgs2Measure-iStrCh11));
					iStrCh12=(int)dStrCh2;
					iStrKstrings=this.SortDCinputStrings(iStrCh12);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_2.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 2: "+strKstr;

					this.lblChnl1_3.Visible = false;
					this.lblChnl1_4.Visible = false;
					this.lblChnl1_5.Visible = false;
					this.grpBxStrcntrl1.Visible=true;
				}
				
				if(iNumbStrCntrl==2)
				{
					Double dStrCh6;
					Double dNumStrgsPerCntrl = dNumStrgs2Measure/2;
						
					dStrCh6=Math.Ceiling(dNumStrgsPerCntrl/2);
					iStrCh11=(int)dStrCh6;
					iStrKstrings=this.SortDCinputStrings(iStrCh11);
					int iMaxStrgs;
					int iXKstrgs;
					int iYKstrgs;
					int iNStrgs;
					int iMStrgs;
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_1.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 1: "+strKstr;
				
					Double dStrCh7=Math.Ceiling((dNumStrgsPerCntrl-iStrCh11));
					iStrCh12=(int)dStrCh7;
					iStrKstrings=this.SortDCinputStrings(iStrCh12);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl1_2.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 2: "+strKstr;

					this.stringsGak1label.Text = (iStrCh11 + iStrCh12).ToString() + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					
					iStrCh21 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12) /2);
					iStrKstrings=this.SortDCinputStrings(iStrCh21);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_1.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 1: "+strKstr;
				
					Double dStrCh22 = (int)Math.Ceiling((dNumStrgs2Measure -iStrCh11 -iStrCh12 -iStrCh21));
					iStrKstrings=this.SortDCinputStrings(dStrCh22);
					this.getDcSortdata(iStrKstrings, out strKstr,out iMaxStrgs,out iXKstrgs,out iYKstrgs, out iNStrgs, out iMStrgs);
					this.lblChnl2_2.Text=StaticMethods.rm.GetString("Messkanal",StaticMethods.culture)+" 2: "+strKstr;

					this.lblChnl1_3.Visible = false;
					this.lblChnl1_4.Visible = false;
					this.lblChnl1_5.Visible = false;
					this.lblChnl2_3.Visible = false;
					this.lblChnl2_4.Visible = false;
					this.lblChnl2_5.Visible = false;
					this.grpBxStrcntrl1.Visible=true;
					this.grpBxStrcntrl2.Visible=true;
				}
			}
		}

		
        
		/// <summary>
		/// Spreads one channel's strings over the DC inputs with ceiling steps, so the larger
		/// counts come first. The 250/30 has 6 inputs and every other option 5. Example: 7 strings
		/// on 5 inputs give 2, 2, 1, 1, 1.
		/// </summary>
		private int[] SortDCinputStrings(double dStrgsMeasChnl)
		{
			int iDCins=0;
			int iNumDCIns = 5;
           
			
			bool bIsCombiBox = (cmbConnOptions.SelectedItem!=null)?cmbConnOptions.SelectedItem.ToString().Equals(strAnschlussStringCtrl25030):false;
			if(bIsCombiBox) iNumDCIns = 6;
			int[] StrKombi = new int[iNumDCIns];
			for(int i=0; i < iNumDCIns; i++)
			{
				StrKombi[i] = (int)Math.Ceiling((dStrgsMeasChnl - iDCins)/(iNumDCIns - i));
				iDCins = iDCins + StrKombi[i];
			}
			return StrKombi;
		}
		
		/// <summary>
		/// Builds the text for one channel's inputs. Inputs holding the leading count are counted
		/// in iXkombis with iNstrgs strings, and the others in iYKombis with iMstrgs, the last
		/// smaller count. Example: [2,2,1,1,1] reads 2 inputs of 2 strings + 3 inputs of 1 string =
		/// 7. When the smaller count is 0, as in [1,1,1,0,0], only the first term is shown: 3
		/// inputs of 1 string = 3.
		/// </summary>
		private void getDcSortdata(int[] iStrKombis, out string strKstrText, out int imaxStrgs, out int iXkombis, out int iYKombis, out int iNstrgs, out int iMstrgs)
		{
			iXkombis = iYKombis =iMstrgs = iNstrgs = imaxStrgs = 0;
			int iNumDcIns = 5;
			bool bIsCombiBox = (cmbConnOptions.SelectedItem!=null)?cmbConnOptions.SelectedItem.ToString().Equals(strAnschlussStringCtrl25030):false;
			if(bIsCombiBox) iNumDcIns = 6;
			for(int i = 0; i < iNumDcIns;i++)
			{
				if(iStrKombis[i] >= iNstrgs)
				{
					imaxStrgs = iStrKombis[i];
					iNstrgs = iStrKombis[i];
					iXkombis = iXkombis + 1;
				}
				else
				{
					iMstrgs = iStrKombis[i];
					iYKombis = iYKombis + 1;
				}					
			}
			int iKanalsreng = 0;
			if(iYKombis == 0 || iMstrgs == 0)
			{
				iKanalsreng = iXkombis * iNstrgs;
				strKstrText = iXkombis+" "+SetStringEingangText(iXkombis)+" "+iNstrgs+SetStringText(iNstrgs)+"= "+iKanalsreng+" "+StaticMethods.rm.GetString("Strings",StaticMethods.culture);
			}
			else
			{
				iKanalsreng = iXkombis * iNstrgs + iYKombis * iMstrgs;
				strKstrText = iXkombis+" "+SetStringEingangText(iXkombis)+" "+iNstrgs+SetStringText(iNstrgs)+" +  "+ iYKombis+" "+SetStringEingangText(iYKombis)+" "+iMstrgs+SetStringText(iMstrgs)+"= "+iKanalsreng+" "+StaticMethods.rm.GetString("Strings",StaticMethods.culture);
			}
		}
		
		/// <summary>
		/// Uses the singular resource for exactly one and the plural otherwise; the returned text
		/// starts with a space.
		/// </summary>
		private string SetStringText( int iStringanzahlIn)
		{
			string strText = "";
			if (iStringanzahlIn == 1)
			{
				strText = " "+StaticMethods.rm.GetString("String",StaticMethods.culture);
			}
			else
			{
				strText = " "+StaticMethods.rm.GetString("Strings",StaticMethods.culture);
			}
			return strText;
		}
		private string SetStringEingangText(int iInputAnzahlIn)
		{
			string strText = "";
			if (iInputAnzahlIn == 1)
			{
				strText = StaticMethods.rm.GetString("Eingang",StaticMethods.culture);
			}
			else
			{
				strText = StaticMethods.rm.GetString("Eingänge",StaticMethods.culture);
			}
			return strText;
		}
		
		/// <summary>
		/// Before switching to group 1 it stores this group's values in anlDim; a click on the tab
		/// of the group already shown does nothing.
		/// </summary>
		private void labelIG1_Click(object sender, System.EventArgs e)
		{
			if(this.uiId!=1)
			{
				this.SetActCableDimValToAnlDim();
				this.myform.SetActView(1);
			}
		}
		
		private void labelIG2_Click(object sender, System.EventArgs e)
		{
			this.activateKabelber2();
		}
		/// <summary>
		/// Switches to group 2 after storing this group's values. Coming from group 1, it copies
		/// the module length into group 2 while that box still reads 1, and always when
		/// ModCalc.bResetCableLengths is set; the grid length from group 1 is copied under the same
		/// condition. The reset flag is cleared here only when Form1.iWrcombis is 1, otherwise it
		/// stays set for group 3.
		/// </summary>
		public void activateKabelber2()
		{
			if(this.uiId!=2)
			{
                // Convert.ToInt32 throws on text that is not a number; the change handlers keep
                // the length boxes numeric.
                int iLength = System.Convert.ToInt32(this.ModCableLength.Text);
				this.SetActCableDimValToAnlDim();
				this.myform.SetActView(2);
				if((this.uiId==1 && System.Convert.ToInt32(this.myform.kabelBer2.ModCableLength.Text)==1) || ModCalc.bResetCableLengths)
				{
					this.myform.kabelBer2.ModCableLength.Text=iLength.ToString();
				}
				int iWRLength=System.Convert.ToInt32(this.myform.kabelBer1.WRCableLength.Text);
				if((this.uiId==1 && System.Convert.ToInt32(this.myform.kabelBer2.WRCableLength.Text)==1) || ModCalc.bResetCableLengths)
				{
					this.myform.kabelBer2.WRCableLength.Text=iWRLength.ToString();
                }
                if (ModCalc.bResetCableLengths && Form1.iWrcombis == 1)
                    ModCalc.bResetCableLengths = false;
			}
		}
		private void labelIG3_Click(object sender, System.EventArgs e)
		{
			this.activateKabelber3();
		}
		/// <summary>
		/// Same as activateKabelber2 for group 3, but it copies only when called from group 2 and
		/// group 3's box still reads 1 or the reset flag is set. The reset flag is cleared whenever
		/// it is set.
		/// </summary>
		private void activateKabelber3()
		{
			if(this.uiId!=3)
			{
				int iLength=System.Convert.ToInt32(this.ModCableLength.Text);
				this.SetActCableDimValToAnlDim();
				this.myform.SetActView(3);
				if(this.uiId==2 && (System.Convert.ToInt32(this.myform.kabelBer3.ModCableLength.Text)==1 || ModCalc.bResetCableLengths))
				{
					this.myform.kabelBer3.ModCableLength.Text=iLength.ToString();
				}
				int iWRLength=System.Convert.ToInt32(this.myform.kabelBer1.WRCableLength.Text);
				if(this.uiId==2 && (System.Convert.ToInt32(this.myform.kabelBer3.WRCableLength.Text)==1 || ModCalc.bResetCableLengths))
				{
					this.myform.kabelBer3.WRCableLength.Text=iWRLength.ToString();
				}
				if(ModCalc.bResetCableLengths)
					ModCalc.bResetCableLengths = false;
			}
		}
		/// <summary>
		/// Writes this group's remembered values into anlDim under index uiId−1.
		/// </summary>
		public void SetActCableDimValToAnlDim()
		{
			this.anlDim.SetCableDimValues((int)this.uiId-1,
				this.bRememberBoxUsed,
				this.iRememberOptionIndexUsed,
				this.uiRememberModCableLength,this.uiRememberGakCableLength,this.uiRememberWRCableLength,
				this.iRememberNumGakCable,this.sRememberModSec.ToString(),this.sRememberGakSec.ToString(),
				this.sRememberWrSec.ToString(), this.uiRememberWRNumCablePairs);
		}
		
		/// <summary>
		/// Lets through digits and backspace (char 8) and swallows every other key by setting
		/// Handled.
		/// </summary>
		private void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar<'0'||e.KeyChar>'9')&&e.KeyChar!=8)
			{
				e.Handled=true;			
			}
		}
		
		/// <summary>
		/// Captures the control before the print dialog opens, so the dialog is not part of the
		/// picture; the page is printed only on OK.
		/// </summary>
		private void lblPrintVerschvorschl_Click(object sender, System.EventArgs e)
		{
			CaptureVerschScreen();
			printDialog1.Document = printVerschaltung;
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				printVerschaltung.Print();
			}

		}
		
		/// <summary>
		/// Copies the control's on-screen pixels into memoryImage1 with BitBlt. The source starts
		/// 28 pixels down, the copied height is the client height minus 50, and the copy lands at
		/// the top of the bitmap. Both device contexts are released before their Graphics objects
		/// are disposed, as GetHdc requires.
		/// </summary>
		private void CaptureVerschScreen()
		{
			Graphics myGraphics = this.CreateGraphics();
			Size s = this.Size;

			if(memoryImage1 != null)
				memoryImage1.Dispose();
			// 32bpp ARGB: Mono's libgdiplus crashes in RotateFlip (PrintPage) on the PArgb bitmap made after a Graphics.
			memoryImage1 = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
			Graphics memoryGraphics = Graphics.FromImage(memoryImage1);
			IntPtr dc1 = myGraphics.GetHdc();
			IntPtr dc2 = memoryGraphics.GetHdc();
			BitBlt(dc2, 0, 0, ClientRectangle.Width, this.ClientRectangle.Height -50, dc1, 0, 28, 13369376);
			myGraphics.ReleaseHdc(dc1);
			memoryGraphics.ReleaseHdc(dc2);
			myGraphics.Dispose();
			memoryGraphics.Dispose();
		}

		/// <summary>
		/// RotateFlip turns memoryImage1 in place, so every page event rotates it another 90
		/// degrees; a fresh capture before each print keeps it at one turn. The image is drawn at
		/// 20, 35 in page units.
		/// </summary>
		private void printVerschaltung_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			memoryImage1.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
			e.Graphics.DrawImage(memoryImage1, 20, 35);
		}

		/// <summary>
		/// Shows the grid panel only while the checkbox is ticked.
		/// </summary>
		private void cbAcUvEanbled_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cbAcUvEanbled.Checked)
			{
				panelUvGrid.Visible = true;
			}
			else
			{
				panelUvGrid.Visible = false;
			}
		}

		/// <summary>
		/// Rebuilds the option list from substrings of the inverter's option text, in a fixed
		/// order; iRememberOptionIndexUsed refers to positions in this order. Matching is by
		/// substring, so a text containing DcBox6012Hinw adds both DC-Box entries. The 100/12 is
		/// offered only while dIsc·uiStrings stays below 200, for example 20 strings at 9 A (180)
		/// but not at 10 A, so dIsc and uiStrings must be set first.
		/// </summary>
		private void SetcmbConnItems(string strWrConOpt)
		{
            this.cmbConnOptions.Items.Clear();
            if(strWrConOpt.Contains("Direkt"))
			cmbConnOptions.Items.Add(strAnschlussDirekt);
            if (strWrConOpt.Contains("GAK"))
			cmbConnOptions.Items.Add(strAnschlussGAK);
            if (strWrConOpt.Contains("FSB1530"))
			cmbConnOptions.Items.Add(strAnschlussFSB1530);
            if (strWrConOpt.Contains("FSB4060"))
			cmbConnOptions.Items.Add(strAnschlussFSB4060);
            if (strWrConOpt.Contains("DcBox6012"))
			cmbConnOptions.Items.Add(strAnschlussDCBox6012);
            if (strWrConOpt.Contains("DcBox6012Hinw"))
			cmbConnOptions.Items.Add(strAnschlussDCBox6012Hinw);
            if (strWrConOpt.Contains("StrCntrl12525"))
			cmbConnOptions.Items.Add(strAnschlussStringCtrl12525);
            if (strWrConOpt.Contains("StrCntrl10012") && this.dIsc * this.uiStrings < 200)
			cmbConnOptions.Items.Add(strAnschlussStringCtrl10012);
            if (strWrConOpt.Contains("StrCntrl25030"))
			cmbConnOptions.Items.Add(strAnschlussStringCtrl25030);
            // The 250/25 entry is added whatever the check returns; the check refreshes the
            // distribution labels when it reaches CalcToMuchStrings.
            if (strWrConOpt.Contains("StrCntrl25025"))
            {
                string strError;
                string strExpl;
                int iRes25025 = this.IsStringControl25025Possible(1, out strError, out strExpl);
                cmbConnOptions.Items.Add(strAnschlussStringCtrl25025);
            }

		}
				
		/// <summary>
		/// Applies a newly selected connection option. It hides the distribution link and rebuilds
		/// the section lists, keeping current selections. Then, per option, it sets box usage, the
		/// cable-pair selector, box counts, strings per box, pictures and the message in GakError.
		/// A refused string-control or DC-Box option sets SelectedIndex to 0, which re-enters this
		/// handler for item 0. The outer call then still writes its own message afterwards, so the
		/// reason stays visible.
		/// </summary>
		private void cmbConnOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			pictbxVerschaltung.Visible = false;
			labelClickVerschaltung.Visible = false;
			bStringCntrlVerVorsch = false;
			// Runs before the option-specific steps, so the section lists match the new option
			// even when that option is then refused.
			this.SetCableSizes(false,"","","");
			string strError;
			string strExpl;
            int  iRes12525,iRes25025,iRes25030;
            int iRes10012;
			// String-control 125/25 allows one cable pair only. Check result 2 shows two units
			// with the strings split (the odd one goes to the first), 1 shows one unit, and 0
			// falls back to item 0.
			if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl12525))
			{
				int iNumGakCable = this.cmbConnOptions.SelectedIndex;
				this.SetUseNumGakCable(false);

				this.bRememberBoxUsed = true;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = true;
				this.SetNumGakCable(1);
				this.NumGakCable.SelectedIndex = 0;
                iRes12525 = this.IsStringControl12525Possible(1, out strError, out strExpl);
				if (iRes12525==2)
				{
					// The check returns the plain 'more than 25' text or the formatted
					// channel-current text when a distribution is needed; both show the link to
					// the distribution panel.
					if(strError.Equals(StaticMethods.rm.GetString("InfoMoreThan25Strings", StaticMethods.culture)))
					{
						strError = String.Format(StaticMethods.rm.GetString("InfoMoreThan25Strings", StaticMethods.culture),"");
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					if(strError.Equals(String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC", StaticMethods.culture),"","25")))
					{
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					this.GakError.Text = strError+"\r\n"+strExpl;
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = "1x";
					this.NumDcIso1.Visible = true;
					this.NumDcIso2.Visible = true;
					this.stringsGak1label.Visible = true;
					this.stringsGak2label.Visible = true;
					this.stringsGak1label.Text = (this.uiStrings / 2 + this.uiStrings % 2) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak2label.Text = (this.uiStrings / 2) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.SetPictureBox(GAKTypes.eGAKStringControl, 2);
				}
				else if (iRes12525==1)
				{
					// The 'max 50' text comes back when more than 25 strings still fit on one
					// unit, and that case also offers the distribution.
					if(strError.Equals(StaticMethods.rm.GetString("InfoMax50Strings", StaticMethods.culture)))
					{
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = "";
					this.NumDcIso1.Visible = true;
					this.NumDcIso2.Visible = false;
					this.stringsGak1label.Visible = true;
					this.stringsGak2label.Visible = false;
					this.stringsGak1label.Text = this.uiStrings + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak2label.Text = "";
					this.SetPictureBox(GAKTypes.eGAKStringControl, 1);
				}
				else
				{
					this.cmbConnOptions.SelectedIndex = 0;
					this.iRememberOptionIndexUsed = 0;
				}
				this.GakError.Text = strError+"\r\n"+strExpl;
				this.GakError.Visible = true;
			}

            else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl10012))
            {
                // 100/12 follows the same pattern as the 125/25, using the 12-string and 24-string
                // texts.
                int iNumGakCable = this.cmbConnOptions.SelectedIndex;
                this.SetUseNumGakCable(false);

                this.bRememberBoxUsed = true;
                this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

                this.panelGakWR.Visible = true;
                this.SetNumGakCable(1);
                this.NumGakCable.SelectedIndex = 0;
                iRes10012 = this.IsStringControl10012Possible(1, out strError, out strExpl);
                if (iRes10012 == 2)
                {
                    if (strError.Equals(StaticMethods.rm.GetString("InfoMoreThan12Strings", StaticMethods.culture)))
                    {
                        strError = String.Format(StaticMethods.rm.GetString("InfoMoreThan12Strings", StaticMethods.culture), "");
                        pictbxVerschaltung.Visible = true;
                        labelClickVerschaltung.Visible = true;
                    }
                    if (strError.Equals(String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC", StaticMethods.culture), "", "20")))
                    {
                        pictbxVerschaltung.Visible = true;
                        labelClickVerschaltung.Visible = true;
                    }
                    this.GakError.Text = strError + "\r\n" + strExpl;
                    this.NumDcIso1.Text = "1x";
                    this.NumDcIso2.Text = "1x";
                    this.NumDcIso1.Visible = true;
                    this.NumDcIso2.Visible = true;
                    this.stringsGak1label.Visible = true;
                    this.stringsGak2label.Visible = true;
                    this.stringsGak1label.Text = (this.uiStrings / 2 + this.uiStrings % 2) + " " + StaticMethods.rm.GetString("Strings", StaticMethods.culture);
                    this.stringsGak2label.Text = (this.uiStrings / 2) + " " + StaticMethods.rm.GetString("Strings", StaticMethods.culture);
                    this.SetPictureBox(GAKTypes.eGAKStringContro10012, 2);
                }
                else if (iRes10012 == 1)
                {
                    if (strError.Equals(StaticMethods.rm.GetString("InfoMax24Strings", StaticMethods.culture)))
                    {
                        pictbxVerschaltung.Visible = true;
                        labelClickVerschaltung.Visible = true;
                    }
                    this.NumDcIso1.Text = "1x";
                    this.NumDcIso2.Text = "";
                    this.NumDcIso1.Visible = true;
                    this.NumDcIso2.Visible = false;
                    this.stringsGak1label.Visible = true;
                    this.stringsGak2label.Visible = false;
                    this.stringsGak1label.Text = this.uiStrings + " " + StaticMethods.rm.GetString("Strings", StaticMethods.culture);
                    this.stringsGak2label.Text = "";
                    this.SetPictureBox(GAKTypes.eGAKStringContro10012, 1);
                }
                else
                {
                    this.cmbConnOptions.SelectedIndex = 0;
                    this.iRememberOptionIndexUsed = 0;
                }
                this.GakError.Text = strError + "\r\n" + strExpl;
                this.GakError.Visible = true;
            }


			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25025))
			{
				// 250/25 follows the same pattern; here the pair list is set before its panel is
				// hidden.
				int iNumGakCable = this.cmbConnOptions.SelectedIndex;
				this.SetNumGakCable(1);
				this.NumGakCable.SelectedIndex = 0;
				this.SetUseNumGakCable(false);

				this.bRememberBoxUsed = true;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = true;

                iRes25025 = this.IsStringControl25025Possible(1, out strError, out strExpl);
				if (iRes25025==2)
				{
					if(strError.Equals(StaticMethods.rm.GetString("InfoMoreThan25Strings", StaticMethods.culture)))
					{
						strError = String.Format(StaticMethods.rm.GetString("InfoMoreThan25Strings", StaticMethods.culture),"250/25");
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					if(strError.Equals(String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC", StaticMethods.culture),"","50")))
					{
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = "1x";
					this.NumDcIso1.Visible = true;
					this.NumDcIso2.Visible = true;
					this.stringsGak1label.Text = (this.uiStrings / 2 + this.uiStrings % 2) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak1label.Visible = true;
					this.stringsGak2label.Text = (this.uiStrings / 2) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak2label.Visible = true;
					this.SetPictureBox(GAKTypes.eGAKStringContro25025, 2);
				}
				else if (iRes25025==1)
				{
					if(strError.Equals(StaticMethods.rm.GetString("InfoMax50Strings", StaticMethods.culture)))
					{
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = "";
					this.NumDcIso1.Visible = true;
					this.NumDcIso2.Visible = false;
					this.stringsGak1label.Text = this.uiStrings + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak1label.Visible = true;
					this.stringsGak2label.Text = "";
					this.stringsGak2label.Visible = false;
					this.SetPictureBox(GAKTypes.eGAKStringContro25025, 1);
				}
				else
				{
					this.cmbConnOptions.SelectedIndex = 0;
					this.iRememberOptionIndexUsed = 0;
				}
				this.GakError.Text = strError+"\r\n"+strExpl;
				this.GakError.Visible = true;
			}

			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussStringCtrl25030))
			{
				// 250/30 follows the same pattern; the 'more than 25' text is replaced by the
				// 'more than a number' text with 250/30 and 30.
				int iNumGakCable = this.cmbConnOptions.SelectedIndex;
				this.SetNumGakCable(1);
				this.NumGakCable.SelectedIndex = 0;
				this.SetUseNumGakCable(false);

				this.bRememberBoxUsed = true;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = true;

                iRes25030 = this.IsStringControl25030Possible(1, out strError, out strExpl);
				if (iRes25030==2)
				{
					if(strError.Equals(StaticMethods.rm.GetString("InfoMoreThan25Strings", StaticMethods.culture)))
					{
						strError = String.Format(StaticMethods.rm.GetString("InfoMoreThanNumberStrings", StaticMethods.culture),"250/30","30");
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					if(strError.Equals(String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC", StaticMethods.culture),"","50")))
					{
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = "1x";
					this.NumDcIso1.Visible = true;
					this.NumDcIso2.Visible = true;
					this.stringsGak1label.Text = (this.uiStrings / 2 + this.uiStrings % 2) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak1label.Visible = true;
					this.stringsGak2label.Text = (this.uiStrings / 2) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak2label.Visible = true;
					this.SetPictureBox(GAKTypes.eGAKStringContro25030, 2);
				}
				else if (iRes25030==1)
				{
					if(strError.Equals(StaticMethods.rm.GetString("InfoMax50Strings", StaticMethods.culture)))
					{
						pictbxVerschaltung.Visible = true;
						labelClickVerschaltung.Visible = true;
					}
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = "";
					this.NumDcIso1.Visible = true;
					this.NumDcIso2.Visible = false;
					this.stringsGak1label.Text = this.uiStrings + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak1label.Visible = true;
					this.stringsGak2label.Text = "";
					this.stringsGak2label.Visible = false;
					this.SetPictureBox(GAKTypes.eGAKStringContro25030, 1);
				}
				else
				{
					this.cmbConnOptions.SelectedIndex = 0;
					this.iRememberOptionIndexUsed = 0;
				}
				this.GakError.Text = strError+"\r\n"+strExpl;
				this.GakError.Visible = true;
			}
			else if (cmbConnOptions.SelectedItem.Equals(strAnschlussGAK))
			{
				// GAK: string-control inverters get up to 4 pairs and keep the stored pair index.
				// Inverter ids 9 to 18 get 6 pair choices starting at the first, and all others a
				// single pair. The pair selector is shown.
				bVerschVorschshowed=false;
				if(bIsStrCntrlWr)
				{
					if(this.iNumGakCable<0)
					{
						this.iNumGakCable=0;
					}
					this.SetNumGakCable(4);
					this.NumGakCable.SelectedIndex = this.iNumGakCable;
				}
				else
				{
					if(this.uiWRId>=9 && this.uiWRId<=18)
					{
						this.SetNumGakCable(6);
					}
					else
					{
						this.SetNumGakCable(1);
					}
					this.NumGakCable.SelectedIndex = 0;
				}
				this.SetUseNumGakCable(true);
			
				this.bRememberBoxUsed = true;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = true;
				this.NumDcIso1.Text = "";
				this.NumDcIso2.Text = "";
				this.NumDcIso1.Visible = false;
				this.NumDcIso2.Visible = false;
				this.stringsGak1label.Text = "";
				this.stringsGak1label.Visible = false;
				this.stringsGak2label.Text = "";
				this.stringsGak2label.Visible = false;
				this.GakError.Text = "";
				this.GakError.Visible = true;
				this.SetPictureBox(GAKTypes.eGAKGAK, 1);
			}
			else if(cmbConnOptions.SelectedItem.Equals(strAnschlussDirekt))
			{
				// Direct connection: no box panel, one pair, no box picture.
				bVerschVorschshowed=false;
				this.SetUseNumGakCable(false);
				this.SetNumGakCable(1);
				this.NumGakCable.SelectedIndex = 0;
				this.bRememberBoxUsed = false;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = false;
				this.NumDcIso1.Text = "";
				this.NumDcIso2.Text = "";
				this.NumDcIso1.Visible = false;
				this.NumDcIso2.Visible = false;
				this.stringsGak1label.Text = "";
				this.stringsGak1label.Visible = false;
				this.stringsGak2label.Text = "";
				this.stringsGak2label.Visible = false;
				this.GakError.Text = "";
				this.GakError.Visible = true;
				this.SetPictureBox(GAKTypes.eGAKNone, 0);
                // More than 6 strings cannot be connected directly, so the selection switches to
                // the DC-Box 60/12. If that text is not in the list, the selection stays (Mono would clear it).
                if(!IsDirectPossible(out strError) && cmbConnOptions.Items.Contains(strAnschlussDCBox6012))
                {
                    cmbConnOptions.SelectedItem = strAnschlussDCBox6012;
                }
			}
			else if(cmbConnOptions.SelectedItem.Equals(strAnschlussDCBox6012) || cmbConnOptions.SelectedItem.Equals(strAnschlussDCBox6012Hinw))
			{
				bVerschVorschshowed=false;
				this.SetUseNumGakCable(false);
				this.SetNumGakCable(1);
				this.NumGakCable.SelectedIndex = 0;
				this.bRememberBoxUsed = true;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = true;

				// DC-Box 60/12: on success, family 0 gets a note, a per-box capacity above 12 adds
				// another note line, and the box counts and picture are set.
				bool bIsDcBoxPossibleFl = IsDcBox6012Possible(out strError);
				if(!bIsDcBoxPossibleFl)
				{
					this.cmbConnOptions.SelectedIndex = 0;
					this.iRememberOptionIndexUsed = 0;
				}
				else
				{
					// Family 0 inverters get a note in addition to the DC-Box text.
					if(uiWRFamily == 0)
						strError = String.Format("{0}: {1}", StaticMethods.rm.GetString("LabelBeachte",StaticMethods.culture),StaticMethods.rm.GetString("ErrorNoDCFreischalter",StaticMethods.culture));
					uint uiBoxes, uiStringsBox1, uiStringsOtherBoxes, uiMaxStringsPerBox;
					this.GetNumStringsForDCIso(out uiBoxes, out uiMaxStringsPerBox, out uiStringsBox1, out uiStringsOtherBoxes);
					if(uiMaxStringsPerBox > 12)
					{
						strError += (strError == "" ? "" : "\r\n") + StaticMethods.rm.GetString("LabelBeachte",StaticMethods.culture)+": "+StaticMethods.rm.GetString("InfoMax12Strings",StaticMethods.culture);
					}
					this.SetNumBoxesAndStringsPerBox(true);
				}
				this.GakError.Text = strError;
				this.GakError.Visible = true;
				
			}
			else if(cmbConnOptions.SelectedItem.Equals(strAnschlussFSB1530) || cmbConnOptions.SelectedItem.Equals(strAnschlussFSB4060))
			{
				// FSB boxes: the check that runs follows bIsBigDcBoxWR. On success the box counts
				// and picture are set; on failure the option stays selected and the message is
				// shown.
				bVerschVorschshowed=false;
				this.SetUseNumGakCable(false);
				this.SetNumGakCable(1);
				this.NumGakCable.SelectedIndex = 0;
				this.bRememberBoxUsed = true;
				this.iRememberOptionIndexUsed = this.cmbConnOptions.SelectedIndex;

				this.panelGakWR.Visible = true;
				
				if(this.bIsBigDcBoxWR)
				{
					bool bIsDcBoxPossibleFl = IsBigDcIsolationPossible(out strError);
					if(bIsDcBoxPossibleFl)
					{
						this.SetNumBoxesAndStringsPerBox(false);
					}
					this.GakError.Text = strError;
					this.GakError.Visible = true;
				}
				else
				{
					bool bIsDcBoxPossibleFl = IsLittleDcIsolationPossible(out strError);
					if(bIsDcBoxPossibleFl)
					{
						this.SetNumBoxesAndStringsPerBox(false);
					}
					this.GakError.Text = strError;
					this.GakError.Visible = true;
				}
			}
		}
	
		/// <summary>
		/// Allows at most 6 strings on the direct connection; strError is always empty.
		/// </summary>
		private bool IsDirectPossible(out string strError)
		{
			strError="";
			return this.uiStrings<=6;
		}
		/// <summary>
		/// Fills NumGakCable with '1' up to uiNumGakCable, but only when the count differs, so an
		/// existing selection survives a call with the same count. Index 0 means one pair.
		/// </summary>
		private void SetNumGakCable(uint uiNumGakCable)
		{	
			if(this.NumGakCable.Items.Count!=uiNumGakCable)
			{
				this.NumGakCable.Items.Clear();
				for(int i=1;i<=uiNumGakCable;i++)
				{
					this.NumGakCable.Items.Add(i.ToString());
				}
			}
		}
		/// <summary>
		/// Returns 0 when the 125/25 cannot be used (dIsc above 20 or Ull above 530), 2 when two
		/// units are needed and 1 when one suffices, and puts the reason in strError. The first
		/// group of tests compares the strings with 5 channels times floor(25/dIsc): above 5 A at
		/// most 4 strings fit a 25 A channel, so more than 20 strings need two units. Likewise the
		/// limit is 15 strings above 6.25 A, 10 above 8.33 A and 5 above 12.5 A. Every call shown
		/// passes 1 for uiNumStringControl.
		/// </summary>
		private int IsStringControl12525Possible(uint uiNumStringControl, out string strError,out string strExpl)
		{
			if((this.dIsc) > 20)
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoMax20A",StaticMethods.culture),"");
				strExpl="";
				return 0;
			}
			else if((this.dUll) > 530)
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoDcBoxU",StaticMethods.culture),this.strAnschlussStringCtrl12525,"530 V");
				strExpl="";
				return 0;
			}
			if((this.uiStrings > 20 * uiNumStringControl  && this.dIsc > 5)||
				(this.uiStrings > 15 * uiNumStringControl  && this.dIsc > 6.25)||
				(this.uiStrings > cuiWRSCWRStop * uiNumStringControl  && this.dIsc > 8.333333333333334)||
				(this.uiStrings > 5 * uiNumStringControl  && this.dIsc > 12.5))
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC",StaticMethods.culture),"","25");
				strExpl="";
				int iNumbStrgescntrl = 0;
				CalcToMuchStrings(25,out iNumbStrgescntrl);
				return 2;
			}
			else if (this.uiStrings > 25 * uiNumStringControl && !(this.uiStrings > 20 * uiNumStringControl  && this.dIsc > 5))
			{
				int iiRes = 0;
				int iNumbStrgescntrl = 0;
				CalcToMuchStrings(25,out iNumbStrgescntrl);
				string strInfo255 = StaticMethods.rm.GetString("InfoMoreThan25Strings",StaticMethods.culture);
				string strInfo50100 = StaticMethods.rm.GetString("InfoMax50Strings",StaticMethods.culture);
				if (iNumbStrgescntrl == 1)
				{
					strError = strInfo50100;
					strExpl="";
					iiRes=1;
				}
				else
				{
					strError = strInfo255;
					strExpl="";
					iiRes=2;
				}
				return iiRes;
			}
			else
			{
				strError="";
				strExpl="";
				return 1;
			}
		}
        /// <summary>
        /// Returns 0 when dIsc is above 20 or Ull above 600 V. More than 12 strings go to
        /// CalcToMuchStrings with a 50 A channel, which uses two channels per unit while the 100/12
        /// is selected and returns 1 or 2. Up to 12 strings give 1. Example: 20 strings at 9 A give
        /// floor(50/9) = 5, and 5·2 = 10 is not above 20, so the result is 2.
        /// </summary>
        private int IsStringControl10012Possible(uint uiNumStringControl, out string strError, out string strExpl)
        {
            if ((this.dIsc > 20))
            {
                strError = String.Format(StaticMethods.rm.GetString("InfoMax20A", StaticMethods.culture), "100/12");
                strExpl = "";
                return 0;
            }
            else if ((this.dUll) > 600)
            {
                strError = String.Format(StaticMethods.rm.GetString("InfoNeed2pieces", StaticMethods.culture), this.strAnschlussStringCtrl10012);
                strExpl = String.Format(StaticMethods.rm.GetString("InfoDcBoxU", StaticMethods.culture), this.strAnschlussStringCtrl10012, "600 V");
                return 0;
            }
            if (this.uiStrings > 12 * uiNumStringControl && this.dIsc > 25)
            {
                strError = String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC", StaticMethods.culture), "", "50");
                strExpl = "";
                int iNumbStrgescntrl = 0;
                CalcToMuchStrings(50, out iNumbStrgescntrl);
                return 2;
            }
            else if (this.uiStrings > 12 * uiNumStringControl && !(this.uiStrings > 12 * uiNumStringControl && this.dIsc > 20))
            {
                int iiRes = 0;
                int iNumbStrgescntrl = 0;
                CalcToMuchStrings(50, out iNumbStrgescntrl);
                string strInfo255 = StaticMethods.rm.GetString("InfoMoreThan12Strings", StaticMethods.culture);
                string strInfo5012 = StaticMethods.rm.GetString("InfoMax24Strings", StaticMethods.culture);
                if (iNumbStrgescntrl == 1)
                {
                    strError = strInfo5012;
                    strExpl = "";
                    iiRes = 1;
                }
                else
                {
                    strError = strInfo255;
                    strExpl = "";
                    iiRes = 2;
                }
                return iiRes;
            }
            else
            {
                strError = "";
                strExpl = "";
                return 1;
            }
        }
		/// <summary>
		/// Returns 0 when dIsc is above 20 or Ull above 1000 V. The channel test uses 50 A: more
		/// than 20 strings above 10 A, 15 above 12.5 A or 10 above 16.67 A need two units.
		/// Otherwise more than 25 strings let CalcToMuchStrings choose 1 or 2.
		/// </summary>
		private int IsStringControl25030Possible(uint uiNumStringControl, out string strError,out string strExpl)
		{
			if((this.dIsc) > 20)
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoMax20A",StaticMethods.culture),"250/30");
				strExpl="";
				return 0;
			}
			else if((this.dUll) > 1000)
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoNeed2pieces",StaticMethods.culture),this.strAnschlussStringCtrl25030);
				strExpl = String.Format(StaticMethods.rm.GetString("InfoDcBoxU",StaticMethods.culture),this.strAnschlussStringCtrl25030, "1000 V");
				return 0;
			}
			if((this.uiStrings > 20 * uiNumStringControl  && this.dIsc > 10)||
				(this.uiStrings > 15 * uiNumStringControl  && this.dIsc > 12.5)||
				(this.uiStrings > cuiWRSCWRStop * uiNumStringControl  && this.dIsc > 16.666666666666668)||
				(this.uiStrings > 5 * uiNumStringControl  && this.dIsc > 25))
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC",StaticMethods.culture),"","50");
				strExpl="";
				int iNumbStrgescntrl = 0;
				CalcToMuchStrings(50,out iNumbStrgescntrl);
				return 2;
			}
			else if (this.uiStrings > 25 * uiNumStringControl && !(this.uiStrings > 20 * uiNumStringControl  && this.dIsc > 20))
			{
				int iiRes = 0;
				int iNumbStrgescntrl = 0;
				CalcToMuchStrings(50,out iNumbStrgescntrl);
				string strInfo255 = StaticMethods.rm.GetString("InfoMoreThan25Strings",StaticMethods.culture);
				string strInfo255030 = StaticMethods.rm.GetString("InfoMax50Strings",StaticMethods.culture);
				if (iNumbStrgescntrl == 1)
				{
					strError = strInfo255030;
					strExpl="";
					iiRes=1;
				}
				else
				{
					strError = strInfo255;
					strExpl="";
					iiRes=2;
				}
				return iiRes;
			}
			else
			{
				strError="";
				strExpl="";
				return 1;
			}
		}
		/// <summary>
		/// Same limits as the 250/30, except that an Ull above 600 V already excludes this unit.
		/// </summary>
		private int IsStringControl25025Possible(uint uiNumStringControl, out string strError,out string strExpl)
		{
			if((this.dIsc) > 20)
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoMax20A",StaticMethods.culture),"250/25");
				strExpl="";
				return 0;
			}
			else if((this.dUll) > 600)
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoNeed2pieces",StaticMethods.culture),this.strAnschlussStringCtrl25025);
				strExpl = String.Format(StaticMethods.rm.GetString("InfoDcBoxU",StaticMethods.culture),this.strAnschlussStringCtrl25025, "600 V");
				return 0;
			}
			if((this.uiStrings > 20 * uiNumStringControl  && this.dIsc > 10)||
				(this.uiStrings > 15 * uiNumStringControl  && this.dIsc > 12.5)||
				(this.uiStrings > cuiWRSCWRStop * uiNumStringControl  && this.dIsc > 16.666666666666668)||
				(this.uiStrings > 5 * uiNumStringControl  && this.dIsc > 25))
			{
				strError = String.Format(StaticMethods.rm.GetString("InfoChannal25A1SC",StaticMethods.culture),"","50");
				strExpl="";
				int iNumbStrgescntrl = 0;
				CalcToMuchStrings(50,out iNumbStrgescntrl);
				return 2;
			}
			else if (this.uiStrings > 25 * uiNumStringControl && !(this.uiStrings > 20 * uiNumStringControl  && this.dIsc > 20))
			{
				int iiRes = 0;
				int iNumbStrgescntrl = 0;
				CalcToMuchStrings(50,out iNumbStrgescntrl);
				string strInfo255 = StaticMethods.rm.GetString("InfoMoreThan25Strings",StaticMethods.culture);
				string strInfo50100 = StaticMethods.rm.GetString("InfoMax50Strings",StaticMethods.culture);
				if (iNumbStrgescntrl == 1)
				{
					strError = strInfo50100;
					strExpl="";
					iiRes=1;
				}
				else
				{
					strError = strInfo255;
					strExpl="";
					iiRes=2;
				}
				return iiRes;
			}
			else
			{
				strError="";
				strExpl="";
				return 1;
			}
		}
		/// <summary>
		/// Checks the FSB 40/60 in this order: more than 40 strings, dIsc above 19, current of the
		/// fullest box above a limit that falls with dUMpp, and Ull above 530. The first failing
		/// check sets the message.
		/// </summary>
		private bool IsBigDcIsolationPossible(out string strError)
		{
			uint uiMaxStringsPerBox;
			// Per-box strings are computed for the 8 strings a 40/60 box takes.
			this.GetMaxUsedStringsPerBox(cuiNumStringsDcIso60, out uiMaxStringsPerBox);
			// Limit example: at dUMpp 400 it is 37 − 250·0.092 = 14, so 2 strings at 7 A (14) pass
			// and 3 strings (21) fail.
			double dMaxStringsIsoDCBox60 = 37 - (this.dUMpp - 150) * 0.092;
			if(this.uiStrings>40)
			{
				strError=StaticMethods.rm.GetString("InfoMax5DcIsoBoxes",StaticMethods.culture);
				return false;
			}
			else if (dIsc > 19)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcIsoBoxMaxA",StaticMethods.culture),this.strAnschlussFSB4060,"19");
				return false;
			}
			else if (dIsc * uiMaxStringsPerBox > dMaxStringsIsoDCBox60)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoLittleDcIsoMaxVatA",StaticMethods.culture),this.strAnschlussFSB4060,this.dUll.ToString("F1"), dMaxStringsIsoDCBox60.ToString("F1"));
				return false;
			}
			else if(this.dUll>530)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcBoxU",StaticMethods.culture),this.strAnschlussFSB4060," 530 V");
				return false;
			}
			else
			{
				strError="";
				return true;
			}
		}
		/// <summary>
		/// Checks the FSB 15/30: at most 20 strings, dIsc at most 10, fullest-box current not above
		/// the limit, and Ull at most 500 V.
		/// </summary>
		private bool IsLittleDcIsolationPossible(out string strError)
		{
			uint uiMaxStringsPerBox;
			this.GetMaxUsedStringsPerBox(4, out uiMaxStringsPerBox);
			// Limit example: at dUMpp 400 it is 20 − 250·0.052 = 7.
			double dMaxStringsIsoDCBox30 = 20 - (this.dUMpp - 150) * 0.052;
			if(this.uiStrings > 20)
			{
				strError=StaticMethods.rm.GetString("InfoMax5DcIsoBoxes",StaticMethods.culture);
				return false;
			}
			else if (dIsc > 10)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcIsoBoxMaxA",StaticMethods.culture),this.strAnschlussFSB1530,"10");
				return false;
			}
			else if (dIsc * uiMaxStringsPerBox > dMaxStringsIsoDCBox30)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoLittleDcIsoMaxVatA",StaticMethods.culture),this.strAnschlussFSB1530,this.dUll.ToString("F1"),dMaxStringsIsoDCBox30.ToString("F1"));
				return false;
			}
			else if(this.dUll>500)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcBoxU",StaticMethods.culture),this.strAnschlussFSB1530,"500V");
				return false;
			}
			else
			{
				strError="";
				return true;
			}
		}
		
		/// <summary>
		/// Returns the largest count i up to uiStrings with dIsc·i below 60. Example at dIsc 9: 10
		/// strings give 6 (54). It returns 0 when one string already reaches 60 or uiStrings is 0.
		/// </summary>
		private uint MaxStringsDCBox6012()
		{
			uint uiMaxStrings = 0;
			double dMaxPower = 60;
			for(uint i=this.uiStrings; i!=0; i--)
			{
				double dPower = dIsc * i;
				if(dPower < dMaxPower)
				{
					uiMaxStrings = i;
					break;
				}
			}
			// Above 12 strings the result is halved and rounded up, so 6 becomes 3.
			if(this.uiStrings > 12)
			{
				uiMaxStrings = (uint)Math.Ceiling((double)uiMaxStrings/2.0);
			}
			return uiMaxStrings;
		}
		/// <summary>
		/// uiBoxes receives the strings in the fullest box at the DC-Box capacity. The checks run
		/// in order: more strings than that count times the maximum box number, dIsc above 20, dIsc
		/// times that count above 60, and Ull above 850 V. Example: 30 strings at 9 A give capacity
		/// 3, 10 boxes of 3, and 30 &gt; 3·6 fails.
		/// </summary>
		private bool IsDcBox6012Possible(out string strError)
		{
			uint uiBoxes;
			double dMaxPower = 60;
			this.GetMaxUsedStringsPerBox(MaxStringsDCBox6012(), out uiBoxes);
			uint uiMaxBoxesOnString;
			// Inverter ids above 4 allow 6 boxes, all others 5.
			if(this.uiWRId>4)
			{
				uiMaxBoxesOnString=6;
			}
			else
			{
				uiMaxBoxesOnString=5;
			}
			if(this.uiStrings > uiBoxes * uiMaxBoxesOnString)
			{
				strError=String.Format(StaticMethods.rm.GetString("ErrorMaxBoxesWR", StaticMethods.culture),uiMaxBoxesOnString, this.strAnschlussDCBox6012);
				return false;
			}
			else if(dIsc>20)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcIsoBoxMaxA",StaticMethods.culture),this.strAnschlussDCBox6012,"20");
				return false;
			}
			else if (dIsc * uiBoxes > dMaxPower)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcBoxI",StaticMethods.culture),this.strAnschlussDCBox6012,dMaxPower.ToString("F1")+" A");
				return false;
			}
			else if(this.dUll>850)
			{
				strError=String.Format(StaticMethods.rm.GetString("InfoDcBoxU",StaticMethods.culture),this.strAnschlussDCBox6012,"850V");
				return false;
			}
			else
			{
				strError="";
				return true;
			}
		}
		
		/// <summary>
		/// Shows box counts and strings per box from GetNumStringsForDCIso and draws the matching
		/// picture. With several boxes and an even split, the boxes are shown in two groups (half
		/// rounded up and half rounded down) with the same count. Otherwise it shows one box with
		/// the first box's count and the rest with the other count. Example: 10 strings at capacity
		/// 4 show '1x' with 2 strings and '2x' with 4.
		/// </summary>
		private void SetNumBoxesAndStringsPerBox(bool bIsDCBOX6012)
		{
			uint uiNumIso;
			uint uiStringsIso1;
			uint uiStringsIso2;
			uint uiMaxStringsPerBox;
			this.GetNumStringsForDCIso(out uiNumIso, out uiMaxStringsPerBox, out uiStringsIso1, out uiStringsIso2);
			if(uiNumIso > 1)
			{	
				this.NumDcIso1.Visible = true;
				this.NumDcIso2.Visible = true;
				this.stringsGak1label.Visible = true;
				this.stringsGak2label.Visible = true;
				// Even split example: 12 strings at capacity 4 give 3 boxes, shown as '2x' and
				// '1x' with 4 strings each.
				if(this.uiStrings % uiNumIso == 0)
				{
					this.NumDcIso1.Text = (uiNumIso / 2 + uiNumIso % 2).ToString() + "x";
					this.NumDcIso2.Text = (uiNumIso / 2).ToString() + "x";
					this.stringsGak1label.Text = this.stringsGak2label.Text = (this.uiStrings / uiNumIso) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
				}
				else
				{
					this.NumDcIso1.Text = "1x";
					this.NumDcIso2.Text = (uiNumIso - 1).ToString() + "x";
					this.stringsGak1label.Text = uiStringsIso1 + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
					this.stringsGak2label.Text = uiStringsIso2 + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
				}
				if(bIsDCBOX6012)
				{
					this.SetPictureBox(GAKTypes.eGAKDCBox6012, uiNumIso);
				}
				else
				{
					this.SetPictureBox(GAKTypes.eGAKDCBox, uiNumIso);
				}
			}
			else
			{
				this.NumDcIso1.Visible = true;
				this.NumDcIso2.Visible = false;
				this.stringsGak1label.Visible = true;
				this.stringsGak2label.Visible = false;
				this.NumDcIso1.Text = uiNumIso.ToString() + "x";
				this.stringsGak1label.Text = (this.uiStrings / uiNumIso) + " " + StaticMethods.rm.GetString("Strings",StaticMethods.culture);
				if(bIsDCBOX6012)
				{
					this.SetPictureBox(GAKTypes.eGAKDCBox6012, 1);
				}
				else
				{
					this.SetPictureBox(GAKTypes.eGAKDCBox, 1);
				}
			}
		}

		/// <summary>
		/// Returns the text unchanged when every character is a digit (codes 48 to 57) and '1'
		/// otherwise. Empty text stays empty, which is why the callers replace it with '1' first.
		/// </summary>
		public string AreAllNumbChar(string strChartestIn)
		{
			char[] chr;
			chr = new char[strChartestIn.Length];
			string retStr = strChartestIn;
			chr = strChartestIn.ToCharArray();
			for(int i = 0; i < strChartestIn.Length; i ++)
			{
				if(48 > System.Convert.ToInt32(chr[i]) || System.Convert.ToInt32(chr[i]) > 57)
				{
					retStr = "1";
				}
			}
			return retStr;
		}
		/// <summary>
		/// Validating handler for the three length boxes. When StaticMethods.CheckUDBUIntVals
		/// accepts the value, the losses are recomputed and the section lists rebuilt with their
		/// current selections. Otherwise Cancel keeps the focus in the box and its text is selected
		/// for retyping.
		/// </summary>
		private void ValCheckText(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StaticMethods.CheckUDBUIntVals(sender, e))
            {
                this.UpdateCalc();
                this.SetCableSizes(false, "", "", "");
            }
            else
            {
                e.Cancel = true;
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }

		/// <summary>
		/// Shows or hides the cable-pair selector, and moves the length panel to y 65 below it or
		/// up to y 43 in its place.
		/// </summary>
		private void SetUseNumGakCable(bool bUseCable)
		{
			if(bUseCable)
			{
				panelGakWR1.Visible=true;
				panelGakWR2.Location=new System.Drawing.Point(0, 65);
			}
			else
			{
				panelGakWR1.Visible=false;
				panelGakWR2.Location=new System.Drawing.Point(0, 43);
			}
		}
    }
}
