/*
 * Lists, for the selected module and site, the string configurations (strings × modules per
 * string) that each inverter allows, as a list view with one row per configuration and one column
 * block per inverter, and prints the same table page by page. Construction fills the labels from
 * the static AnlageDim values and calls GenerateSheet. GenerateSheet computes each inverter's
 * limits with GetWrModValues, collects the combinations from BasicConfigAlg into KombiArray, and
 * hands them to GetWrModValuesAndFillListView. That method sorts them into rows and writes each
 * row both to a local table and to the shared arrDruckDataMirror. The print button reads
 * arrDruckDataMirror to enable print groups, and printUebersicht_PrintPage reads it again page by
 * page. Paging state (iDruckZeile, iPagesPrinted, iDruckTabellenGruppe) lives in fields across
 * those calls, so GenerateSheet must have run before anything is printed.
 */
#region usages
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using MyTypes;
#endregion

namespace KonfiguratorOberflaeche
{
    /// <summary>
    /// Overview of the possible string configurations of the selected module for all inverters.
    /// </summary>
    public class ModOverview : System.Windows.Forms.Form
    {
        #region private variables

        /// <summary>
        /// Number of inverter blocks visited by the best-configuration pass, one more than this
        /// value since the loop bound is inclusive; set from the inverter count before the pass.
        /// </summary>
        private int iAnzWrTypes = 18;

        #region user settings for Überbersichtdruck

        /// <summary>
        /// These flags are only read, in drawUebersichtsblatt, where each one is copied into the
        /// matching bPrint flag of dlgPrintSettings just before that dialog opens.
        /// </summary>
        bool bDisableRbprintIGsmall = false;
        bool bDisableRbprintIGplus = false;
        bool bDisableRbprintIGplus3 = false;
        bool bDisableRbprintIGzwr = false;
        bool bDisableRbprintIGTL = false;
        bool bDisableRbprintIGCL = false;
        bool bDisableRbprintIGRL = false;
        bool bDisableRbprintAgilo = false;
        bool bDisableRbprintGalvo = false;
        bool bDisableRbprintSymo = false;

        #endregion

        #region variables for Übersichtsdruck

        /// <summary>
        /// One settings dialog is reused for every print. Its bPrint flags are written before
        /// ShowDialog, and its checked flags are read afterwards to choose the print group.
        /// </summary>
        private UebersichtsDruck dlgPrintSettings = new UebersichtsDruck();

		private System.Windows.Forms.Button bttAbbrechen;
        private System.Windows.Forms.Button bttUebersichtDrucken;
        public System.Windows.Forms.PrintDialog printerSettingsDialog;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ListView listviewModulübersicht;
        private ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox gpbStandortinfo;
        private System.Windows.Forms.Label lblneigung;
        private System.Windows.Forms.Label lblAbwS;
        private System.Windows.Forms.Label lblMontageart;
        private System.Windows.Forms.Label lblort;
        private System.Windows.Forms.Label lblLand;
        private System.Windows.Forms.Label lblAusrichtungÜ;
        private System.Windows.Forms.Label lblMonatgeÜ;
        private System.Windows.Forms.Label lblStanortÜ;
        private System.Windows.Forms.Label lblLandÜ;
        private System.Windows.Forms.Label lblWinkel;
        private System.Windows.Forms.GroupBox gpbModultypInfo;
        private System.Windows.Forms.Label lblMaxLeerSTC;
        private System.Windows.Forms.Label lblerhLeerV;
        private System.Windows.Forms.Label LblTempkoeffVC;
        private System.Windows.Forms.Label lblPmpp;
        private System.Windows.Forms.Label lblImpp;
        private System.Windows.Forms.Label lblVmpp25;
        private System.Windows.Forms.Label lblIk;
        private System.Windows.Forms.Label lblLeerVltg;
        private System.Windows.Forms.Label lblModTyp;
        private System.Windows.Forms.Label lblHerst;
        private System.Windows.Forms.Label lblMaxVltgvorStc;
        private System.Windows.Forms.Label lblErhLeervorSTC;
        private System.Windows.Forms.Label lbltempLeerÜ;
        private System.Windows.Forms.Label lblMppPower25;
        private System.Windows.Forms.Label lblMppStrom25;
        private System.Windows.Forms.Label lblMppVltg25;
        private System.Windows.Forms.Label lblKurzschlussstromÜ;
        private System.Windows.Forms.Label lblLeerlaufvltgÜ;
        private System.Windows.Forms.Label lblModultyp;
        private System.Windows.Forms.Label lblHerstellerÜ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTempKooeffProzent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel panelModLocInfo;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        /// <summary>
        /// Rebuilt by each GenerateSheet call. It accumulates the ButtonTableArrayStruct entries
        /// from BasicConfigAlg.GetTable for every inverter, because GetTable receives it by ref and
        /// appends.
        /// </summary>
        private ArrayList KombiArray;
        /// <summary>
        /// Holds the limits of the inverter that GenerateSheet is currently processing. values3
        /// holds the same kind of data for the inverter that the best-configuration pass is
        /// checking.
        /// </summary>
        private CalcSingleInverterStruct values2;
        private CalcSingleInverterStruct values3;
        public WRParam wrParam;
        public KonfiguratorPC dsConfigurator2;
        /// <summary>
        /// CalcMinMax overwrites this for each inverter on the growing KombiArray, so after the
        /// loop it reflects all combinations. Its uiMaxNumStrings bounds the string-count search in
        /// the row sorting.
        /// </summary>
        MinMaxStruct mm2;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader1;
        public System.Drawing.Printing.PrintDocument printUebersicht;
        private PrintPreviewDialog printPreviewDialog1;
        /// <summary>
        /// Overwritten for each inverter, both in GenerateSheet and in the best pass. The printed
        /// page shows whichever value was computed last.
        /// </summary>
        private float cosPhi;

		/// <summary>
		/// Print table shared by the list builder and the print code. Column 0 holds the total
		/// module count of the row. Each inverter id has five slots starting at 3 + id*5: strings,
		/// modules per string, dimensioning percent, power and colour code. With 300 columns, ids
		/// up to 58 fit (3 + 58*5 + 4 = 297).
		/// </summary>
		uint[,] arrDruckDataMirror = new uint[5000,300];
        /// <summary>
        /// Page number counter. It is incremented per page and reset to 0 after the last page, so a
        /// preview followed by Print starts at page 1 again.
        /// </summary>
        private int iPagesPrinted;
        /// <summary>
        /// Index into the filtered print rows of the next row to draw. It carries over between
        /// PrintPage calls and is reset to 0 after the last page or when the preview is cancelled.
        /// </summary>
        private int iDruckZeile;
        /// <summary>
        /// Print group 0 to 9, selecting an inverter id range in printUebersicht_PrintPage. The
        /// print button also uses this field as its loop counter, which leaves it at 10. The
        /// PrintPage switch treats 10 like group 0.
        /// </summary>
        private int iDruckTabellenGruppe=0;
        /// <summary>
        /// Height in millimetres of one printed table row. It is also the step between the y
        /// positions of successive rows.
        /// </summary>
        private int iTabZeilenabstand = 6;
        private Label lblCalcWithWoutSTCvalues;
        /// <summary>
        /// Copied from AnlageDim.bIsTLcompatible in loadModÜData. The print button uses it to
        /// decide the starting state of the TL and RL print options.
        /// </summary>
        private bool tlcompatible = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Label lblBestOfGreen;
        private PictureBox pictureBox1;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        /// <summary>
        /// Set when no candidate row of an inverter lies in the lower half of the green power
        /// range. The row with the most modules per string is then still picked from all remaining
        /// candidates.
        /// </summary>
        private bool bNoBestInLowerGreen = false;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader13;

        /// <summary>
        /// The plant object passed to the constructor. It supplies ActiveGuideline for cos phi and
        /// UsePowerReduction, which changes the colours and the cold voltage limit.
        /// </summary>
        AnlageDim adMain;

		#endregion
		#endregion

		#region constructors, destructors

		/// <summary>
		/// InitializeComponent must run first, because the button text and loadModÜData write into
		/// the controls it creates. Calling loadModÜData here means that building the form already
		/// computes the full configuration table.
		/// </summary>
		public ModOverview(AnlageDim anlageDim1)
        {
            // Store reference to the anlage for later use
            adMain = anlageDim1;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Translations
            bttAbbrechen.Text = StaticMethods.rm.GetString("ButtonClose", StaticMethods.culture);

            // Read the required data and fill the controls.
            loadModÜData();
        }	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. Fonts, brushes and dialogs created
			// elsewhere in the class are not tracked by it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region eventhandlers

        /// <summary>
        /// Creates the controls. Texts, sizes and positions come from the form's resource file
        /// through ApplyResources, so layout changes belong there. The list view starts with only
        /// columnHeader1. The inverter and module columns are added at run time in
        /// GetWrModValuesAndFillListView.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModOverview));
            this.bttUebersichtDrucken = new System.Windows.Forms.Button();
            this.bttAbbrechen = new System.Windows.Forms.Button();
            this.printerSettingsDialog = new System.Windows.Forms.PrintDialog();
            this.printUebersicht = new System.Drawing.Printing.PrintDocument();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.listviewModulübersicht = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.gpbStandortinfo = new System.Windows.Forms.GroupBox();
            this.lblneigung = new System.Windows.Forms.Label();
            this.lblAbwS = new System.Windows.Forms.Label();
            this.lblMontageart = new System.Windows.Forms.Label();
            this.lblort = new System.Windows.Forms.Label();
            this.lblLand = new System.Windows.Forms.Label();
            this.lblAusrichtungÜ = new System.Windows.Forms.Label();
            this.lblMonatgeÜ = new System.Windows.Forms.Label();
            this.lblStanortÜ = new System.Windows.Forms.Label();
            this.lblLandÜ = new System.Windows.Forms.Label();
            this.lblWinkel = new System.Windows.Forms.Label();
            this.gpbModultypInfo = new System.Windows.Forms.GroupBox();
            this.lblMaxLeerSTC = new System.Windows.Forms.Label();
            this.lblerhLeerV = new System.Windows.Forms.Label();
            this.LblTempkoeffVC = new System.Windows.Forms.Label();
            this.lblPmpp = new System.Windows.Forms.Label();
            this.lblImpp = new System.Windows.Forms.Label();
            this.lblVmpp25 = new System.Windows.Forms.Label();
            this.lblIk = new System.Windows.Forms.Label();
            this.lblLeerVltg = new System.Windows.Forms.Label();
            this.lblModTyp = new System.Windows.Forms.Label();
            this.lblHerst = new System.Windows.Forms.Label();
            this.lblMaxVltgvorStc = new System.Windows.Forms.Label();
            this.lblErhLeervorSTC = new System.Windows.Forms.Label();
            this.lbltempLeerÜ = new System.Windows.Forms.Label();
            this.lblMppPower25 = new System.Windows.Forms.Label();
            this.lblMppStrom25 = new System.Windows.Forms.Label();
            this.lblMppVltg25 = new System.Windows.Forms.Label();
            this.lblKurzschlussstromÜ = new System.Windows.Forms.Label();
            this.lblLeerlaufvltgÜ = new System.Windows.Forms.Label();
            this.lblModultyp = new System.Windows.Forms.Label();
            this.lblHerstellerÜ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTempKooeffProzent = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBestOfGreen = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.panelModLocInfo = new System.Windows.Forms.Panel();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.lblCalcWithWoutSTCvalues = new System.Windows.Forms.Label();
            this.gpbStandortinfo.SuspendLayout();
            this.gpbModultypInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.panelModLocInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // bttUebersichtDrucken
            // 
            resources.ApplyResources(this.bttUebersichtDrucken, "bttUebersichtDrucken");
            this.bttUebersichtDrucken.Name = "bttUebersichtDrucken";
            this.bttUebersichtDrucken.Click += new System.EventHandler(this.bttUebersichtDrucken_Click);
            // 
            // bttAbbrechen
            // 
            resources.ApplyResources(this.bttAbbrechen, "bttAbbrechen");
            this.bttAbbrechen.Name = "bttAbbrechen";
            this.bttAbbrechen.Click += new System.EventHandler(this.button2_Click);
            // 
            // printerSettingsDialog
            // 
            this.printerSettingsDialog.AllowPrintToFile = false;
            this.printerSettingsDialog.Document = this.printUebersicht;
            // 
            // printUebersicht
            // 
            this.printUebersicht.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printUebersicht_PrintPage);
            // 
            // printDocument1
            // 
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // listviewModulübersicht
            // 
            this.listviewModulübersicht.BackColor = System.Drawing.Color.White;
            this.listviewModulübersicht.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listviewModulübersicht.ForeColor = System.Drawing.Color.Black;
            this.listviewModulübersicht.GridLines = true;
            this.listviewModulübersicht.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listviewModulübersicht, "listviewModulübersicht");
            this.listviewModulübersicht.Name = "listviewModulübersicht";
            this.listviewModulübersicht.UseCompatibleStateImageBehavior = false;
            this.listviewModulübersicht.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // gpbStandortinfo
            // 
            this.gpbStandortinfo.BackColor = System.Drawing.Color.Lavender;
            this.gpbStandortinfo.Controls.Add(this.lblneigung);
            this.gpbStandortinfo.Controls.Add(this.lblAbwS);
            this.gpbStandortinfo.Controls.Add(this.lblMontageart);
            this.gpbStandortinfo.Controls.Add(this.lblort);
            this.gpbStandortinfo.Controls.Add(this.lblLand);
            this.gpbStandortinfo.Controls.Add(this.lblAusrichtungÜ);
            this.gpbStandortinfo.Controls.Add(this.lblMonatgeÜ);
            this.gpbStandortinfo.Controls.Add(this.lblStanortÜ);
            this.gpbStandortinfo.Controls.Add(this.lblLandÜ);
            this.gpbStandortinfo.Controls.Add(this.lblWinkel);
            resources.ApplyResources(this.gpbStandortinfo, "gpbStandortinfo");
            this.gpbStandortinfo.Name = "gpbStandortinfo";
            this.gpbStandortinfo.TabStop = false;
            // 
            // lblneigung
            // 
            resources.ApplyResources(this.lblneigung, "lblneigung");
            this.lblneigung.Name = "lblneigung";
            // 
            // lblAbwS
            // 
            resources.ApplyResources(this.lblAbwS, "lblAbwS");
            this.lblAbwS.Name = "lblAbwS";
            // 
            // lblMontageart
            // 
            resources.ApplyResources(this.lblMontageart, "lblMontageart");
            this.lblMontageart.Name = "lblMontageart";
            // 
            // lblort
            // 
            resources.ApplyResources(this.lblort, "lblort");
            this.lblort.Name = "lblort";
            // 
            // lblLand
            // 
            resources.ApplyResources(this.lblLand, "lblLand");
            this.lblLand.Name = "lblLand";
            // 
            // lblAusrichtungÜ
            // 
            resources.ApplyResources(this.lblAusrichtungÜ, "lblAusrichtungÜ");
            this.lblAusrichtungÜ.Name = "lblAusrichtungÜ";
            // 
            // lblMonatgeÜ
            // 
            resources.ApplyResources(this.lblMonatgeÜ, "lblMonatgeÜ");
            this.lblMonatgeÜ.Name = "lblMonatgeÜ";
            // 
            // lblStanortÜ
            // 
            resources.ApplyResources(this.lblStanortÜ, "lblStanortÜ");
            this.lblStanortÜ.Name = "lblStanortÜ";
            // 
            // lblLandÜ
            // 
            resources.ApplyResources(this.lblLandÜ, "lblLandÜ");
            this.lblLandÜ.Name = "lblLandÜ";
            // 
            // lblWinkel
            // 
            resources.ApplyResources(this.lblWinkel, "lblWinkel");
            this.lblWinkel.Name = "lblWinkel";
            // 
            // gpbModultypInfo
            // 
            this.gpbModultypInfo.BackColor = System.Drawing.Color.Lavender;
            this.gpbModultypInfo.Controls.Add(this.lblMaxLeerSTC);
            this.gpbModultypInfo.Controls.Add(this.lblerhLeerV);
            this.gpbModultypInfo.Controls.Add(this.LblTempkoeffVC);
            this.gpbModultypInfo.Controls.Add(this.lblPmpp);
            this.gpbModultypInfo.Controls.Add(this.lblImpp);
            this.gpbModultypInfo.Controls.Add(this.lblVmpp25);
            this.gpbModultypInfo.Controls.Add(this.lblIk);
            this.gpbModultypInfo.Controls.Add(this.lblLeerVltg);
            this.gpbModultypInfo.Controls.Add(this.lblModTyp);
            this.gpbModultypInfo.Controls.Add(this.lblHerst);
            this.gpbModultypInfo.Controls.Add(this.lblMaxVltgvorStc);
            this.gpbModultypInfo.Controls.Add(this.lblErhLeervorSTC);
            this.gpbModultypInfo.Controls.Add(this.lbltempLeerÜ);
            this.gpbModultypInfo.Controls.Add(this.lblMppPower25);
            this.gpbModultypInfo.Controls.Add(this.lblMppStrom25);
            this.gpbModultypInfo.Controls.Add(this.lblMppVltg25);
            this.gpbModultypInfo.Controls.Add(this.lblKurzschlussstromÜ);
            this.gpbModultypInfo.Controls.Add(this.lblLeerlaufvltgÜ);
            this.gpbModultypInfo.Controls.Add(this.lblModultyp);
            this.gpbModultypInfo.Controls.Add(this.lblHerstellerÜ);
            this.gpbModultypInfo.Controls.Add(this.label1);
            this.gpbModultypInfo.Controls.Add(this.lblTempKooeffProzent);
            resources.ApplyResources(this.gpbModultypInfo, "gpbModultypInfo");
            this.gpbModultypInfo.Name = "gpbModultypInfo";
            this.gpbModultypInfo.TabStop = false;
            // 
            // lblMaxLeerSTC
            // 
            resources.ApplyResources(this.lblMaxLeerSTC, "lblMaxLeerSTC");
            this.lblMaxLeerSTC.Name = "lblMaxLeerSTC";
            // 
            // lblerhLeerV
            // 
            resources.ApplyResources(this.lblerhLeerV, "lblerhLeerV");
            this.lblerhLeerV.Name = "lblerhLeerV";
            // 
            // LblTempkoeffVC
            // 
            resources.ApplyResources(this.LblTempkoeffVC, "LblTempkoeffVC");
            this.LblTempkoeffVC.Name = "LblTempkoeffVC";
            // 
            // lblPmpp
            // 
            resources.ApplyResources(this.lblPmpp, "lblPmpp");
            this.lblPmpp.Name = "lblPmpp";
            // 
            // lblImpp
            // 
            resources.ApplyResources(this.lblImpp, "lblImpp");
            this.lblImpp.Name = "lblImpp";
            // 
            // lblVmpp25
            // 
            resources.ApplyResources(this.lblVmpp25, "lblVmpp25");
            this.lblVmpp25.Name = "lblVmpp25";
            // 
            // lblIk
            // 
            resources.ApplyResources(this.lblIk, "lblIk");
            this.lblIk.Name = "lblIk";
            // 
            // lblLeerVltg
            // 
            resources.ApplyResources(this.lblLeerVltg, "lblLeerVltg");
            this.lblLeerVltg.Name = "lblLeerVltg";
            // 
            // lblModTyp
            // 
            resources.ApplyResources(this.lblModTyp, "lblModTyp");
            this.lblModTyp.Name = "lblModTyp";
            // 
            // lblHerst
            // 
            resources.ApplyResources(this.lblHerst, "lblHerst");
            this.lblHerst.Name = "lblHerst";
            // 
            // lblMaxVltgvorStc
            // 
            resources.ApplyResources(this.lblMaxVltgvorStc, "lblMaxVltgvorStc");
            this.lblMaxVltgvorStc.Name = "lblMaxVltgvorStc";
            // 
            // lblErhLeervorSTC
            // 
            resources.ApplyResources(this.lblErhLeervorSTC, "lblErhLeervorSTC");
            this.lblErhLeervorSTC.Name = "lblErhLeervorSTC";
            // 
            // lbltempLeerÜ
            // 
            resources.ApplyResources(this.lbltempLeerÜ, "lbltempLeerÜ");
            this.lbltempLeerÜ.Name = "lbltempLeerÜ";
            // 
            // lblMppPower25
            // 
            resources.ApplyResources(this.lblMppPower25, "lblMppPower25");
            this.lblMppPower25.Name = "lblMppPower25";
            // 
            // lblMppStrom25
            // 
            resources.ApplyResources(this.lblMppStrom25, "lblMppStrom25");
            this.lblMppStrom25.Name = "lblMppStrom25";
            // 
            // lblMppVltg25
            // 
            resources.ApplyResources(this.lblMppVltg25, "lblMppVltg25");
            this.lblMppVltg25.Name = "lblMppVltg25";
            // 
            // lblKurzschlussstromÜ
            // 
            resources.ApplyResources(this.lblKurzschlussstromÜ, "lblKurzschlussstromÜ");
            this.lblKurzschlussstromÜ.Name = "lblKurzschlussstromÜ";
            // 
            // lblLeerlaufvltgÜ
            // 
            resources.ApplyResources(this.lblLeerlaufvltgÜ, "lblLeerlaufvltgÜ");
            this.lblLeerlaufvltgÜ.Name = "lblLeerlaufvltgÜ";
            // 
            // lblModultyp
            // 
            resources.ApplyResources(this.lblModultyp, "lblModultyp");
            this.lblModultyp.Name = "lblModultyp";
            // 
            // lblHerstellerÜ
            // 
            resources.ApplyResources(this.lblHerstellerÜ, "lblHerstellerÜ");
            this.lblHerstellerÜ.Name = "lblHerstellerÜ";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblTempKooeffProzent
            // 
            resources.ApplyResources(this.lblTempKooeffProzent, "lblTempKooeffProzent");
            this.lblTempKooeffProzent.Name = "lblTempKooeffProzent";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lblBestOfGreen);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.pictureBox7);
            this.groupBox1.Controls.Add(this.pictureBox8);
            this.groupBox1.Controls.Add(this.pictureBox9);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.label46);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblBestOfGreen
            // 
            resources.ApplyResources(this.lblBestOfGreen, "lblBestOfGreen");
            this.lblBestOfGreen.Name = "lblBestOfGreen";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(146)))), ((int)(((byte)(66)))));
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(217)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";

            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(2)))));
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(93)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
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
            // panelModLocInfo
            // 
            this.panelModLocInfo.BackColor = System.Drawing.Color.Lavender;
            this.panelModLocInfo.Controls.Add(this.gpbStandortinfo);
            this.panelModLocInfo.Controls.Add(this.gpbModultypInfo);
            this.panelModLocInfo.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panelModLocInfo, "panelModLocInfo");
            this.panelModLocInfo.Name = "panelModLocInfo";
            // 
            // printPreviewDialog1
            // 
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // lblCalcWithWoutSTCvalues
            // 
            this.lblCalcWithWoutSTCvalues.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCalcWithWoutSTCvalues, "lblCalcWithWoutSTCvalues");
            this.lblCalcWithWoutSTCvalues.Name = "lblCalcWithWoutSTCvalues";
            // 
            // ModOverview
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Lavender;
            this.Controls.Add(this.lblCalcWithWoutSTCvalues);
            this.Controls.Add(this.listviewModulübersicht);
            this.Controls.Add(this.bttAbbrechen);
            this.Controls.Add(this.bttUebersichtDrucken);
            this.Controls.Add(this.panelModLocInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModOverview";
            this.ShowInTaskbar = false;
            this.gpbStandortinfo.ResumeLayout(false);
            this.gpbModultypInfo.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.panelModLocInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Click handler of bttAbbrechen; it closes the form.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disables the print options of groups that have no data, then runs the print flow. A
        /// group has data when any of its inverters has a nonzero power slot in the first 500 rows
        /// of arrDruckDataMirror. Because this reads arrDruckDataMirror, it depends on
        /// GenerateSheet having filled it.
        /// </summary>
        private void bttUebersichtDrucken_Click(object sender, EventArgs e)
        {
            // Check if some index-inverter-types are printed in the print-sheet
            // If not => deactivate the corresponding radio buttons in the config-dialog.
            // ------------------------------------------
            int j;
            uint uiValue = 0;
            // First and last inverter id of each print group, as printUebersicht_PrintPage prints
            // them (group 4 is the Serie R inverter, 5 the IG TL ones, 6 the Serie C ones).
            int[] iGruppeVon = { 0, 6, 10, 18, 24, 25, 30, 33, 35, 40 };
            int[] iGruppeBis = { 5, 9, 15, 23, 24, 29, 32, 34, 39, 54 };

            // Every group starts enabled. Only the TL and RL options follow tlcompatible; the scan
            // below can then switch any group off.
            dlgPrintSettings.bPrintIGsmall = true;
            dlgPrintSettings.bPrintIGzwr = true;
            dlgPrintSettings.bPrintIGplus = true;
            dlgPrintSettings.bPrintIGplus3 = true;
            if (!tlcompatible)
            {
                dlgPrintSettings.bPrintIGTL = false;
                dlgPrintSettings.bPrintIGRL = false;
            }
            else
            {
                dlgPrintSettings.bPrintIGTL = true;
                dlgPrintSettings.bPrintIGRL = true;
            }
            dlgPrintSettings.bPrintIGCL = true;
            dlgPrintSettings.bPrintAgilo = true;
            dlgPrintSettings.bPrintGalvo = true;
            dlgPrintSettings.bPrintSymo = true;

            // The field iDruckTabellenGruppe doubles as the loop counter, so it is 10 after the
            // loop until drawUebersichtsblatt sets a group.
            for (iDruckTabellenGruppe = 0; iDruckTabellenGruppe <= 9; iDruckTabellenGruppe++)
            {
                j = 0;
                uiValue = 0;
                // Scans row by row until a group member with power is found. uiValue then takes
                // that row's total module count, which ends the loop after that row. With no hit,
                // the scan stops after 500 rows and uiValue stays 0.
                while (uiValue == 0 && j < 500)
                {
                    // Tests the power slot (6 + id*5) of each inverter of the group within the
                    // first 500 rows. A group whose power slots are zero in all those rows gets
                    // its print option disabled.
                    for (int id = iGruppeVon[iDruckTabellenGruppe]; id <= iGruppeBis[iDruckTabellenGruppe]; id++)
                    {
                        // Power slot of inverter id (3 + id*5 + 3). Example: id 6 gives 6 + 30 =
                        // 36.
                        int tabOffset = 6 + id * 5;
                        uint param2 = arrDruckDataMirror[j, tabOffset];


                        if (param2 != 0)
                        {
                            // A row whose power slot is set but whose total is 0 would leave
                            // uiValue at 0, and the scan would go on to the next row.
                            uiValue = arrDruckDataMirror[j, 0];
                        }
                    }
                    j++;
                }
                if (uiValue == 0)
                {
                    // Cases 4 and 5 map to RL and TL in the same order as the id ranges in
                    // printUebersicht_PrintPage, where group 4 is id 24 and group 5 is ids 25 to
                    // 29.
                    switch (iDruckTabellenGruppe)
                    {
                        case 0:
                            dlgPrintSettings.bPrintIGsmall = false;
                            break;
                        case 1:
                            dlgPrintSettings.bPrintIGzwr = false;
                            break;
                        case 2:
                            dlgPrintSettings.bPrintIGplus = false;
                            break;
                        case 3:
                            dlgPrintSettings.bPrintIGplus3 = false;
                            break;
                        case 4:
                            dlgPrintSettings.bPrintIGRL = false;
                            break;
                        case 5:
                            dlgPrintSettings.bPrintIGTL = false;
                            break;
                        case 6:
                            dlgPrintSettings.bPrintIGCL = false;
                            break;
                        case 7:
                            dlgPrintSettings.bPrintAgilo = false;
                            break;
                        case 8:
                            dlgPrintSettings.bPrintGalvo = false;
                            break;
                        case 9:
                            dlgPrintSettings.bPrintSymo = false;
                            break;
                    }

                }
            }

            // show the print dialog
            try
            {
                // Any exception from the settings dialog, the printer dialog, the preview or the
                // print job ends up here as a message box. The finally block then sets the arrow
                // cursor.
                dlgPrintSettings.SetPrintableRb();
                drawUebersichtsblatt();
                this.Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Returns the first paper size of the printer whose Kind equals paperKind. If the printer
        /// offers none, it returns the printer's default page size, so the caller always gets a
        /// size.
        /// </summary>
        System.Drawing.Printing.PaperSize GetA4PaperSizeIfAvailable(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PaperKind paperKind)
        {
            foreach (System.Drawing.Printing.PaperSize paperSizePrinter in printerSettings.PaperSizes)
            {
                if (paperSizePrinter.Kind == paperKind) // Compare the paper kinds
                {
                    return paperSizePrinter;
                }
            }
            return printerSettings.DefaultPageSettings.PaperSize; // Paper not found, return original default size
        }

        /// <summary>
        /// Runs the print flow. It shows the settings dialog, picks the group, shows the printer
        /// dialog, forces A4 landscape, and then either previews or prints. Pages are drawn by
        /// printUebersicht_PrintPage, both in the preview and in Print.
        /// </summary>
        private void drawUebersichtsblatt()
        {
            // Transfer the eventually deactivated radio button properties for the print configuration dialog.
            dlgPrintSettings.bPrintIGsmall = bDisableRbprintIGsmall;
            dlgPrintSettings.bPrintIGzwr = bDisableRbprintIGzwr;
            dlgPrintSettings.bPrintIGplus = bDisableRbprintIGplus;
            dlgPrintSettings.bPrintIGplus3 = bDisableRbprintIGplus3;
            dlgPrintSettings.bPrintIGTL = bDisableRbprintIGTL;
            dlgPrintSettings.bPrintIGCL = bDisableRbprintIGCL;
            dlgPrintSettings.bPrintIGRL = bDisableRbprintIGRL;
            dlgPrintSettings.bPrintAgilo = bDisableRbprintAgilo;
            dlgPrintSettings.bPrintGalvo = bDisableRbprintGalvo;
            dlgPrintSettings.bPrintSymo = bDisableRbprintSymo;
            // open the print dialog OK gives the dialog result
            // -------------------------------------------------
            if (dlgPrintSettings.ShowDialog() == DialogResult.OK)
            {
                // Page numbering restarts for each new print request.
                iPagesPrinted = 0;

                //Evaluate and set print-values
                if (dlgPrintSettings.bIgSmallchecked)
                {
                    // The checks run one after another, so if several flags were set the last one
                    // wins. The order is small, zwr, plus, plus3, TL, CL, RL, Agilo, Galvo, Symo.
                    // If none is set, the group keeps its earlier value (10 after the print
                    // button), which prints group 0.
                    iDruckTabellenGruppe=0;
                }
                if (dlgPrintSettings.bIgZwrchecked)
                {
                    iDruckTabellenGruppe=1;
                }
                if (dlgPrintSettings.bIgPluschecked)
                {
                    iDruckTabellenGruppe=2;
                }
                if (dlgPrintSettings.bIgPlus3checked)
                {
                    iDruckTabellenGruppe=3;
                }
                if (dlgPrintSettings.bIgTLchecked)
                {
                    iDruckTabellenGruppe=5;
                }
                if (dlgPrintSettings.bIgCLchecked)
                {
                    iDruckTabellenGruppe=6;
                }
                if (dlgPrintSettings.bIgRLchecked)
                {
                    iDruckTabellenGruppe=4;
                }
                if (dlgPrintSettings.bIgAgilochecked)
                {
                    iDruckTabellenGruppe=7;
                }
                if (dlgPrintSettings.bGalvochecked)
                {
                    iDruckTabellenGruppe=8;
                }
                if (dlgPrintSettings.bSymochecked)
                {
                    iDruckTabellenGruppe=9;
                }
                // A new preview dialog is created for each print request. Its document is
                // printUebersicht, so the preview calls printUebersicht_PrintPage for every page.
                PrintPreviewDialog ppvdialog = new PrintPreviewDialog();
                // Assign the printing document to the preview
                ppvdialog.Document = this.printUebersicht;

                // The printer settings dialog to select the printer,
                // the orientation and the paper size
                // ---------------------------------------------
                printerSettingsDialog.UseEXDialog = true;
                printerSettingsDialog.Document = this.printUebersicht;

                // A cancelled printer dialog ends the flow without preview or print.
                if (printerSettingsDialog.ShowDialog() == DialogResult.OK)
                {
                    // variable for the y Position of the print content
                    this.iDruckZeile = 0; // For special Page printing
                    // The chosen settings are copied before landscape and A4 are forced, so those
                    // overrides apply to the printer the user selected.
                    printUebersicht.PrinterSettings = printerSettingsDialog.PrinterSettings;

                    // Select A4 - landscape
                    printUebersicht.DefaultPageSettings.Landscape = true;
                    // Example: a printer that lists A4 gets its A4 entry; one without A4 keeps its
                    // own default size.
                    printUebersicht.PrinterSettings.DefaultPageSettings.PaperSize = GetA4PaperSizeIfAvailable(printUebersicht.PrinterSettings, System.Drawing.Printing.PaperKind.A4);

                    // Mono (its preview has a ToolBar, .NET's a ToolStrip): its PrintDialog wraps the
                    // document's PrintController, so the preview would print instead of showing; its
                    // preview sizes a page by PaperSize alone; its print button (Tag 0) only writes
                    // to the console; its PostScript text takes points as device units: there A4 is
                    // given turned at 72 dpi, and the button leads to Print() below.
                    foreach (Control c in ppvdialog.Controls)
                        if (c is ToolBar)
                        {
                            printUebersicht.PrintController = new StandardPrintController();
                            printUebersicht.DefaultPageSettings.Landscape = false;
                            // PaperSize takes hundredths of an inch: 1169 × 827 is 11.69 × 8.27
                            // in, the A4 sheet turned on its side.
                            printUebersicht.DefaultPageSettings.PaperSize = new PaperSize("A4", 1169, 827);
                            PrinterResolution dpi72 = new PrinterResolution();
                            dpi72.X = dpi72.Y = 72;
                            printUebersicht.DefaultPageSettings.PrinterResolution = dpi72;
                            ((ToolBar)c).ButtonClick += delegate(object o, ToolBarButtonClickEventArgs a) { if (0.Equals(a.Button.Tag)) { printUebersicht.PrintController = new StandardPrintController(); ppvdialog.DialogResult = DialogResult.OK; } };
                        }
                    // The preview runs through all pages. The last page resets iDruckZeile and
                    // iPagesPrinted, so the Print call below starts again from the first row and
                    // page 1.
                    ppvdialog.ShowDialog();

                    // On cancel the row index is reset as well, in case the preview stopped before
                    // the last page.
                    if (ppvdialog.DialogResult == DialogResult.Cancel)
                    {
                        ppvdialog.Close();
                        this.iDruckZeile = 0; // For special Page printing
                    }
                    else
                    {
                        printUebersicht.Print();
                    }

                }
            }
        }

        /// <summary>
        /// Copies site and module data from the static AnlageDim values into the labels, sets the
        /// title, shows the hint about increased open circuit voltage, and finally builds the
        /// table. The print page later reads these label texts, so they must be filled before
        /// printing.
        /// </summary>
        public void loadModÜData()
        {
            lblLand.Text = AnlageDim.statStrLand;
            lblort.Text = AnlageDim.statStrStandort;
            lblMontageart.Text = AnlageDim.statStrMontageart;
            lblAbwS.Text = AnlageDim.statUiAbwS;
            lblneigung.Text = AnlageDim.statUiNeigung;
            lblHerst.Text = AnlageDim.statStrHersteller;
            lblModTyp.Text = AnlageDim.statStrModultyp;
            lblLeerVltg.Text = AnlageDim.statfLeerlaufVlg + " V";
            lblIk.Text = AnlageDim.statfIk + " A";
            lblVmpp25.Text = AnlageDim.statfMppVltg + " V";
            lblImpp.Text = AnlageDim.statfMppI + " A";
            // MPP power is the product of MPP voltage and MPP current. Example: 30 V × 8 A gives
            // "240 W".
            lblPmpp.Text = (AnlageDim.statfMppVltg * AnlageDim.statfMppI) + " W";
            lblTempKooeffProzent.Text = AnlageDim.statfTempK+" %/°C";
            LblTempkoeffVC.Text= StaticMethods.CalcVcFromTc(AnlageDim.statfTempK, AnlageDim.statfLeerlaufVlg) + " V/°C";
            lblerhLeerV.Text = AnlageDim.statfLeerVtgSTC+" %";
            lblMaxLeerSTC.Text = StaticMethods.CalcMaxUFromDeg(AnlageDim.statfLeerVtgSTC, AnlageDim.statfLeerlaufVlg) + " V";

            // The print button reads this copy when it decides whether the TL and RL groups start
            // enabled.
            tlcompatible = AnlageDim.bIsTLcompatible; // Transfer this value for printsettings
            // The manufacturer and module type are appended to the form title. Each call adds them
            // to the current title.
            this.Text = this.Text + " " + lblHerst.Text + " - " + lblModTyp.Text;

            // The hint for leer-voltage-berechnung:
            if (AnlageDim.statfLeerVtgSTC != 0) // There is an origin value
            {
                if (AnlageDim.bUseDegrFaktors)
                {
                    lblCalcWithWoutSTCvalues.Text = StaticMethods.rm.GetString("BerechnungErhWerten",StaticMethods.culture);
                    lblCalcWithWoutSTCvalues.Visible = true;
                }
                else
                {
                    lblCalcWithWoutSTCvalues.Text = StaticMethods.rm.GetString("KeineBerechnungErhWerten",StaticMethods.culture);
                    lblCalcWithWoutSTCvalues.Visible = true;
                }
            }
            else
            {
                lblCalcWithWoutSTCvalues.Visible = false;
            }

            // Built last, after the labels. The table does not read the labels; it reads the
            // AnlageDim statics directly.
            GenerateSheet();
        }

        private void bttGenerateSheet_Click(object sender, System.EventArgs e)
        {
            GenerateSheet();
        }

        #region Public functions

        /// <summary>
        /// Function repopulates parameters and checks correctenes again (after changes through the equipment control forms)
        /// </summary>
        public void GenerateSheet()
        {

            KombiArray = new ArrayList();

            values2 = new CalcSingleInverterStruct();
            uint uiX, uiY;

            // One pass per inverter in WRds. The index i is the inverter id passed to
            // GetWrModValues and GetTable.
            for (int i = 0; i < AnlageDim.statWrParam.WRds.Count; i++)
            {
                string s = AnlageDim.statWrParam.WRds[i].strWrFamilyName;
                // Inverters of this family are left out entirely when the module is not TL
                // compatible, so they get no combinations and later no data in their print group.
                if (s.Equals("Torvavel IG TL") && !AnlageDim.bIsTLcompatible)
                {
                    continue;
                }
                // The nominal power text has its " W" suffix removed before parsing. Example:
                // "5000 W" becomes 5000, which is passed to the guideline to get cos phi.
                cosPhi=adMain.ActiveGuideline.GetCosPhiWithPowerReduction(float.Parse(AnlageDim.statWrParam.WRds[i].strNomPower.Replace(" W", "")));
                // The irradiation lookup uses the azimuth deviation shifted by -180 together with
                // the tilt index. Example: a stored deviation of 180 becomes 0.
                GetWrModValues(out values2, AnlageDim.statWrParam, i, true, AnlageDim.dsConfigurator, IrrTables.GetIrrValue(Convert.ToInt32(AnlageDim.statUiAbwSueden) - 180, Convert.ToUInt32(AnlageDim.statINeigungIndex)), cosPhi);
                // Hier wird für einen Wechselrichter die maximale Anzahl möglicher Modulstrings und Stringanzahl bestimmt.
                BasicConfigAlg.GetPossibleStrings(values2, out uiX, out uiY);
                // GetTable appends this inverter's combinations to KombiArray by ref, so the array
                // grows across the loop.
                BasicConfigAlg.GetTable(uiX, uiY, values2, i, adMain, ref KombiArray);
                // Recomputed on the growing array, so after the last inverter mm2 covers every
                // combination.
                BasicConfigAlg.CalcMinMax(KombiArray, out mm2);
            }
            GetWrModValuesAndFillListView(KombiArray);
        }

        /// <summary>
        /// Sorts all string configurations by their total module count and fills the overview list
        /// and the print data table with them.
        /// </summary>
        public void GetWrModValuesAndFillListView(ArrayList KombiArrayIN)
        {
            // Resource manager for this form's own resources, used only for the first column's
            // header text.
            ResourceManager rm = new ResourceManager(typeof(KonfiguratorOberflaeche.ModOverview));
            int iAnzWechselrichter = AnlageDim.statWrParam.WRds.Count;
            string text1 = "";

            // Information about the inverter which is/are selected:
            listviewModulübersicht.Columns[0].Text=rm.GetString("columnHeader4.Text");

            // 1. Fill the inverter names in the columns
            for( int i = 0; i < iAnzWechselrichter; i++)
            {
                // Create Columnheader for printed type:
                ColumnHeader column1;
                column1 = new ColumnHeader();
                // Column i gets the name of the inverter whose overview index equals i. Columns
                // therefore follow overview index order, and an index that no inverter holds adds
                // no column.
                for(int k=0; k < iAnzWechselrichter; k++)
                {
                    if(i == AnlageDim.statWrParam.WRds[k].iAnzIndexUebersichtsblatt)
                    {
                        // Inverter used in module overview found
                        text1=AnlageDim.statWrParam.WRds[k].WRName;
                        break;
                    }
                }
                // Inverter shall not be written into the overview table if it has no overview index
                if(text1 != "")
                {
                    // Delete automatically printed "Torvavel " for shorter display:
                    text1 = text1.TrimStart("Torvavel ".ToCharArray());
                    if(text1=="IG 400") // Correcting the name of the 400 inverter
                    {
                        text1="IG 390/400";
                    }

                    column1.Text = text1;
                    column1.TextAlign = HorizontalAlignment.Center;
                    column1.Width = 90;
                    listviewModulübersicht.Columns.Add(column1);
                    // Cleared so that a later i without a matching inverter does not reuse this
                    // name.
                    text1 = "";
                }                
 			}

            // Create Columnheader for "Module":
            ColumnHeader column2;
            column2 = new ColumnHeader();
            // The last column repeats the total module count of each row.
            column2.Text = StaticMethods.rm.GetString("Module", StaticMethods.culture);
            column2.TextAlign = HorizontalAlignment.Center;
            column2.Width = 90;
            listviewModulübersicht.Columns.Add(column2);

            /* Jetzt werden alle möglichen Konfigurationsblöcke in eine Übersichtsliste einsortiert. 
             * Die einzelnen Werte für Strings und Module liegen in "ConfigTable" */

            if (KombiArrayIN.Count > 0)
            {
                // Mark the lines of the best configurations
                MarkBestKonfigurations(ref KombiArrayIN);

                // Table of total module count, strings and modules per string
                uint[,] ConfigTable = new uint[500000, 3];

                ArrayList ConfigTableSorted = new ArrayList();
                uint uiMulti = 0;
                int iAnzCombis = 0;
                iAnzCombis = KombiArrayIN.Count;

                ButtonTableArrayStruct buttonTableValues;
                for (int i = 0; i < iAnzCombis; ++i)
                {
                    buttonTableValues = (ButtonTableArrayStruct)KombiArrayIN[i];
                    // Total module count of the combination. Example: 3 strings × 12 modules gives
                    // 36.
                    uiMulti = buttonTableValues.uiNumModules * buttonTableValues.uiNumStrings;
                    // For sorting:
                    ConfigTableSorted.Add(uiMulti);
                    // Table Values for output:
                    ConfigTable[i, 0] = uiMulti;
                    ConfigTable[i, 1] = buttonTableValues.uiNumStrings;
                    ConfigTable[i, 2] = buttonTableValues.uiNumModules;
                }

                // Sorting the values for output to listview:
                ConfigTableSorted.Sort();

                // ToArray with typeof(uint) requires every element to be a uint, which holds
                // because only uiMulti values are added.
                uint[] ConfigTableSortedValue = (uint[])ConfigTableSorted.ToArray(typeof(uint));

                uint m_uiVergleichsWert = 0;
                uint m_uiZaehler = 0;
                uint m_uiZaehler2 = 0;
                uint te = 1;
                bool m_get_vergleich = false;

                uint[,] ShowTable = new uint[iAnzCombis, 3];

                /* Fill "ShowTable" with the configurations ordered by the total module count from low to high,
                 * and for equal module counts by rising string count. */

                foreach (uint uiValue in ConfigTableSortedValue)
                {
                    // Bei neuer Gesamtmodulzahl wieder mit einem String beginnen
                    if (m_uiVergleichsWert < uiValue)
                    {
                        // A larger total restarts the string count at 1.
                        te = 1;
                        m_get_vergleich = false;
                    }

                    m_uiVergleichsWert = uiValue; //gleich hier wieder setzen für die nächsten Schleifendurchläufe
                    m_uiZaehler2 = 0;  //Neuer Index => alten löschen
                    while (m_get_vergleich == false && m_uiZaehler2 < iAnzCombis) // (while: find a correct setting for values)
                    {
                        if (ConfigTable[m_uiZaehler2, 0] == uiValue)
                        {
                            if (ConfigTable[m_uiZaehler2, 1] == te)
                            {
                                // Hier den Tabellenbereich holen
                                ShowTable[m_uiZaehler, 0] = ConfigTable[m_uiZaehler2, 0];
                                ShowTable[m_uiZaehler, 1] = ConfigTable[m_uiZaehler2, 1];
                                ShowTable[m_uiZaehler, 2] = ConfigTable[m_uiZaehler2, 2];
                                // m_uiZaehler advances only when a row is written. Rows of
                                // ShowTable after the last hit stay zero, and the counting loop
                                // below stops at the first of them.
                                m_uiZaehler++;
                                te++;
                                m_get_vergleich = true;  //nächste Index-Spalte der Sortierten Werte holen!
                            }
                        }
                        m_uiZaehler2++;
                        // Retry with one more string only while te is below the largest string
                        // count. After that the search for this total gives up.
                        if (m_uiZaehler2 >= iAnzCombis && m_get_vergleich == false && te < mm2.uiMaxNumStrings)
                        {
                            // Nichts gefunden: mit der nächsten Stringzahl erneut suchen
                            m_uiZaehler2 = 0;
                            te++;
                        }
                    }
                    m_get_vergleich = false; // bei neuem Zeilenanfang wieder auf false und neu holen!
                }
                /* Fill the print data array and the Listviewtable
                 * ----------------------------------*/
                int iA1, iA2;
                iA1 = 0;
                bool abbruch = false;

                // Counts the leading filled rows of ShowTable, stopping at the first zero total,
                // at iAnzCombis, or once iA1 passes 1000. At most 1001 rows are shown.
                while (abbruch == false && iA1 <= 1000 && iA1 < iAnzCombis) // Zählen der belegten Zeilen in "ShowTable":
                {
                    if (ShowTable[iA1, 0] == 0)
                    {
                        abbruch = true;
                    }
                    else
                    {
                        iA1++;
                    }
                }
                iA2 = 0;
                // Room for column 0–2 plus one five-slot block per inverter and one spare.
                // Example: 10 inverters give 3 + 11*5 = 58 columns; id 9 uses slots 48 to 52.
                iA2 = 3 + (iAnzWechselrichter + 1) * 5;
                // temporaryArray drives the list view, and arrDruckDataMirror receives the same
                // values for printing. Row u1 of both means the same configuration.
                uint[,] temporaryArray = new uint[iA1, iA2];
                uint u1 = 0;
                // Kopieren der gefundenen Zeilen in das temporäre Array
                for (u1 = 0; u1 < iA1; u1++)
                {
                    temporaryArray[u1, 0] = ShowTable[u1, 0];
                    temporaryArray[u1, 1] = ShowTable[u1, 1];
                    temporaryArray[u1, 2] = ShowTable[u1, 2];
                }

                uint uiStrings = 0;
                uint uiModules = 0;
                uint uiDimRelation = 0;
                uint uiPower = 0;
                int iInvId = 0;
                uint uiColOffset = 0;
                uint uiColor = 0;
                ButtonTableArrayStruct combination;

                // Assign every configuration to its row and to the column block of its inverter
                for (uint u3 = 0; u3 < iAnzCombis; u3++)
                {
                    combination = (ButtonTableArrayStruct)KombiArrayIN[(int)u3];
                    uiStrings = combination.uiNumStrings;
                    uiModules = combination.uiNumModules;
                    // The dimensioning text ends in one character, which is removed before
                    // parsing. Example: "101%" becomes 101.
                    uiDimRelation = Convert.ToUInt32(combination.strDimRelation.Remove(combination.strDimRelation.Length - 1, 1));
                    uiPower = Convert.ToUInt32(combination.strPower);
                    // Maps the inverter name to the id whose block starts at 3 + id*5.
                    iInvId = StaticMethods.GetInvId(combination.strWrName, AnlageDim.statWrParam);
                    uiColor = combination.uiColor;
                    // Every row with the same strings and modules per string receives this
                    // combination in its inverter's block. Several inverters sharing a pair
                    // therefore fill several blocks of the same row.
                    for (u1 = 0; u1 < iA1; u1++)
                    {
                        if (temporaryArray[u1, 1] == uiStrings && temporaryArray[u1, 2] == uiModules)
                        {
                            arrDruckDataMirror[u1, 0] = uiStrings * uiModules;
                            uiColOffset = (uint)(3 + iInvId * 5);
                            temporaryArray[u1, uiColOffset] = uiStrings;
                            arrDruckDataMirror[u1, uiColOffset] = uiStrings;
                            temporaryArray[u1, uiColOffset + 1] = uiModules;
                            arrDruckDataMirror[u1, uiColOffset + 1] = uiModules;
                            temporaryArray[u1, uiColOffset + 2] = uiDimRelation;
                            arrDruckDataMirror[u1, uiColOffset + 2] = uiDimRelation;
                            temporaryArray[u1, uiColOffset + 3] = uiPower;
                            arrDruckDataMirror[u1, uiColOffset + 3] = uiPower;
                            temporaryArray[u1, uiColOffset + 4] = uiColor;
                            arrDruckDataMirror[u1, uiColOffset + 4] = uiColor;
                        }
                    }
                }

                // Refresh the colours with the stored bests... 
                if (Form1.bShowBestconfig)// Nur wenn Benutzervorgabe auf EIN für Anzeigen grüner WR!
                {
                    pictureBox1.Visible = true;
                    lblBestOfGreen.Visible = true;

                    // Abfrage-/Iterationsvariable:
                    uint iDergruenen = 0;

                    int pg = 0;

                    // Setzen der Farben:
                    bNoBestInLowerGreen = false;

                    // The loop runs pg from 0 to iAnzWrTypes inclusive, one block per inverter;
                    // blocks without a combination hold zeros and are skipped by the power check.
                    iAnzWrTypes = iAnzWechselrichter - 1;
                    for (pg = 0; pg <= iAnzWrTypes; pg++)
                    {
                        // 1. Markieren der grüneinstufbaren Zeilen:
                        iDergruenen = 0;
                        // Candidates are rows of this inverter with colour code 0 and nonzero
                        // power. They are recoloured 3 in both tables. A single candidate keeps
                        // code 3 because the later filters need more than one.
                        for (int m = 0; m < iA1; m++)
                        {
                            if ((temporaryArray[m, pg * 5 + 7] == 0) && (temporaryArray[m, pg * 5 + 6] != 0))
                            {
                                temporaryArray[m, pg * 5 + 7] = 3;
                                arrDruckDataMirror[m, pg * 5 + 7] = 3;
                                iDergruenen++;
                            }
                        }
                        if (iDergruenen > 1)
                        {
                            iDergruenen = 0;
                            // Kontrolliere die Arrays auf Einhalten des Mpp-Ranges:
                            for (int m = 0; m < iA1; m++)
                            {
                                if (temporaryArray[m, pg * 5 + 7] == 3)
                                {
                                    uint iVoltgCheck = temporaryArray[m, pg * 5 + 4];
                                    // Candidates outside the MPP check get code 0 again, their
                                    // original colour. The rest are counted.
                                    if (!BasicConfigAlg.CheckMppVltgRange((uint)pg, iVoltgCheck))
                                    {
                                        temporaryArray[m, pg * 5 + 7] = 0;
                                        arrDruckDataMirror[m, pg * 5 + 7] = 0;
                                    }
                                    else
                                    {
                                        iDergruenen++;
                                    }
                                }
                            }
                        }
                        // Runs only if more than one candidate passed the MPP check. With exactly
                        // one, that row stays marked.
                        if (iDergruenen > 1)
                        {
                            iDergruenen = 0;
                            // Zähle die Zeilen in der unteren Hälfte des grünen Bereichs:
                            for (int m = 0; m < iA1; m++)
                            {
                                if (temporaryArray[m, pg * 5 + 7] == 3)
                                {
                                    float rangeProMpp = 0;

                                    cosPhi = adMain.ActiveGuideline.GetCosPhiWithPowerReduction(float.Parse(AnlageDim.statWrParam.WRds[pg].strNomPower.Replace(" W", "")));
                                    // values3 depends only on pg, so every candidate of this
                                    // inverter gets the same green range.
                                    GetWrModValues(out values3, AnlageDim.statWrParam, pg, true, AnlageDim.dsConfigurator, IrrTables.GetIrrValue(Convert.ToInt32(AnlageDim.statUiAbwSueden) - 180, Convert.ToUInt32(AnlageDim.statINeigungIndex)), cosPhi);

                                    // Middle of the green range: max - (max - min)/2. Example: min
                                    // 4000 W and max 5000 W give 4500 W, and candidates with power
                                    // up to 4500 W count.
                                    rangeProMpp = (values3.fGreenMaxInv - (((values3.fGreenMaxInv - values3.fGreenMinInv) / 2)));
                                    if ((float)Convert.ToDouble(temporaryArray[m, pg * 5 + 6]) <= rangeProMpp)
                                    {
                                        iDergruenen++;
                                    }
                                }
                            }
                            // If any candidate lies in the lower half, those above the middle lose
                            // their mark. If none does, the flag lets the final pick choose among
                            // all candidates.
                            if (iDergruenen != 0)
                            {
                                iDergruenen = 0;
                                // Entferne die Zeilen außerhalb der unteren Hälfte des grünen Bereichs:
                                for (int m = 0; m < iA1; m++)
                                {
                                    if (temporaryArray[m, pg * 5 + 7] == 3)
                                    {
                                        float rangeProMpp = 0;

                                        cosPhi = adMain.ActiveGuideline.GetCosPhiWithPowerReduction(float.Parse(AnlageDim.statWrParam.WRds[pg].strNomPower.Replace(" W", "")));
                                        GetWrModValues(out values3, AnlageDim.statWrParam, pg, true, AnlageDim.dsConfigurator, IrrTables.GetIrrValue(Convert.ToInt32(AnlageDim.statUiAbwSueden) - 180, Convert.ToUInt32(AnlageDim.statINeigungIndex)), cosPhi);

                                        rangeProMpp = (values3.fGreenMaxInv - (((values3.fGreenMaxInv - values3.fGreenMinInv) / 2)));
                                        if ((float)Convert.ToDouble(temporaryArray[m, pg * 5 + 6]) <= rangeProMpp)
                                        {
                                            iDergruenen++;
                                        }
                                        else
                                        {
                                            temporaryArray[m, pg * 5 + 7] = 0;
                                            arrDruckDataMirror[m, pg * 5 + 7] = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No best config inside the lower green range
                                bNoBestInLowerGreen = true;
                            }
                            // Keeps only the candidate with the largest modules per string. The
                            // scan runs from the last row upwards and uses >=, so on equal values
                            // the upper row wins. The flag is cleared for the next inverter.
                            if (iDergruenen > 1 || bNoBestInLowerGreen == true)
                            {
                                bNoBestInLowerGreen = false;
                                uint uiMaxVoltg = 0;
                                int iBisherBeste = -1;

                                // Nur die Zeile mit der höchsten Spannung bleibt markiert:
                                for (int m = iA1 - 1; m >= 0; m--)
                                {
                                    if (temporaryArray[m, pg * 5 + 7] == 3)
                                    {
                                        if (temporaryArray[m, pg * 5 + 4] >= uiMaxVoltg)
                                        {
                                            uint uiVoltgCheck = 0;

                                            uiVoltgCheck = temporaryArray[m, pg * 5 + 4];
                                            uiMaxVoltg = uiVoltgCheck;
                                            // The row marked best so far (none on the first
                                            // candidate) loses its mark to this one.
                                            if (iBisherBeste >= 0)
                                            {
                                                temporaryArray[iBisherBeste, pg * 5 + 7] = 0;
                                                arrDruckDataMirror[iBisherBeste, pg * 5 + 7] = 0;
                                            }
                                            iBisherBeste = m;

                                        }
                                        else
                                        {
                                            temporaryArray[m, pg * 5 + 7] = 0;
                                            arrDruckDataMirror[m, pg * 5 + 7] = 0;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without the user option no row is recoloured, and the legend entry for the
                    // best configuration stays hidden.
                    pictureBox1.Visible = false;
                    lblBestOfGreen.Visible = false;
                }

                String textx = "";
                String text = "";
                int l1 = 0;
                // One font for all cells of the list.
                Font zellFont = new Font("Arial", 8);
                // One list row per filled row. The first cell is the total, then one cell per
                // inverter with a nonnegative overview index, then the total again.
                for (u1 = 0; u1 < iA1; u1++) // Hier wird die Liste für die Wechselrichterkonfiguration gefüllt:
                {
                    textx = temporaryArray[u1, 0].ToString();
                    // Bei jedem Wechselrichter wird Stringzahl x Module und das Dimensionierungsverhältnis angezeigt,
                    // die Gesamtzahl der Module steht in einer gesonderten Spalte.
                    ListViewItem lvi = new ListViewItem(textx, 0);
                    // Needed so that each subitem keeps its own back colour instead of the row
                    // style.
                    lvi.UseItemStyleForSubItems = false;
                    listviewModulübersicht.Items.AddRange(new ListViewItem[] { lvi });
                    for (int iWr = 0; iWr < iAnzWechselrichter; iWr++)
                    {
                        if (AnlageDim.statWrParam.WRds[iWr].iAnzIndexUebersichtsblatt >= 0)
                        {
                            l1 = iWr * 5 + 3;
                            // A block counts as filled when its dimensioning percent is nonzero.
                            // Example cell text: "3 x 12  101%".
                            if (temporaryArray[u1, l1 + 2] != 0)
                            {
                                text = temporaryArray[u1, l1].ToString() + " x " + temporaryArray[u1, l1 + 1] + "  " +
                                    temporaryArray[u1, l1 + 2] + "%";

                                Color cellColor = new Color();
                                cellColor = GetCellColor(temporaryArray[u1, l1 + 4]);

                                lvi.SubItems.Add(text, Color.Black, cellColor, zellFont);
                            }
                            else
                            {
                                text = "";
                                lvi.SubItems.Add(text, Color.Black, Color.White, zellFont);
                            }
                        }
                    }
                    lvi.SubItems.Add(textx);
                }
            }
        }

        /// <summary>
        /// Maps a colour code from the tables to a cell colour for both the list and the print.
        /// With power reduction, every code except 4 gives the colour used for code 1, so even best
        /// rows (code 3) lose their own colour.
        /// </summary>
        public Color GetCellColor(uint ColorValue)
        {
            Color cellColor = Color.White;
            if (adMain.UsePowerReduction)
            {
                switch (ColorValue)
                {
                    case 0:
                        cellColor = Color.FromArgb(255, 226, 2);
                        return cellColor;
                    case 1:
                        cellColor = Color.FromArgb(255, 226, 2);
                        return cellColor;
                    case 2:
                        cellColor = Color.FromArgb(255, 226, 2);
                        return cellColor;
                    case 3:
                        cellColor = Color.FromArgb(255, 226, 2);
                        return cellColor;
                    case 4:
                        cellColor = Color.FromArgb(179, 217, 70);
                        return cellColor;
                    default:
                        cellColor = Color.FromArgb(255, 226, 2);
                        return cellColor;
                }
            }
            else
            {
                switch (ColorValue)
                {
                    // Codes 0, 4 and any unknown code share one colour without power reduction.
                    // Code 3 is set only by the best-configuration pass.
                    case 0: // total green WRs gets lighter Green:
                        cellColor = Color.FromArgb(179, 217, 70);
                        return cellColor;
                    case 1: // Yellow:
                        cellColor = Color.FromArgb(255, 226, 2);
                        return cellColor;
                    case 2: // red:
                        cellColor = Color.FromArgb(247, 93, 21);
                        return cellColor;
                    case 3: // dark green:
                        cellColor = Color.FromArgb(48, 167, 74);
                        return cellColor;
                    case 4: // changed from khaki to Greenish to see the difference better
                        cellColor = Color.FromArgb(179, 217, 70);
                        return cellColor;
                    default:
                        cellColor = Color.FromArgb(179, 217, 70);
                        return cellColor;
                }
            }
        }

        /// <summary>
        /// Fills a CalcSingleInverterStruct for inverter iInvId. It takes site temperatures and
        /// module data from dsConfigurator, mounting limits and percentage bounds from
        /// BasicConfigAlg, and turns the percentages into watts using the inverter's WROptW and
        /// cosPhi.
        /// </summary>
        public void GetWrModValues(out CalcSingleInverterStruct values, WRParam wrParam, int iInvId, bool bForSingleInv, KonfiguratorPC dsConfigurator, uint uiIrrPc, float cosPhi)
        {
            values = new CalcSingleInverterStruct();
            float iMinMpp, iOptMpp, iMaxMpp, maxU_mod_hot, maxU_mod_cold;
            float fabsmin_U, fgreenmin_U, knewgreenmax_U, fabsmax_U;
            uint ufabsmin_U, ugreenmin_U, ujnewgreenmin_U, uknewgreenmax_U, ufabsmax_U;
            
            // Location and modul data are loaded directly from the database
            // 1. Location
            int i1 = 0;
            // Precondition: a weather row matching both land and site must exist, because i1 is
            // used as the row index after the loop.
            for (i1 = 0; i1 < dsConfigurator.WetterDB.Count; i1++)
            {
                if ((dsConfigurator.WetterDB[i1].LandId.CompareTo(AnlageDim.statStrLand) == 0) && (dsConfigurator.WetterDB[i1].OrtName.CompareTo(AnlageDim.statStrStandort) == 0))
                {
                    break;
                }
            }

            // Temperatures in degree celsius
            values.dCold = dsConfigurator.WetterDB[i1].MinTemp;
            values.dHot = dsConfigurator.WetterDB[i1].MaxTemp;
            values.dTOffset = 0.0;

            // 2. Module
            i1 = 0;
            // The same precondition holds for the module table: a row must match both module type
            // and manufacturer.
            for (i1 = 0; i1 < dsConfigurator.Modul.Count; i1++)
            {
                if ((dsConfigurator.Modul[i1].ModulId.CompareTo(AnlageDim.statStrModultyp) == 0) && (dsConfigurator.Modul[i1].HerstellerId.CompareTo(AnlageDim.statStrHersteller) == 0))
                {
                    break;
                }
            }
            // Module MPP power. Example: 8 A × 30 V gives 240 W.
            values.dPowerAtMpp = dsConfigurator.Modul[i1].Current_at_MPP * dsConfigurator.Modul[i1].Voltage_at_MPP;

            values.dUOc25 = dsConfigurator.Modul[i1].OpenCircuitVoltage;

            // Increased open circuit voltage only if degradation factors are used
            if (AnlageDim.bUseDegrFaktors) values.dUOcDegr25 = dsConfigurator.Modul[i1].OpenCircuitVoltage * (1.0 + (float)dsConfigurator.Modul[i1].Degr / 100.0);
            else values.dUOcDegr25 = dsConfigurator.Modul[i1].OpenCircuitVoltage * (1.0 + 0);

            values.dUMpp25 = dsConfigurator.Modul[i1].Voltage_at_MPP;
            values.dTC = dsConfigurator.Modul[i1].TempKoeff;
            // Absolute temperature coefficient in volts, from the plain open circuit voltage.
            // Example: 40 V and -0.3 %/°C give -0.12 V/°C.
            values.dTCabs = values.dTCabs = dsConfigurator.Modul[i1].OpenCircuitVoltage * (1.0 + 0) * values.dTC * 0.01;

            values.dCurrentAtMpp = dsConfigurator.Modul[i1].Current_at_MPP;
            values.dISC = dsConfigurator.Modul[i1].ShortCircuitCurrent;

            // 3. Mounting

            /* Zuerst hole die Randwerte für den WR, die zu den eingestellten Umgebungsvorgaben
                * (ausrichtung,neigung,montageart) passen. */
            BasicConfigAlg.GetMountingValues(AnlageDim.statIntMountindex, wrParam, iInvId, bForSingleInv, out iMinMpp, out iOptMpp, out iMaxMpp, out maxU_mod_hot, out maxU_mod_cold);
            // With power reduction the cold voltage from GetMountingValues is replaced by a fixed
            // value before GetMinOptMax uses it.
            if (adMain.UsePowerReduction)
            {
                maxU_mod_cold = 145;
            }

            /* Function for detection of global min and max as well as green min and max */
            BasicConfigAlg.GetMinOptMax(iMinMpp, iOptMpp, iMaxMpp, maxU_mod_hot, maxU_mod_cold, uiIrrPc, out ufabsmin_U, out ugreenmin_U, out ujnewgreenmin_U, out uknewgreenmax_U, out ufabsmax_U);

            values.strName = wrParam.WRds[iInvId].WRName;

            /* 	Faktoren in Bezug auf die Nennleistungen der WRs. */
            fabsmin_U = System.Convert.ToSingle(ufabsmin_U);
            fgreenmin_U = System.Convert.ToSingle(ugreenmin_U);
            knewgreenmax_U = System.Convert.ToSingle(uknewgreenmax_U);
            fabsmax_U = System.Convert.ToSingle(ufabsmax_U);

            // Nennleistung des WRs einbeziehen!
            values.fAbsMinInv = (float)wrParam.WRds[iInvId].WROptW * cosPhi * fabsmin_U / 100;
            values.fGreenMinInv = (float)wrParam.WRds[iInvId].WROptW * cosPhi * fgreenmin_U / 100;

            values.NominalLeistung = System.Convert.ToSingle(wrParam.WRds[iInvId].WROptW) * cosPhi;
            values.fGreenMaxInv = (float)wrParam.WRds[iInvId].WROptW * cosPhi * knewgreenmax_U / 100;
            values.fAbsMaxInv = (float)wrParam.WRds[iInvId].WROptW * cosPhi * fabsmax_U / 100;

            // The inverter's voltage limits are copied unchanged into the result.
            values.dUMax = wrParam.WRds[iInvId].MaxU;
            values.dUMin = wrParam.WRds[iInvId].MinU;

        }

        #endregion

        /// <summary>
        /// Draws one page per call. It rebuilds the filtered rows of the selected group from
        /// arrDruckDataMirror each time and draws up to 21 rows starting at iDruckZeile. On the
        /// last page it clears HasMorePages and resets the paging fields.
        /// </summary>
        private void printUebersicht_PrintPage(object sender, PrintPageEventArgs e)
        {
            int iFont1 = 21;	// Anzahl der Zeilen pro Seite

            // Local and false on each call; it becomes true once the last filtered row has been
            // drawn.
            bool bnopmore = false;	// no more pages

            // Copy of the print data which includes only the rows that will be printed.
            uint[,] arrKonfigAlgData = new uint[300, 300];

            // Select the inverter columns of the chosen print group:
            int iStartGame = 0;
            int iEndNext = 0;
            // Each group is an inverclusive id range. The default covers group 0 and any other
            // value, such as the 10 left by the print button.
            switch (iDruckTabellenGruppe)
            {
                case 1:
                    iStartGame = 6;
                    iEndNext = 9;
                    break;
                case 2:
                    iStartGame = 10;
                    iEndNext = 15;
                    break;
                case 3:
                    iStartGame = 18;
                    iEndNext = 23;
                    break;
                case 4:
                    iStartGame = 24;
                    iEndNext = 24;
                    break;
                case 5:
                    iStartGame = 25;
                    iEndNext = 29;
                    break;
                case 6:
                    iStartGame = 30;
                    iEndNext = 32;
                    break;
                case 7:
                    iStartGame = 33;
                    iEndNext = 34;
                    break;
                case 8:
                    iStartGame = 35;
                    iEndNext = 39;
                    break;
                case 9:
                    iStartGame = 40;
                    iEndNext = 54;
                    break;
                default:
                    iStartGame = 0;
                    iEndNext = 5;
                    break;
            }

            /* Now fill the temporary array with the rows that contain data for the selected inverters. */
            int iAntiCounter = 0;
            int iCounter = 0;
            // Copies each mirror row in which any inverter of the group has a nonzero power slot.
            // iAntiCounter then counts the rows kept, up to 300, from the first 5000 mirror rows.
            while (iCounter < 5000 && iAntiCounter < 300)
            {
                int iAntiCounterNextRow = 0;
                for (int iKnips = iStartGame; iKnips <= iEndNext; iKnips++)
                {
                    // Power slot of inverter iKnips; its block runs from iGen - 3 to iGen + 1.
                    // Example: id 6 gives 36, block 33 to 37.
                    int iGen = 3 + iKnips * 5 + 3;
                    uint iGames = arrDruckDataMirror[iCounter, iGen];

                    if (iGames != 0)
                    {
                        iAntiCounterNextRow = 1;

                        arrKonfigAlgData[iAntiCounter, 0] = arrDruckDataMirror[iCounter, 0]; // Zahl der Module
                        arrKonfigAlgData[iAntiCounter, 1] = arrDruckDataMirror[iCounter, 1];
                        arrKonfigAlgData[iAntiCounter, 2] = arrDruckDataMirror[iCounter, 2];

                        arrKonfigAlgData[iAntiCounter, iGen - 3] = arrDruckDataMirror[iCounter, iGen - 3]; // Strings
                        arrKonfigAlgData[iAntiCounter, iGen - 2] = arrDruckDataMirror[iCounter, iGen - 2]; // Module pro String
                        arrKonfigAlgData[iAntiCounter, iGen - 1] = arrDruckDataMirror[iCounter, iGen - 1]; // Dimensionierungsverhältnis
                        arrKonfigAlgData[iAntiCounter, iGen] = arrDruckDataMirror[iCounter, iGen]; // Leistung
                        arrKonfigAlgData[iAntiCounter, iGen + 1] = arrDruckDataMirror[iCounter, iGen + 1]; // Farbe
                    }
                }
                // Advances only if the row held data for this group, so rows without it are
                // dropped and no gaps remain.
                iAntiCounter = iAntiCounter + iAntiCounterNextRow;
                iCounter++;
            }

            // Set the measurements
            int margeny = 8;
            int margenx = 11;

            // Set graphics settings
            Graphics grfx = e.Graphics;
            // All coordinates and sizes below are in millimetres, sized for an A4 landscape page.
            // Millimetres by world transform, fonts in them: Mono's libgdiplus places text in device
            // units whatever the PageUnit (and hands every page the same Graphics).
            grfx.PageUnit = GraphicsUnit.Pixel;
            // Scales one world unit to one millimetre. Example: at 600 dpi, one millimetre is
            // about 23.6 pixels.
            grfx.Transform = new System.Drawing.Drawing2D.Matrix(grfx.DpiX / 25.4f, 0, 0, grfx.DpiY / 25.4f, 0, 0);

            // Assumed until the last row has been drawn.
            e.HasMorePages = true;

            // Create elements for drawing

            // Get a brush (for the bg)
            SolidBrush brush = new SolidBrush(Color.FromArgb(232, 232, 232));

            // Eleven grey bands, 6 mm high and 12 mm apart, starting 21 mm from the top. Each
            // covers every second table row. margeny is used as the x offset and margenx as the y
            // offset.
            for (int iNummer = 0; iNummer < 11; iNummer++)
            {
                grfx.FillRectangle(brush, margeny, margenx + 10 + 12 * (iNummer), 275, 6);
            }

            // Get a pen
            Pen pen1;
            pen1 = new Pen(Color.Gray);
            pen1.Width = 0.5f;

            // Define the text string formatting and the font
            StringFormat drawFormat;
            drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            Font drawFont;
            // Point sizes are converted to millimetres for the world unit. Example: 12 pt × 25.4 /
            // 72 is about 4.23 mm.
            drawFont = new Font("Arial", 12 * 25.4f / 72, GraphicsUnit.World);

            /* Draw content, text, lines, frames */
            // Draw the title on page top:
            String textHeaderUebersicht = StaticMethods.rm.GetString("UebersichtTitel", StaticMethods.culture) + ": " + lblHerst.Text + " - " + lblModTyp.Text;

            grfx.DrawString(textHeaderUebersicht, drawFont, Brushes.Black, (float)(margeny + 2), (float)(margenx - 6), drawFormat);
            drawFont = new Font("Arial", 8.5f * 25.4f / 72, GraphicsUnit.World);

            // Draw printoutheaderrow
            drawFormat.Alignment = StringAlignment.Center;
            grfx.DrawString(StaticMethods.rm.GetString("Module", StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + 11), (float)(margenx + 1), drawFormat);
            grfx.DrawString(StaticMethods.rm.GetString("gesamt", StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + 11), (float)(margenx + 5), drawFormat);

            int i = 0;
            int iCountFunnyOne = 0;

            // Erstelle alle Reihen...
            for (i = 0; i < iFont1 && bnopmore == false; i++)
            {
                // Header row with the inverter names
                // ------------------------------------------------------------------------------------------
                if (i == 0)
                {
                    // Writes at most six inverter names, 42 mm apart. Names come from the group's
                    // ids in order.
                    for (int n = 0; n <= 5; n++)
                    {
                        if (n > iEndNext - iStartGame)
                        {
                            break;
                        }

                        String textx = StaticMethods.GetInvName(n + iStartGame, AnlageDim.statWrParam);

                        grfx.DrawString(textx, drawFont, Brushes.Black, (float)(margeny + 44 + n * 42), (float)(margenx + 3), drawFormat);

                    }
                }
                // Row counter on this page, starting at 1. Example: row 1 is drawn at y = 11 + 5 +
                // 6 = 22 mm.
                iCountFunnyOne++;

                // Draw the configuration values of the current print row
                // ----------------------------------------------------------
                for (int k = iStartGame; k <= iEndNext; k++)
                {
                    // Column of this inverter within the group, 42 mm per column.
                    int iLittleHelper = k - iStartGame;
                    int iFeldHilf = 3 + k * 5;

                    String text2 = arrKonfigAlgData[iDruckZeile, iFeldHilf] + " x " + arrKonfigAlgData[iDruckZeile, iFeldHilf + 1] + "       " +
                        arrKonfigAlgData[iDruckZeile, iFeldHilf + 2] + "%";

                    // A cell is filled and labelled only when its dimensioning percent is nonzero,
                    // matching the rule used in the list view.
                    if (arrKonfigAlgData[iDruckZeile, iFeldHilf + 2] != 0)
                    {
                        SolidBrush brsh;
                        brsh = new SolidBrush(GetCellColor(arrKonfigAlgData[iDruckZeile, iFeldHilf + 4]));
                        grfx.FillRectangle(brsh, margeny + 23 + iLittleHelper * 42, margenx + 4 + iTabZeilenabstand * (iCountFunnyOne), 42, 6);
                        grfx.DrawString(text2, drawFont, Brushes.Black, (float)(margeny + 42 + iLittleHelper * 42), (float)(margenx + 5 + iTabZeilenabstand * (iCountFunnyOne)), drawFormat);
                        brsh.Dispose();
                    }
                }
                uint uiTemp = arrKonfigAlgData[iDruckZeile, 0];
                // The total module count is written only for rows that hold data.
                if (uiTemp != 0)
                {
                    String text3 = String.Format("{0}", uiTemp);
                    grfx.DrawString(text3, drawFont, Brushes.Black, (float)(margeny + 10), (float)(margenx + 5 + iTabZeilenabstand * (iCountFunnyOne)), drawFormat);
                }
                iDruckZeile++;
                // With no rows at all iAntiCounter is 0 and iDruckZeile passes it after the first
                // increment, so the group prints one page with an empty table.
                if (iDruckZeile >= iAntiCounter)
                {
                    bnopmore = true;
                }
            }

            // Create Data field
            int iHoeheMag = 275;
            // Table frame 275 × 136 mm, with the total column ending at x = 31 mm and inverter
            // column lines every 42 mm from 73 mm.
            grfx.DrawRectangle(pen1, margeny, margenx, iHoeheMag, 136);
            grfx.DrawLine(pen1, margeny + 23, margenx, margeny + 23, margenx + 136);
            int llm = 0;
            for (llm = 0; llm < 5; llm++)
            {
                grfx.DrawLine(pen1, margeny + 65 + 42 * llm, margenx, margeny + 65 + 42 * llm, margenx + 136);
            }

            // Standorttabelle
            int cc = 215;
            int cd = 4;
            int ce = 116;

            drawFormat.Alignment = StringAlignment.Near;
            // Bold font for the headings
            Font drawFontTwo;
            drawFontTwo = new Font("Arial", 8.5f * 25.4f / 72, FontStyle.Bold, GraphicsUnit.World);
            grfx.DrawString(StaticMethods.rm.GetString("LocData", StaticMethods.culture), drawFontTwo, Brushes.Black, (float)(margeny + cc - 5), (float)(margenx + ce + cd * 6), drawFormat);

            grfx.DrawString(lblStanortÜ.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 7), drawFormat);
            grfx.DrawString(lblMonatgeÜ.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 8), drawFormat);
            grfx.DrawString(lblAusrichtungÜ.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 9), drawFormat);
            grfx.DrawString(lblWinkel.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 10), drawFormat);
            grfx.DrawString(StaticMethods.rm.GetString("MinModultemp", StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 11), drawFormat);
            grfx.DrawString(StaticMethods.rm.GetString("MaxModultemp", StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 12), drawFormat);

            drawFormat.Alignment = StringAlignment.Far;
            cc = 275;
            grfx.DrawString(lblort.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 7), drawFormat);
            grfx.DrawString(lblMontageart.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 8), drawFormat);
            grfx.DrawString(lblAbwS.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 9), drawFormat);
            grfx.DrawString(lblneigung.Text, drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 10), drawFormat);
            grfx.DrawString(AnlageDim.statiModTempMin + "°C", drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 11), drawFormat);
            grfx.DrawString(AnlageDim.statiModTempMax + "°C", drawFont, Brushes.Black, (float)(margeny + cc), (float)(margenx + ce + cd * 12), drawFormat);

            // colm 2 Legende
            int cg = 5;
            int ch = 149;
            drawFormat.Alignment = StringAlignment.Near;
            SolidBrush brushy;
            brushy = new SolidBrush(Color.FromArgb(240, 240, 240));
            grfx.FillRectangle(brushy, margeny + cg + 2, margenx + ch + 1, 28, 5);
            grfx.DrawLine(pen1, margeny + cg + 11, margenx + ch + 2, margeny + cg + 14, margenx + ch - 2);
            grfx.DrawLine(pen1, margeny + cg + 14, margenx + ch - 2, margeny + cg + 32, margenx + ch - 2);
            grfx.DrawLine(pen1, margeny + cg + 28, margenx + ch + 4, margeny + cg + 32, margenx + ch + 4);
            grfx.DrawString("1 x 2     101%", drawFont, Brushes.DarkGray, (float)(margeny + cg + 7), (float)(margenx + ch + 2), drawFormat);
            grfx.DrawString(groupBox1.Text, drawFontTwo, Brushes.Black, (float)(margeny + cg - 2), (float)(margenx + ch - 9), drawFormat);

            grfx.DrawString(StaticMethods.rm.GetString("StrxModules",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 33), (float)(margenx + ch - 4), drawFormat);
            // For Dutch, the first five characters of the second text move onto the first line,
            // and the rest stays on the second.
            if(StaticMethods.culture.Name == "nl")
            {
                grfx.DrawString(StaticMethods.rm.GetString("GesPVLestg",StaticMethods.culture) + StaticMethods.rm.GetString("GesPVLestg1",StaticMethods.culture).Substring(0,5), drawFont, Brushes.Black, (float)(margeny + cg + 33), (float)(margenx + ch), drawFormat);
                grfx.DrawString(StaticMethods.rm.GetString("GesPVLestg1",StaticMethods.culture).Substring(5), drawFont, Brushes.Black, (float)(margeny + cg + 33), (float)(margenx + ch + 4), drawFormat);
            }
            else
            {
                grfx.DrawString(StaticMethods.rm.GetString("GesPVLestg",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 33), (float)(margenx + ch), drawFormat);
                grfx.DrawString(StaticMethods.rm.GetString("GesPVLestg1",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 33), (float)(margenx + ch + 4), drawFormat);
            }

            // Next legend field
            if (Form1.bShowBestconfig)// Nur wenn Benutzervorgabe auf EIN für Anzeigen grüner WR!
            {
                SolidBrush brushTwo;
                brushTwo = new SolidBrush(GetCellColor(3));
                grfx.FillRectangle(brushTwo, margeny + cg, margenx + ch + 10, 4, 4);
                grfx.DrawString(StaticMethods.rm.GetString("dkgruen",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 5), (float)(margenx + ch + 10), drawFormat);
            }

            // ...next field
            SolidBrush brushThree;
            // Legend swatches come from GetCellColor, so they follow the power-reduction colour
            // mapping, just like the table cells.
            brushThree = new SolidBrush(GetCellColor(0));
            grfx.FillRectangle(brushThree, margeny + cg, margenx + ch + 15, 4, 4);
            grfx.DrawString(StaticMethods.rm.GetString("gruen",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 5), (float)(margenx + ch + 15), drawFormat);

            // ...next field
            SolidBrush brushFour;
            brushFour = new SolidBrush(GetCellColor(1));
            grfx.FillRectangle(brushFour, margeny + cg, margenx + ch + 20, 4, 4);
            grfx.DrawString(StaticMethods.rm.GetString("gelb",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 5), (float)(margenx + ch + 20), drawFormat);
            grfx.DrawString(StaticMethods.rm.GetString("gelb1",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 5), (float)(margenx + ch + 24), drawFormat);

            // ...next field
            SolidBrush brushFive;
            brushFive = new SolidBrush(GetCellColor(2));
            grfx.FillRectangle(brushFive, margeny + cg, margenx + ch + 29, 4, 4);
            grfx.DrawString(StaticMethods.rm.GetString("rot",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 5), (float)(margenx + ch + 29), drawFormat);
            grfx.DrawString(StaticMethods.rm.GetString("rot1",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cg + 5), (float)(margenx + ch + 33), drawFormat);

            // COLM 3 TABELLE MODULDATEN:
            int cch = 100;
            int cdd = 4;
            int cee = 144;

            int ccd = 210;
            int cde = 144;

            drawFormat.Alignment = StringAlignment.Near;
            grfx.DrawString(StaticMethods.rm.GetString("ModData",StaticMethods.culture), drawFontTwo, Brushes.Black, (float)(margeny + cch - 5), (float)(margenx + cee - 4), drawFormat);
            grfx.DrawString(lblHerstellerÜ.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee), drawFormat);
            grfx.DrawString(lblModultyp.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd), drawFormat);
            grfx.DrawString(lblLeerlaufvltgÜ.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 2), drawFormat);
            grfx.DrawString(lblKurzschlussstromÜ.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 3), drawFormat);
            grfx.DrawString(lblMppVltg25.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 4), drawFormat);
            grfx.DrawString(lblMppStrom25.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 5), drawFormat);
            grfx.DrawString(lblMppPower25.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 6), drawFormat);
            grfx.DrawString(lbltempLeerÜ.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 7), drawFormat);
            grfx.DrawString(lblErhLeervorSTC.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 8), drawFormat);
            grfx.DrawString(lblMaxVltgvorStc.Text, drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 9), drawFormat);
            grfx.DrawString("cos(phi)", drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 10), drawFormat);
            if (AnlageDim.bIsDuenschichtmodul)
            {
                grfx.DrawString(StaticMethods.rm.GetString("ErhBeruecksichtigt",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + cch), (float)(margenx + cee + cdd * 10), drawFormat);
            }

            // COLM 4 MODULWERTE
            drawFormat.Alignment = StringAlignment.Far;
            grfx.DrawString(lblHerst.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde), drawFormat);
            grfx.DrawString(lblModTyp.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd), drawFormat);
            drawFormat.Alignment = StringAlignment.Far;
            grfx.DrawString(lblLeerVltg.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 2), drawFormat);
            grfx.DrawString(lblIk.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 3), drawFormat);
            grfx.DrawString(lblVmpp25.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 4), drawFormat);
            grfx.DrawString(lblImpp.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 5), drawFormat);
            grfx.DrawString(lblPmpp.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 6), drawFormat);
            grfx.DrawString(lblTempKooeffProzent.Text + " / " + LblTempkoeffVC.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 7), drawFormat);
            grfx.DrawString(lblerhLeerV.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 8), drawFormat);
            grfx.DrawString(lblMaxLeerSTC.Text, drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 9), drawFormat);

            // cosPhi holds the value from the last inverter processed in GenerateSheet or in the
            // best pass.
            grfx.DrawString(cosPhi.ToString(), drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 10), drawFormat);
            if (AnlageDim.bIsDuenschichtmodul)
            {
                if (AnlageDim.bUseDegrFaktors != true)
                {
                    grfx.DrawString(StaticMethods.rm.GetString("NEIN",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 10), drawFormat);
                }
                else // Degradation factors are used:
                {
                    grfx.DrawString(StaticMethods.rm.GetString("JA",StaticMethods.culture), drawFont, Brushes.Black, (float)(margeny + ccd), (float)(margenx + cde + cdd * 10), drawFormat);
                }
            }

            // Seitenzahl:
            grfx.DrawString(StaticMethods.rm.GetString("Seite",StaticMethods.culture) + " "+ (iPagesPrinted + 1), drawFont, Brushes.Black, (float)(margeny + 260), (float)(margenx + 148 + 36), drawFormat);

            /* We ++ the amount of printed pages here, mainly in order to print the right page number: */
            iPagesPrinted++;


            // Beenden des Ausdrucks nach der letzten Seite:
            if (bnopmore == true)
            {
                e.HasMorePages = false;
                iPagesPrinted = 0; // Reset the counter...

                bnopmore = false;

                // Page content is restarted
                iDruckZeile = 0;
            }
        }

        private void MarkBestKonfigurations(ref ArrayList KombiArray)
        {
            
        }

        private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            iPagesPrinted = 0;
        }
	}
}
