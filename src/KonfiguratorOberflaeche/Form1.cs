/*
 * Runs the main window of a configurator for inverter and module combinations. It loads the
 * settings and a module and weather data set at startup, restores the last configuration, and
 * switches between a dimensioning panel, up to three cable-calculation panels and a summary panel.
 * The constructor reads settings.xml (or an embedded copy) and sets the UI culture. It may show
 * the disclaimer, builds the controls and loads data.fdata into dsConfigurator for anlageDim1. It
 * then wires every child panel's setactview delegate to SetActView and restores either the
 * command-line file or cfg.fkcfg. MySave and MyInternalLoad copy values out of and back into
 * anlageDim1 and the three KabelBer panels as CfgInfos XML, and OnClosed always writes cfg.fkcfg
 * for the next start. Hover menus open through the Enable* methods and close in MyMouseMove, while
 * bChangedDokument drives the save prompts on New, Open and Close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using MyTypes;
using System.Diagnostics;
using System.Xml;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Compared only against the program version inside a downloaded update pack; a larger pack
        /// version shows an extra notice and never blocks the update itself.
        /// </summary>
        private const ulong culSWVersion = 28;
        public const ulong culMaximaleModulanzahl = 12000000;

        /// <summary>
        /// Set by Main from the command line before the form is constructed; the constructor reads
        /// both to decide whether to open sFile or restore cfg.fkcfg.
        /// </summary>
        private static bool bArgUsed;
        private static string sFile;
        /// <summary>
        /// Module and weather database created by LoadXmlData and handed to anlageDim1.InitGUI.
        /// DoUpdate merges into it and the favourite import extends it, and each of those writers
        /// saves it back to data.fdata.
        /// </summary>
        public KonfiguratorPC dsConfigurator;
        /// <summary>
        /// Folder holding settings.xml, data.fdata and cfg.fkcfg, chosen once in the constructor;
        /// every file read and write in this class builds its path from it.
        /// </summary>
        private string strExePath;
        /// <summary>
        /// Count of cable pages computed so far, from 0 to 3. SetActView raises it as pages are
        /// visited, the constructor and ResetNumValidCableCalcs zero it, and MySave stores it as a
        /// byte.
        /// </summary>
        public uint uiNumValidCableCalcs;
        /// <summary>
        /// True while a hover menu panel is open; MyMouseMove does nothing while it is false. One
        /// flag serves all four panels, so any Disable* call stops tracking for every group.
        /// </summary>
        private bool bTrackMouse;
        /// <summary>
        /// Set through SetChanged and cleared after a save from the dialog, an Open or startup.
        /// Load, New and Close ask to save only when it is true and anlageDim1.uiStatus is not 0.
        /// </summary>
        private bool bChangedDokument;

        public static bool bInfoActive = false;                         //Zeigt an, ob das Info-Fenster angezeigt wird
        public static bool bSTCquestionOK = true;                       //Zeigt an, ob Frage nach NVL ungewollt ist
        public static bool bShowBestconfig = false;                     //Paramter für showbestconfig
        public static bool bOpenfile = false;                           //Tabellendaten aus cfg laden oder alle noch nicht gedrehten WR-Anzahl in der Tabelle anzeigen
        public static bool bOpenfile2 = false;                           //Tabellendaten aus cfg laden oder alle noch nicht gedrehten WR-Anzahl in der Tabelle anzeigen
        public static int intReloadCfg = 0;                             //Wird beim Laden der cfg-Datei verwendet, um beim zweiten laden die doppelte Verlustberechnung unten zu aktivieren 
        public static int iWrcombis = 0;							    //Wird verwendet, um zu bestimmen, wie viele WR Kombinationen dargestellt werden (für showbestconfig)
        public static bool bNewLoc = false;

        /// <summary>
        /// Cache for APPLICATION_DATA_ROOT_PATH; an empty value means the environment variable has
        /// not been read yet.
        /// </summary>
        static string allUsersPath = "";
        /// <summary>
        /// These initializers run in declaration order during static initialization, after
        /// allUsersPath is set to empty. If ALLUSERSPROFILE is missing, the thrown exception
        /// surfaces as a TypeInitializationException at or before the first static access, which is
        /// Main's write to bArgUsed.
        /// </summary>
        public static string cfg_PATH = APPLICATION_DATA_ROOT_PATH + @"\cfg.fkcfg";
        public static string fdata_PATH = APPLICATION_DATA_ROOT_PATH + @"\data.fdata";
        public static string settings_PATH = APPLICATION_DATA_ROOT_PATH + @"\settings.xml";
        public static string APPLICATION_DATA_ROOT_PATH 
        {
            get
            {
                // The variable is read only on the first call; later calls reuse the cached value.
                if (string.IsNullOrEmpty(allUsersPath))
                {
                    allUsersPath = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
                    if (string.IsNullOrEmpty(allUsersPath))
                        throw new FileNotFoundException("Could not find Application Data Storage");
                }
                // Computed independently of strExePath, which the constructor takes from the
                // special-folder API instead.
                return Path.Combine(allUsersPath,@"Torvavel International\Torvavel Konfigurator");
            }
        }
        #region Max. 3 WR Dialog
        /// <summary>
        /// One Summary and three KabelBer panels, one KabelBer per inverter combination slot 0 to
        /// 2; SetActView brings one of them to the front at a time.
        /// </summary>
        public Summary summary1;
        public KabelBer kabelBer2;
        public KabelBer kabelBer3;
        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        private Overview overview1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panelInfo;
        private MyControls.MyLabel Info;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelDB;
        public System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelLanguage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private MyControls.MyLabel lblLang_German;
        private MyControls.MyLabel LocDB;
        private MyControls.MyLabel ModDB;
        private MyControls.MyLabel FileUpdate;
        private MyControls.MyLabel IUpdate;
        private MyControls.MyLabel ISettings;
        private MyControls.MyLabel LoadButton;
        private MyControls.MyLabel SaveButton;
        private MyControls.MyLabel PrintButton;
        private MyControls.MyLabel CloseButton;
        private PrintPanel printPanel1;
        private MyControls.MyLabel Disclaimer;
        private System.Windows.Forms.Label label13;
        private MyControls.MyLabel NewButton;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        
		/// <summary>
		/// True when the disclaimer was shown during this constructor call; it suppresses the error
		/// message for a failing restore of cfg.fkcfg on that same run.
		/// </summary>
		private bool bfirststart=false;
        /// <summary>
        /// Last index passed to SetActView.
        /// </summary>
        private int iSelectedIndex = 0;
        private MyControls.MyLabel lblLang_English;
        private MyControls.MyLabel lblLang_French;
        private MyControls.MyLabel lblLang_Italian;
        private MyControls.MyLabel lblLang_Spanish;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private MyControls.MyLabel lblÜbersichtsblatt;
        private MyControls.MyLabel lblHelp;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private MyControls.MyLabel lblImportModFav;
        private System.Windows.Forms.Label label23;
        private MyControls.MyLabel lblExportModFav;
        private MyControls.MyLabel lblLang_Niederlaendisch;
        private MyControls.MyLabel lblLang_Tschechisch;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private AnlageDim anlageDim1;
        private System.Windows.Forms.Label lbl_Version;
        public KabelBer kabelBer1;
        private System.Windows.Forms.Label label15;
        private MyControls.MyLabel lblLang_Koreanisch;
        private System.Windows.Forms.Label label26;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set when the disclaimer is cancelled or not accepted; Main then skips Application.Run
        /// and the process ends without showing the form.
        /// </summary>
        public bool bExit = false;
        /// <summary>
        /// Set by NewLanguage so that OnClosing starts a fresh instance, which reads the new
        /// language from settings.xml in its constructor.
        /// </summary>
        private bool bNewLanguage = false;

		/// <summary>
		/// Konstruktor des Hauptformulars
		/// </summary>
		public Form1()
		{
			#region Initialisiere das Hauptformular
			// The steps below run in a fixed order: folder, settings, culture, disclaimer,
			// controls, data set, panel wiring, then state restore. Each later step relies on the
			// earlier ones, for example resource strings need the culture and InitGUI needs
			// dsConfigurator.
			Settings mySettings = new Settings ();
			   
			// Moves the process working directory to the user's documents folder, so any relative
			// path resolves there; strExePath itself is absolute.
			System.IO.Directory.SetCurrentDirectory (Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)); 

            //Pfad Konfigurator Verzeichnis ALL USERS  
            strExePath = System.Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData) + @"\Fronius Konfigurator";
			//Fallback Lösung
			if (!File.Exists (strExePath+"\\settings.xml"))
			{
                //Pfad Konfigurator Verzeichnis LOCAL USER V7
				strExePath = System.Environment.GetFolderPath(
					Environment.SpecialFolder.LocalApplicationData) + @"\Fronius Konfigurator";
			}
			// Verzeichnis anlegen wenn nicht vorhanden
			if (!Directory.Exists (strExePath))
			{
				// strExePath is the common application-data folder when that folder already holds
				// settings.xml, otherwise the per-user local one. Creating it here lets the later
				// StreamWriter calls for settings.xml, cfg.fkcfg and data.fdata succeed on a first
				// run.
				Directory.CreateDirectory (strExePath);
			}
			#region Read settings
			try
			{
				// ReadSchema uses any schema inside the file. A file without an Internetsettings
				// row is treated like a missing file, so index 0 below always exists.
				mySettings.ReadXml (strExePath + "\\settings.xml", System.Data.XmlReadMode.ReadSchema);
				if (mySettings.Internetsettings.Count == 0)
					throw new Exception();
			}
			catch
			{
				// Falls back to the embedded default settings; the manifest stream is read with
				// the default read mode.
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				mySettings.ReadXml (myAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.settings.xml"));
			}

			// A non-empty language switches the UI culture. This must happen before any resource
			// string is fetched below, because every text lookup passes StaticMethods.culture.
			if (mySettings.Internetsettings[0].Language.CompareTo("") != 0)
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(
					mySettings.Internetsettings[0].Language);
				StaticMethods.culture = Thread.CurrentThread.CurrentUICulture;
			}
			#endregion
			
			// Prompt for disclaimer
			if (!(mySettings.Internetsettings[0].DiscOK && mySettings.Internetsettings[0].DonotShow))
			{
				// Shown unless both DiscOK and DonotShow are stored true. The chosen boxes are
				// written back at once, so they persist even when the dialog is cancelled.
				Disclaimer disclDlg = new Disclaimer ();
                bfirststart = true;
                disclDlg.SetCheckBoxes(false, false);
				disclDlg.ShowDialog ();
				bool disclOK, donotShow;
				disclDlg.GetChecked (out disclOK, out donotShow);
				mySettings.Internetsettings[0].DiscOK = disclOK;
				mySettings.Internetsettings[0].DonotShow = donotShow;
				StreamWriter sr = new StreamWriter(strExePath + "\\settings.xml");
				mySettings.WriteXml (sr, System.Data.XmlWriteMode.IgnoreSchema);
				sr.Close ();
				// Cancel only flags bExit. When DiscOK was ticked the UI is still built below, but
				// Main never runs it.
				if (disclDlg.DialogResult == DialogResult.Cancel)
				{
					bExit = true;
				}
			}

			// Without an accepted disclaimer the whole UI is skipped and bExit is set; AddKeyDown
			// then walks an empty control collection.
			if (mySettings.Internetsettings[0].DiscOK)
			{
				// Needed to suppoprt transparency
				this.SetStyle (ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor
					| ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
				//Needed to work with new style
				this.UpdateStyles ();
				// Called after SetStyle and UpdateStyles so the styles are in place when the
				// controls are created; the texts from the resource file replace the designer
				// texts right after.
				InitializeComponent();
                // language strings auslesen und GUI Strings anpassen
				lblHelp.Text = StaticMethods.rm.GetString("LabelHelp",  StaticMethods.culture);
				Disclaimer.Text = StaticMethods.rm.GetString ("Disclaimerdlg", StaticMethods.culture);
				Info.Text = StaticMethods.rm.GetString ("LabelInfo",  StaticMethods.culture);
				NewButton.Text = StaticMethods.rm.GetString("ButtonNeu",  StaticMethods.culture);
				LoadButton.Text = StaticMethods.rm.GetString("LabelOeffnen",  StaticMethods.culture);
				SaveButton.Text = StaticMethods.rm.GetString("LabelSaveas",  StaticMethods.culture);
				PrintButton.Text = StaticMethods.rm.GetString("LabelPrint",  StaticMethods.culture);
				lblÜbersichtsblatt.Text = StaticMethods.rm.GetString("LabelOverview",  StaticMethods.culture);
				CloseButton.Text = StaticMethods.rm.GetString("LabelClose",  StaticMethods.culture);
				ModDB.Text = StaticMethods.rm.GetString("ModData",  StaticMethods.culture);
				LocDB.Text = StaticMethods.rm.GetString("LabelWetterdata",  StaticMethods.culture);
				FileUpdate.Text = StaticMethods.rm.GetString("LabelFileUpdate",  StaticMethods.culture);
				IUpdate.Text = StaticMethods.rm.GetString("LabelNetUpdate",  StaticMethods.culture);
                ISettings.Text = StaticMethods.rm.GetString("InternetSettingsdlg", StaticMethods.culture);
                lblImportModFav.Text = StaticMethods.rm.GetString("LabelImportModFav", StaticMethods.culture);
                lblExportModFav.Text = StaticMethods.rm.GetString("LabelExportModFav", StaticMethods.culture);
			
                // The version label reads V 2.8 from the two literal arguments; Info_Click builds
                // the program version from the same pair.
                this.Text = string.Format("Torvavel Solar.configurator", (ulong)2, (ulong)8);
                lbl_Version.Text = string.Format("Torvavel Solar.configurator  V {0}.{1}", (ulong)2, (ulong)8);
				#region Track Mouse position
                bTrackMouse = false;
                //Neu für Übersicht
                overview1.SetParentForm(this);
                #endregion
                #region Anlagendimensionierung laden
				Stream aStream;
				// Must precede InitGUI, because it creates dsConfigurator, which InitGUI receives
				// together with the data.fdata path.
				LoadXmlData (out dsConfigurator, true);
                anlageDim1.InitGUI(dsConfigurator, this, strExePath + "\\data.fdata");
				anlageDim1.BringToFront();
                // Anmeldung zum Eventhandler zur Änderung des Anzeigefensters 
                anlageDim1.setactview = new SetActViewDelegate(SetActView);
                #region Max. 3 WR Dialog
                kabelBer1.setactview = new SetActViewDelegate(SetActView);
                kabelBer2.setactview = new SetActViewDelegate(SetActView);
                kabelBer3.setactview = new SetActViewDelegate(SetActView);
                summary1.setactview = new SetActViewDelegate(SetActView);
                #endregion
                #region Max. 3 WR Dialog
                // Back references so the cable panels and the summary can reach the form and each
                // other.
                kabelBer1.myform = this;
                kabelBer2.myform = this;
                kabelBer3.myform = this;
                summary1.kabelber1 = kabelBer1;
                summary1.kabelber2 = kabelBer2;
                summary1.kabelber3 = kabelBer3;
                summary1.form = this;
                #endregion
                #region Eingabefenster für KabelDim in Klasse setzen
                // The ids 1 to 3 let each cable panel tell apart its messages.
                kabelBer1.SetUIId(1); // für Ident in MessageBox des CFG-Fenster
                kabelBer2.SetUIId(2);
                kabelBer3.SetUIId(3);
                kabelBer1.anlDim = anlageDim1;
                kabelBer2.anlDim = anlageDim1;
                kabelBer3.anlDim = anlageDim1;
                #endregion
                #region Evtl bereits durchgeführte Berechnungen der Tabelle löschen
                // Clears counters and previous table results before any configuration is restored
                // into anlageDim1.
                uiNumValidCableCalcs = 0;
                anlageDim1.ResetInput();
                #endregion
                #endregion
				// Restore order: the file from the command line, else cfg.fkcfg. A failure of
				// either lands in the outer catch, which loads the embedded cfg.xml.
				try
				{
					if (bArgUsed)
					{
                        try
                        {
                            // On failure the user sees ErrorLoadFile and the last state is tried
                            // instead; if that also throws, the outer catch below handles it.
                            OpenFile(sFile);	// Restore Last state
                        }
                       catch 
                        {
                            MessageBox.Show(StaticMethods.rm.GetString("ErrorLoadFile", StaticMethods.culture));
                            MyLoad(strExePath + "\\cfg.fkcfg", true);
                        }
					}
					else
					{
                        MyLoad(strExePath + "\\cfg.fkcfg", true);	// Restore Last state
					}
				}
				catch (Exception ex)
				{
                    // On the run where the disclaimer appeared the error message is skipped and
                    // the flag is cleared.
                    if (!bfirststart)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    else
                    {
                        bfirststart = false;
                    }
					// The embedded configuration is the last fallback; an exception here leaves
					// the constructor.
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					aStream = myAssembly.GetManifestResourceStream ("KonfiguratorOberflaeche.cfg.xml");
					MyLoad (aStream, true);
				}
				// The loaded state counts as unchanged, so closing right after startup asks
				// nothing.
				UpdateMyTreeView (0);
				bChangedDokument = false;
			}
			else
			{
				bExit = true;
			}

            // Runs in both branches, so key handling is attached to whatever controls exist.
            AddKeyDown(this.Controls);
            #endregion
		}
        /// <summary>
        /// Depth-first walk that attaches overview1_KeyDown to every descendant control, so F1, F6
        /// and F7 work wherever the focus is. Controls added after the constructor are not covered.
        /// </summary>
        public void AddKeyDown(Control.ControlCollection cc)
        {
            
            foreach (Control ctrl in cc)
            {
                AddKeyDown(ctrl.Controls);
                ctrl.KeyDown += new KeyEventHandler(overview1_KeyDown);
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, and only on an explicit Dispose.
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
		public void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblHelp = new MyControls.MyLabel();
            this.Info = new MyControls.MyLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.Disclaimer = new MyControls.MyLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.lblLang_Tschechisch = new MyControls.MyLabel();
            this.label25 = new System.Windows.Forms.Label();
            this.lblLang_Niederlaendisch = new MyControls.MyLabel();
            this.lblLang_English = new MyControls.MyLabel();
            this.lblLang_German = new MyControls.MyLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLang_French = new MyControls.MyLabel();
            this.lblLang_Italian = new MyControls.MyLabel();
            this.lblLang_Spanish = new MyControls.MyLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panelDB = new System.Windows.Forms.Panel();
            this.ModDB = new MyControls.MyLabel();
            this.lblImportModFav = new MyControls.MyLabel();
            this.LocDB = new MyControls.MyLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.FileUpdate = new MyControls.MyLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.IUpdate = new MyControls.MyLabel();
            this.ISettings = new MyControls.MyLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblExportModFav = new MyControls.MyLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelFile = new System.Windows.Forms.Panel();
            this.CloseButton = new MyControls.MyLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.lblÜbersichtsblatt = new MyControls.MyLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.NewButton = new MyControls.MyLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.SaveButton = new MyControls.MyLabel();
            this.PrintButton = new MyControls.MyLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.LoadButton = new MyControls.MyLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.overview1 = new KonfiguratorOberflaeche.Overview();
            this.kabelBer3 = new KonfiguratorOberflaeche.KabelBer();
            this.kabelBer2 = new KonfiguratorOberflaeche.KabelBer();
            this.anlageDim1 = new KonfiguratorOberflaeche.AnlageDim();
            this.summary1 = new KonfiguratorOberflaeche.Summary();
            this.kabelBer1 = new KonfiguratorOberflaeche.KabelBer();
            this.printPanel1 = new KonfiguratorOberflaeche.PrintPanel();
            this.lblLang_Koreanisch = new MyControls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelInfo.SuspendLayout();
            this.panelLanguage.SuspendLayout();
            this.panelDB.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            
            this.panelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(203)))), ((int)(((byte)(218)))));
            this.panelInfo.Controls.Add(this.lblHelp);
            this.panelInfo.Controls.Add(this.Info);
            this.panelInfo.Controls.Add(this.label2);
            this.panelInfo.Controls.Add(this.Disclaimer);
            this.panelInfo.Controls.Add(this.label13);
            this.panelInfo.Controls.Add(this.label20);
            this.panelInfo.Controls.Add(this.label21);
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Name = "panelInfo";
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblHelp, "lblHelp");
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // Info
            // 
            this.Info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.Info, "Info");
            this.Info.Name = "Info";
            this.Info.Click += new System.EventHandler(this.Info_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            
            // 
            // Disclaimer
            // 
            this.Disclaimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.Disclaimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.Disclaimer, "Disclaimer");
            this.Disclaimer.Name = "Disclaimer";
            this.Disclaimer.Click += new System.EventHandler(this.Disclaimer_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // panelLanguage
            // 
            this.panelLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(203)))), ((int)(((byte)(218)))));
            this.panelLanguage.Controls.Add(this.lblLang_Koreanisch);
            this.panelLanguage.Controls.Add(this.label26);
            this.panelLanguage.Controls.Add(this.lblLang_Tschechisch);
            this.panelLanguage.Controls.Add(this.label25);
            this.panelLanguage.Controls.Add(this.lblLang_Niederlaendisch);
            this.panelLanguage.Controls.Add(this.lblLang_English);
            this.panelLanguage.Controls.Add(this.lblLang_German);
            this.panelLanguage.Controls.Add(this.label1);
            this.panelLanguage.Controls.Add(this.lblLang_French);
            this.panelLanguage.Controls.Add(this.lblLang_Italian);
            this.panelLanguage.Controls.Add(this.lblLang_Spanish);
            this.panelLanguage.Controls.Add(this.label16);
            this.panelLanguage.Controls.Add(this.label17);
            this.panelLanguage.Controls.Add(this.label18);
            this.panelLanguage.Controls.Add(this.label19);
            this.panelLanguage.Controls.Add(this.label24);
            resources.ApplyResources(this.panelLanguage, "panelLanguage");
            this.panelLanguage.Name = "panelLanguage";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // lblLang_Tschechisch
            // 
            this.lblLang_Tschechisch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_Tschechisch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_Tschechisch, "lblLang_Tschechisch");
            this.lblLang_Tschechisch.Name = "lblLang_Tschechisch";
            this.lblLang_Tschechisch.Click += new System.EventHandler(this.Tschech_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // lblLang_Niederlaendisch
            // 
            this.lblLang_Niederlaendisch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_Niederlaendisch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_Niederlaendisch, "lblLang_Niederlaendisch");
            this.lblLang_Niederlaendisch.Name = "lblLang_Niederlaendisch";
            this.lblLang_Niederlaendisch.Click += new System.EventHandler(this.Nederlands_Click);
            // 
            // lblLang_English
            // 
            this.lblLang_English.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_English.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_English, "lblLang_English");
            this.lblLang_English.Name = "lblLang_English";
            this.lblLang_English.Click += new System.EventHandler(this.English_Click);
            // 
            // lblLang_German
            // 
            this.lblLang_German.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_German.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_German, "lblLang_German");
            this.lblLang_German.Name = "lblLang_German";
            this.lblLang_German.Click += new System.EventHandler(this.German_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblLang_French
            // 
            this.lblLang_French.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_French.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_French, "lblLang_French");
            this.lblLang_French.Name = "lblLang_French";
            this.lblLang_French.Click += new System.EventHandler(this.French_Click);
            // 
            // lblLang_Italian
            // 
            this.lblLang_Italian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_Italian.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_Italian, "lblLang_Italian");
            this.lblLang_Italian.Name = "lblLang_Italian";
            this.lblLang_Italian.Click += new System.EventHandler(this.Italy_Click);
            // 
            // lblLang_Spanish
            // 
            this.lblLang_Spanish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_Spanish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_Spanish, "lblLang_Spanish");
            this.lblLang_Spanish.Name = "lblLang_Spanish";
            this.lblLang_Spanish.Click += new System.EventHandler(this.Spanish_Click);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // panelDB
            // 
            this.panelDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(203)))), ((int)(((byte)(218)))));
            this.panelDB.Controls.Add(this.ModDB);
            this.panelDB.Controls.Add(this.lblImportModFav);
            this.panelDB.Controls.Add(this.LocDB);
            this.panelDB.Controls.Add(this.label4);
            this.panelDB.Controls.Add(this.label3);
            this.panelDB.Controls.Add(this.FileUpdate);
            this.panelDB.Controls.Add(this.label5);
            this.panelDB.Controls.Add(this.IUpdate);
            this.panelDB.Controls.Add(this.ISettings);
            this.panelDB.Controls.Add(this.label7);
            this.panelDB.Controls.Add(this.label6);
            this.panelDB.Controls.Add(this.lblExportModFav);
            this.panelDB.Controls.Add(this.label23);
            this.panelDB.Controls.Add(this.label15);
            resources.ApplyResources(this.panelDB, "panelDB");
            this.panelDB.Name = "panelDB";
            // 
            // ModDB
            // 
            this.ModDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.ModDB, "ModDB");
            this.ModDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            this.ModDB.Name = "ModDB";
            this.ModDB.Click += new System.EventHandler(this.ModDB_Click);
            // 
            // lblImportModFav
            // 
            this.lblImportModFav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblImportModFav.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblImportModFav, "lblImportModFav");
            this.lblImportModFav.Name = "lblImportModFav";
            this.lblImportModFav.Click += new System.EventHandler(this.lblImportModFav_Click);
            // 
            // LocDB
            // 
            this.LocDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.LocDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.LocDB, "LocDB");
            this.LocDB.Name = "LocDB";
            this.LocDB.Click += new System.EventHandler(this.LocDB_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FileUpdate
            // 
            this.FileUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.FileUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.FileUpdate, "FileUpdate");
            this.FileUpdate.Name = "FileUpdate";
            this.FileUpdate.Click += new System.EventHandler(this.FileUpdate_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // IUpdate
            // 
            this.IUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.IUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.IUpdate, "IUpdate");
            this.IUpdate.Name = "IUpdate";
            this.IUpdate.Click += new System.EventHandler(this.IUpdate_Click);
            // 
            // ISettings
            // 
            this.ISettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.ISettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.ISettings, "ISettings");
            this.ISettings.Name = "ISettings";
            this.ISettings.Click += new System.EventHandler(this.ISettings_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblExportModFav
            // 
            this.lblExportModFav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.lblExportModFav, "lblExportModFav");
            this.lblExportModFav.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            this.lblExportModFav.Name = "lblExportModFav";
            this.lblExportModFav.Click += new System.EventHandler(this.lblExportModFav_Click);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            
            // 
            // panelFile
            // 
            this.panelFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(203)))), ((int)(((byte)(218)))));
            this.panelFile.Controls.Add(this.CloseButton);
            this.panelFile.Controls.Add(this.label22);
            this.panelFile.Controls.Add(this.lblÜbersichtsblatt);
            this.panelFile.Controls.Add(this.label11);
            this.panelFile.Controls.Add(this.NewButton);
            this.panelFile.Controls.Add(this.label14);
            this.panelFile.Controls.Add(this.SaveButton);
            this.panelFile.Controls.Add(this.PrintButton);
            this.panelFile.Controls.Add(this.label10);
            this.panelFile.Controls.Add(this.LoadButton);
            this.panelFile.Controls.Add(this.label8);
            this.panelFile.Controls.Add(this.label9);
            resources.ApplyResources(this.panelFile, "panelFile");
            this.panelFile.Name = "panelFile";
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.CloseButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // lblÜbersichtsblatt
            // 
            this.lblÜbersichtsblatt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblÜbersichtsblatt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblÜbersichtsblatt, "lblÜbersichtsblatt");
            this.lblÜbersichtsblatt.Name = "lblÜbersichtsblatt";
            this.lblÜbersichtsblatt.Click += new System.EventHandler(this.lblÜbersichtsblatt_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // NewButton
            // 
            this.NewButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.NewButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.NewButton, "NewButton");
            this.NewButton.Name = "NewButton";
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // SaveButton
            // 
            this.SaveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.SaveButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.PrintButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.PrintButton, "PrintButton");
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // LoadButton
            // 
            this.LoadButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.LoadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(143)))), ((int)(((byte)(160)))));
            this.label12.Name = "label12";
            // 
            // lbl_Version
            // 
            this.lbl_Version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(86)))), ((int)(((byte)(90)))));
            resources.ApplyResources(this.lbl_Version, "lbl_Version");
            this.lbl_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(143)))), ((int)(((byte)(160)))));
            this.lbl_Version.Name = "lbl_Version";
            // 
            // overview1
            // 
            resources.ApplyResources(this.overview1, "overview1");
            this.overview1.Name = "overview1";
            this.overview1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            this.overview1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.overview1_KeyDown);
            // 
            // kabelBer3
            // 
            resources.ApplyResources(this.kabelBer3, "kabelBer3");
            this.kabelBer3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kabelBer3.Name = "kabelBer3";
            this.kabelBer3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            // 
            // kabelBer2
            // 
            resources.ApplyResources(this.kabelBer2, "kabelBer2");
            this.kabelBer2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kabelBer2.Name = "kabelBer2";
            this.kabelBer2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            // 
            // anlageDim1
            // 
            this.anlageDim1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.anlageDim1, "anlageDim1");
            this.anlageDim1.Name = "anlageDim1";
            this.anlageDim1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            this.anlageDim1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.overview1_KeyDown);
            this.anlageDim1.Load += new System.EventHandler(this.anlageDim1_Load);
            // 
            // summary1
            // 
            resources.ApplyResources(this.summary1, "summary1");
            this.summary1.Name = "summary1";
            this.summary1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            // 
            // kabelBer1
            // 
            resources.ApplyResources(this.kabelBer1, "kabelBer1");
            this.kabelBer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kabelBer1.Name = "kabelBer1";
            this.kabelBer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            // 
            // printPanel1
            // 
            resources.ApplyResources(this.printPanel1, "printPanel1");
            this.printPanel1.Name = "printPanel1";
            // 
            // lblLang_Koreanisch
            // 
            this.lblLang_Koreanisch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(221)))), ((int)(((byte)(233)))));
            this.lblLang_Koreanisch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(130)))), ((int)(((byte)(191)))));
            resources.ApplyResources(this.lblLang_Koreanisch, "lblLang_Koreanisch");
            this.lblLang_Koreanisch.Name = "lblLang_Koreanisch";
            this.lblLang_Koreanisch.Click += new System.EventHandler(this.Korean_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelLanguage);
            this.Controls.Add(this.panelDB);
            this.Controls.Add(this.overview1);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.kabelBer3);
            this.Controls.Add(this.kabelBer2);
            this.Controls.Add(this.anlageDim1);
            this.Controls.Add(this.summary1);
            this.Controls.Add(this.kabelBer1);
            this.Controls.Add(this.printPanel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(88)))), ((int)(((byte)(98)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.OnClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouse);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.panelLanguage.ResumeLayout(false);
            this.panelDB.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Only args[0] is used, as the file to open; further arguments are ignored. All loading
		/// and dialogs happen inside the constructor, before the message loop starts.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
			if (args.Length > 0)
			{
				bArgUsed = true;
				sFile = args[0] ;
			}
			else
			{
				bArgUsed = false;
			}
			
			// Visual styles must be enabled before the first control is created to take effect.
			Application.EnableVisualStyles ();
			Application.DoEvents();

			Form1 mFrm = new Form1();
			// bExit is set by the constructor when the disclaimer was cancelled or not accepted.
			if (!mFrm.bExit)
			{
				Application.Run(mFrm);
			}
		}
		#region MenuPunkte Modus setzen

		/// <summary>
		/// Forwards to anlageDim1.ChParam.
		/// </summary>
		private void EditParam_Click (object sender, System.EventArgs e)
		{
            anlageDim1.ChParam();
        }

        /// <summary>
        /// Exports all parameters to an cfg file 
        /// </summary>
        /// <param name="strDestFileName">path and name of file</param>
		private void MySave(string strDestFileName)
		{
			// Gathers the dimensioning state from anlageDim1 and the cable state from the three
			// KabelBer panels. It packs them into a single WRDim row plus guideline, used-inverter
			// and favourite rows, then writes the whole set as XML to strDestFileName.
			CfgInfos dsCfgTemp;
			uint status, mountI, diffSI, azimutI, sCfgMod, sCfgStr, numModules, numComb, c1Num, c1Mod, c1Str, c2Num, c2Mod, c2Str, c3Num, c3Mod, c3Str;
            string wrName, modM, module, country, city, c1Name, c2Name, c3Name;
            int iCfgValue1, iCfgValue2;
            string[] modArray;
            anlageDim1.GetCfgData(out status, out wrName, out modM, out module, out country, out city, out iCfgValue1, out iCfgValue2,
                                  out mountI, out diffSI, out azimutI, out sCfgMod, out sCfgStr, out numModules, out numComb,
                                  out c1Name, out c1Num, out c1Mod, out c1Str, out c2Name, out c2Num, out c2Mod, out c2Str,
                                  out c3Name, out c3Num, out c3Mod, out c3Str, out modArray);
			#region Kabelberechnung Eigenschaften
            bool bBoxUsed1, bBoxUsed2, bBoxUsed3;
            int iOptIndex1, iOptIndex2, iOptIndex3;
            int iNumGakCable1, iNumGakCable2, iNumGakCable3;
            string strCableSecMod1, strCableSecGak1, strCableSecWR1;
            string strCableSecMod2, strCableSecGak2, strCableSecWR2;
            string strCableSecMod3, strCableSecGak3, strCableSecWR3;
            uint uiCableLenMod1, uiCableLenMod2, uiCableLenMod3, uiCableLenMod1Gak, uiCableLenMod2Gak, uiCableLenMod3Gak, uiCableLenMod1WR, uiCableLenMod2WR, uiCableLenMod3WR;
            kabelBer1.GetCfgData(out bBoxUsed1, out iOptIndex1, out strCableSecMod1, out strCableSecGak1, out strCableSecWR1, out iNumGakCable1, out uiCableLenMod1, out uiCableLenMod1Gak, out uiCableLenMod1WR);
            kabelBer2.GetCfgData(out bBoxUsed2, out iOptIndex2, out strCableSecMod2, out strCableSecGak2, out strCableSecWR2, out iNumGakCable2, out uiCableLenMod2, out uiCableLenMod2Gak, out uiCableLenMod2WR);
            kabelBer3.GetCfgData(out bBoxUsed3, out iOptIndex3, out strCableSecMod3, out strCableSecGak3, out strCableSecWR3, out iNumGakCable3, out uiCableLenMod3, out uiCableLenMod3Gak, out uiCableLenMod3WR);
			#endregion
			// Exactly one WRDim row, with key "1", is written; MyInternalLoad only restores files
			// that hold exactly one such row.
			dsCfgTemp = new CfgInfos ();
			// The combination counts, uiNumValidCableCalcs and the GAK cable counts are cast to
			// byte; in the default unchecked context a value above 255 keeps only its low 8 bits.
			// Negative GAK cable counts are stored as 0.
			dsCfgTemp.WRDim.AddWRDimRow ("1", status, wrName, modM, module, country, city, mountI, diffSI, azimutI, sCfgMod, sCfgStr, numModules,
				(byte) numComb, c1Name, (byte) c1Num, c1Mod, c1Str, c2Name, (byte) c2Num, c2Mod, c2Str, c3Name, (byte) c3Num, c3Mod, c3Str,
                (byte) uiNumValidCableCalcs,
                bBoxUsed1, uiCableLenMod1, uiCableLenMod1Gak, uiCableLenMod1WR, strCableSecMod1, strCableSecGak1, strCableSecWR1, (byte) (iNumGakCable1 >= 0 ? iNumGakCable1 : 0),
                bBoxUsed2, uiCableLenMod2, uiCableLenMod2Gak, uiCableLenMod2WR, strCableSecMod2, strCableSecGak2, strCableSecWR2, (byte) (iNumGakCable2 >= 0 ? iNumGakCable2 : 0),
                bBoxUsed3, uiCableLenMod3, uiCableLenMod3Gak, uiCableLenMod3WR, strCableSecMod3, strCableSecGak3, strCableSecWR3, (byte) (iNumGakCable3 >= 0 ? iNumGakCable3 : 0),
				iCfgValue1, iCfgValue2, iOptIndex1, iOptIndex2, iOptIndex3);
			// The type's full name is stored so MyInternalLoad can recreate the guideline by
			// reflection. Only the VdeArN4105 type stores its own power-reduction flag; every
			// other type stores false.
			if(anlageDim1.ActiveGuideline.GetType() == typeof(VdeArN4105Guideline))dsCfgTemp.Guideline.AddGuidelineRow(anlageDim1.ActiveGuideline.GetType().ToString(),
				 anlageDim1.ActiveGuideline.FilterGroundNeeded, (decimal)anlageDim1.ActiveGuideline.CosPhi,((VdeArN4105Guideline)anlageDim1.ActiveGuideline).UsePowerReduction);
			else dsCfgTemp.Guideline.AddGuidelineRow(anlageDim1.ActiveGuideline.GetType().ToString(),
				 anlageDim1.ActiveGuideline.FilterGroundNeeded, (decimal)anlageDim1.ActiveGuideline.CosPhi,false);
			// The used inverter names are stored in modArray order, and MyInternalLoad reads them
			// back in the same order.
			foreach (string tempName in modArray) dsCfgTemp.LUsedWR.AddLUsedWRRow (tempName);
			// Favourites come from the single-inverter panel's combo box only.
			for (int i = 0; i < anlageDim1.singelInvPanel1.cmbModFav.Items.Count; ++i)
			{
				dsCfgTemp.ModulFavoriten.AddModulFavoritenRow(anlageDim1.singelInvPanel1.cmbModFav.Items[i].ToString());
			}
			// The using block closes the file even if writing throws. IgnoreSchema writes data
			// without an inline schema.
			using (StreamWriter aStream = new StreamWriter(strDestFileName))
			{
				dsCfgTemp.WriteXml (aStream, System.Data.XmlWriteMode.IgnoreSchema);
			}
		}

		/// <summary>
		/// Reads a configuration file with ReadSchema; read or restore errors propagate to the
		/// caller, which picks the fallback.
		/// </summary>
		private void MyLoad (string strSourceFileName, bool bResetStatus)
		{
			CfgInfos dsCfgTemp = new CfgInfos ();
			dsCfgTemp.ReadXml (strSourceFileName, System.Data.XmlReadMode.ReadSchema);
			MyInternalLoad (dsCfgTemp, bResetStatus);
		}
		/// <summary>
		/// Stream overload used for the embedded cfg.xml; it reads with the default mode.
		/// </summary>
		private void MyLoad (System.IO.Stream stream, bool bResetStatus)
		{
			CfgInfos dsCfgTemp = new CfgInfos ();
			dsCfgTemp.ReadXml (stream);
			MyInternalLoad (dsCfgTemp, bResetStatus);
		}
		/// <summary>
		/// Pushes a loaded CfgInfos set back into the UI in order: overview state, two passes of
		/// SetCfgData, cable values, cable panel data, favourites, then guideline. bResetStatus
		/// true passes status 0 instead of the stored one.
		/// </summary>
		private void MyInternalLoad (CfgInfos dsCfgTemp, bool bResetStatus)
		{
			// Any other row count leaves the current UI untouched and returns without error.
			if (dsCfgTemp.WRDim.Count == 1)
			{
				// Ausgewählte WR Namen herausfiltern
				string[] wrNames = new string[dsCfgTemp.LUsedWR.Count];
				for (int i = 0; i < dsCfgTemp.LUsedWR.Count; i++)
				{
					wrNames[i] = dsCfgTemp.LUsedWR[i].LWRName;
				}
				//Übersichtsblatt richtig setzen
                if (dsCfgTemp.WRDim[0].Status == 2)
                {
                    // Status 2 selects the first overview mode. The page count is the stored
                    // combination count plus one, and a non-zero status marks the pages as
                    // reachable.
                    overview1.SetOverview(true, 0, dsCfgTemp.WRDim[0].LNumComb + 1, (dsCfgTemp.WRDim[0].Status != 0));
                }
                else
                {
                    overview1.SetOverview(false, 0, dsCfgTemp.WRDim[0].LNumComb + 1, (dsCfgTemp.WRDim[0].Status != 0));
                }
				//Zuerst die normalen WR laden, dann die mit doppelter Verlustberechnung
				for (int i = 0; i < 2; i++)
				{
					// Pass 0 restores the regular inverters and pass 1 those with doubled loss
					// calculation; anlageDim1 tells them apart through these static flags.
					Form1.intReloadCfg = i;
					if (i == 1)
						Form1.bOpenfile2 = true;
					// into dialog
					if (!anlageDim1.SetCfgData (bResetStatus ? 0 : dsCfgTemp.WRDim[0].Status,
						dsCfgTemp.WRDim[0].SWRName, dsCfgTemp.WRDim[0].ModM, dsCfgTemp.WRDim[0].Module,
						dsCfgTemp.WRDim[0].Country, dsCfgTemp.WRDim[0].City, dsCfgTemp.WRDim[0].MountI, dsCfgTemp.WRDim[0].DiffSI,
						dsCfgTemp.WRDim[0].AzimutI, dsCfgTemp.WRDim[0].SCfgMod, dsCfgTemp.WRDim[0].SCfgStr, dsCfgTemp.WRDim[0].LNumMod, dsCfgTemp.WRDim[0].LNumComb,
						dsCfgTemp.WRDim[0].C1Name, dsCfgTemp.WRDim[0].C1Num, dsCfgTemp.WRDim[0].C1Mod, dsCfgTemp.WRDim[0].C1Str,
						dsCfgTemp.WRDim[0].C2Name, dsCfgTemp.WRDim[0].C2Num, dsCfgTemp.WRDim[0].C2Mod, dsCfgTemp.WRDim[0].C2Str,
						dsCfgTemp.WRDim[0].C3Name, dsCfgTemp.WRDim[0].C3Num, dsCfgTemp.WRDim[0].C3Mod, dsCfgTemp.WRDim[0].C3Str, wrNames))
					{
						// A rejected configuration becomes an exception, so the constructor and
						// the Open command fall back or report ErrorLoadFile.
						throw new Exception ();
					}
				}
				#region Cabeldimensionierungsergebnisse (z.B. durch Überschuss des max. Kabelquerschnittes) herstellen, um die Berechnungen nicht wieder durchzuführen
				// Restores stored cable results for slots 0 to 2 so they need not be recomputed;
				// the GAK cable count is passed in two argument positions.
				anlageDim1.SetCableDimValues (0, dsCfgTemp.WRDim[0].BoxUsed1, dsCfgTemp.WRDim[0].OptionIndexUsed1, dsCfgTemp.WRDim[0].CableLengthMod1, dsCfgTemp.WRDim[0].CableLengthGak1,
					dsCfgTemp.WRDim[0].CableLengthWR1, dsCfgTemp.WRDim[0].NumGakCable1, dsCfgTemp.WRDim[0].CableSecMod1, dsCfgTemp.WRDim[0].CableSecGak1,
					dsCfgTemp.WRDim[0].CableSecWR1, dsCfgTemp.WRDim[0].NumGakCable1);
				anlageDim1.SetCableDimValues (1, dsCfgTemp.WRDim[0].BoxUsed2, dsCfgTemp.WRDim[0].OptionIndexUsed2, dsCfgTemp.WRDim[0].CableLengthMod2, dsCfgTemp.WRDim[0].CableLengthGak2,
					dsCfgTemp.WRDim[0].CableLengthWR2, dsCfgTemp.WRDim[0].NumGakCable2, dsCfgTemp.WRDim[0].CableSecMod2, dsCfgTemp.WRDim[0].CableSecGak2,
					dsCfgTemp.WRDim[0].CableSecWR2, dsCfgTemp.WRDim[0].NumGakCable2);
				anlageDim1.SetCableDimValues (2, dsCfgTemp.WRDim[0].BoxUsed3, dsCfgTemp.WRDim[0].OptionIndexUsed3, dsCfgTemp.WRDim[0].CableLengthMod3, dsCfgTemp.WRDim[0].CableLengthGak3,
					dsCfgTemp.WRDim[0].CableLengthWR3, dsCfgTemp.WRDim[0].NumGakCable3, dsCfgTemp.WRDim[0].CableSecMod3, dsCfgTemp.WRDim[0].CableSecGak3,
					dsCfgTemp.WRDim[0].CableSecWR3, dsCfgTemp.WRDim[0].NumGakCable3);
				#endregion
				#region Tooltipp hinzufügen
				// Same hand-over as SetCableCalcValues: each KabelBer receives its inverter's
				// parameters, looked up through GetInvId, together with the per-slot arrays that
				// anlageDim1 now holds.
				int iId = 0;
                iId = StaticMethods.GetInvId(anlageDim1.strPublicInvNames[0], anlageDim1.wrParam);
                kabelBer1.SetData(anlageDim1.strPublicInvNames[0], (uint)iId, anlageDim1.wrParam.WRds[iId].uiWrFamily, StaticMethods.GetIsStrinControlWR (iId, anlageDim1.wrParam),
					anlageDim1.wrParam.WRds[iId].bIsLittleDCInsulationBoxWR, anlageDim1.wrParam.WRds[iId].bISBigInsulationboxWR,
					anlageDim1.wrParam.WRds[iId].P3, anlageDim1.wrParam.WRds[iId].P2, anlageDim1.wrParam.WRds[iId].dMaxEff, anlageDim1.uiPublicModules[0],
					anlageDim1.uiPublicStrings[0], anlageDim1.dPublicModCur[0], anlageDim1.dPublicModIsc[0], anlageDim1.dPublicStrVol[0], anlageDim1.dPublicStrLL[0],
					anlageDim1.strCaSeMod[0], anlageDim1.strCaSeGak[0], anlageDim1.strCaSeWR[0], anlageDim1.iNumGakCable[0], anlageDim1.uiCaLeMod[0],
					anlageDim1.uiCaLeGak[0], anlageDim1.uiCaLeWR[0], anlageDim1.uiNumWRCable[0], anlageDim1.bBoxUsed[0], anlageDim1.iOptionIndexUsed[0],
                    anlageDim1.uiPublicNumValidInvs, anlageDim1.strPublicInvNames[0], anlageDim1.strPublicInvNames[1], anlageDim1.strPublicInvNames[2],bChangedDokument,anlageDim1.wrParam.WRds[iId].strConnOptions);
                iId = StaticMethods.GetInvId(anlageDim1.strPublicInvNames[1], anlageDim1.wrParam);
                kabelBer2.SetData(anlageDim1.strPublicInvNames[1], (uint)iId, anlageDim1.wrParam.WRds[iId].uiWrFamily, StaticMethods.GetIsStrinControlWR (iId, anlageDim1.wrParam),
					anlageDim1.wrParam.WRds[iId].bIsLittleDCInsulationBoxWR, anlageDim1.wrParam.WRds[iId].bISBigInsulationboxWR,
					anlageDim1.wrParam.WRds[iId].P3, anlageDim1.wrParam.WRds[iId].P2, anlageDim1.wrParam.WRds[iId].dMaxEff, anlageDim1.uiPublicModules[1],
					anlageDim1.uiPublicStrings[1], anlageDim1.dPublicModCur[1], anlageDim1.dPublicModIsc[1], anlageDim1.dPublicStrVol[1], anlageDim1.dPublicStrLL[1],
					anlageDim1.strCaSeMod[1], anlageDim1.strCaSeGak[1], anlageDim1.strCaSeWR[1], anlageDim1.iNumGakCable[1], anlageDim1.uiCaLeMod[1],
					anlageDim1.uiCaLeGak[1], anlageDim1.uiCaLeWR[1], anlageDim1.uiNumWRCable[1], anlageDim1.bBoxUsed[1], anlageDim1.iOptionIndexUsed[1],
                    anlageDim1.uiPublicNumValidInvs, anlageDim1.strPublicInvNames[0], anlageDim1.strPublicInvNames[1], anlageDim1.strPublicInvNames[2],bChangedDokument,anlageDim1.wrParam.WRds[iId].strConnOptions);
                iId = StaticMethods.GetInvId(anlageDim1.strPublicInvNames[2], anlageDim1.wrParam);
                kabelBer3.SetData(anlageDim1.strPublicInvNames[2], (uint)iId, anlageDim1.wrParam.WRds[iId].uiWrFamily, StaticMethods.GetIsStrinControlWR (iId, anlageDim1.wrParam),
					anlageDim1.wrParam.WRds[iId].bIsLittleDCInsulationBoxWR, anlageDim1.wrParam.WRds[iId].bISBigInsulationboxWR,
					anlageDim1.wrParam.WRds[iId].P3, anlageDim1.wrParam.WRds[iId].P2, anlageDim1.wrParam.WRds[iId].dMaxEff, anlageDim1.uiPublicModules[2],
					anlageDim1.uiPublicStrings[2], anlageDim1.dPublicModCur[2], anlageDim1.dPublicModIsc[2], anlageDim1.dPublicStrVol[2], anlageDim1.dPublicStrLL[2],
					anlageDim1.strCaSeMod[2], anlageDim1.strCaSeGak[2], anlageDim1.strCaSeWR[2], anlageDim1.iNumGakCable[2], anlageDim1.uiCaLeMod[2],
					anlageDim1.uiCaLeGak[2], anlageDim1.uiCaLeWR[2], anlageDim1.uiNumWRCable[2], anlageDim1.bBoxUsed[2], anlageDim1.iOptionIndexUsed[2],
                    anlageDim1.uiPublicNumValidInvs, anlageDim1.strPublicInvNames[0], anlageDim1.strPublicInvNames[1], anlageDim1.strPublicInvNames[2],bChangedDokument,anlageDim1.wrParam.WRds[iId].strConnOptions);
				#endregion
				// Index 0 rebuilds the page list for the dimensioning page.
				UpdateMyTreeView (0);
				#region Modulliste auffüllen
				// Duplicates are detected on the single-inverter combo only, and a new favourite
				// is added to both combo lists, keeping them in step.
				for (int i = 0; i < dsCfgTemp.ModulFavoriten.Count; i++)
				{
					string modstrng = dsCfgTemp.ModulFavoriten[i].HerstellerModulname;
					if (!anlageDim1.singelInvPanel1.cmbModFav.Items.Contains(modstrng))
					{
						anlageDim1.singelInvPanel1.cmbModFav.Items.Add(modstrng);
						anlageDim1.singelInvPanel1.mcBrother.cmbModFav.Items.Add(modstrng);
					}
				}
				#endregion
				string line ;
				// A file without guideline rows leaves the current guideline untouched.
				if (dsCfgTemp.Guideline.Count > 0)
				{
					line = dsCfgTemp.Guideline[0].Type;
					if (!string.IsNullOrEmpty (line))
					{
						// Recreates the guideline from the stored full type name; an unknown name
						// yields null and the stored values are skipped.
						anlageDim1.ActiveGuideline = (IGuideline)Assembly.GetExecutingAssembly().CreateInstance(line);
						if (anlageDim1.ActiveGuideline != null)
						{
							anlageDim1.ActiveGuideline.CosPhi = (float)dsCfgTemp.Guideline[0].CosPhi;
							anlageDim1.ActiveGuideline.FilterGroundNeeded = dsCfgTemp.Guideline[0].GroundNeeded;
							if(anlageDim1.ActiveGuideline.GetType() == typeof(VdeArN4105Guideline))
							{
								((VdeArN4105Guideline)anlageDim1.ActiveGuideline).UsePowerReduction = dsCfgTemp.Guideline[0].UsePowerReduction;
								anlageDim1.CancelVdeArN4105CosPhiPanel(anlageDim1.ActiveGuideline.CosPhi);
							}
							// Flags follow the type. VdeArN4105 with power reduction gives
							// UsePowerReduction true and UsePcb false; without it the result is
							// the reverse. Any other type gives both false.
							anlageDim1.UseBdewGuideline = anlageDim1.ActiveGuideline.GetType() == typeof(BdewGuideline);
							anlageDim1.UsePcb = 
								!dsCfgTemp.Guideline[0].UsePowerReduction && 
								anlageDim1.ActiveGuideline.GetType() == typeof(VdeArN4105Guideline);
							anlageDim1.UsePowerReduction = 
								dsCfgTemp.Guideline[0].UsePowerReduction &&
								anlageDim1.ActiveGuideline.GetType() == typeof(VdeArN4105Guideline);
							anlageDim1.UseVdeArN4105Guideline = anlageDim1.ActiveGuideline.GetType() == typeof(VdeArN4105Guideline);
							anlageDim1.SetActiveGuideline();
						}
					}
					else 
					{
						// An empty type name means no guideline, and every guideline flag is
						// cleared.
						anlageDim1.UseNoGuideline = true;
						anlageDim1.UsePcb = false;
						anlageDim1.UsePowerReduction = false;
						anlageDim1.UseVdeArN4105Guideline = false;
						anlageDim1.UseBdewGuideline = false;
					}
				}
				// overview1 is brought forward last so it stays on top of the dimensioning panel.
				anlageDim1.BringToFront();
                overview1.BringToFront();
			}
		}

        /// <summary>
        /// Eventhandler der Dialoge, dient zum Aktivieren des gewünschten Dialogs 
        /// </summary>
        /// <param name="iIndex">4 Dialogfenster, anlageDim, kabelBer1,2,3, summary</param>
        public void SetActView(int iIndex)
        {
            // Chooses the page for iIndex: 0 dimensioning, 1 to 3 cable pages, anything else the
            // summary. A cable page beyond the valid combination count goes to the summary
            // instead. Layout is suspended so the z-order changes repaint once.
            this.SuspendLayout();
            iSelectedIndex = iIndex;
            UpdateMyTreeView(iIndex);
            if (iIndex == 0)
            {
                anlageDim1.BringToFront();
                overview1.SetOverview(anlageDim1.uiStatus == 2, 0, (int)anlageDim1.uiPublicNumValidInvs + 1, anlageDim1.uiStatus != 0);
                overview1.BringToFront();
            }
            else if (iIndex == 1)
            {
                // The summary learns how many cable pages exist before the first cable page is
                // computed.
                summary1.uiNumKabelBer = anlageDim1.uiPublicNumValidInvs;

                // Refreshes all three cable panels from anlageDim1 before one of them is shown.
                SetCableCalcValues();

                kabelBer1.BringToFront();
                overview1.SetOverview(anlageDim1.uiStatus == 2, 1, (int)anlageDim1.uiPublicNumValidInvs + 1, anlageDim1.uiStatus != 0);
                overview1.BringToFront();

                // The calculation runs after the panel is in front, and the counter records that
                // page 1 is now computed.
                kabelBer1.UpdateCalc();
                uiNumValidCableCalcs = 1;
            }
            else if (iIndex == 2)
            {
                // With one valid combination the step after cable page 1 is the summary; for
                // example two combinations run page 1, page 2, then summary through index 3.
                if (anlageDim1.uiPublicNumValidInvs == 1)
                {
                    SetSummary();
                }
                else
                {
                    SetCableCalcValues();

                    kabelBer2.BringToFront();
                    overview1.SetOverview(anlageDim1.uiStatus == 2, 1, (int)anlageDim1.uiPublicNumValidInvs + 1, anlageDim1.uiStatus != 0);
                    overview1.BringToFront();
                    kabelBer2.UpdateCalc();
                    uiNumValidCableCalcs = 2;
                }
            }
            else if (iIndex == 3)
            {
                if (anlageDim1.uiPublicNumValidInvs == 2)
                {
                    SetSummary();
                }
                else
                {
                    SetCableCalcValues();

                    kabelBer3.BringToFront();
                    overview1.SetOverview(anlageDim1.uiStatus == 2, 1, (int)anlageDim1.uiPublicNumValidInvs + 1, anlageDim1.uiStatus != 0);
                    overview1.BringToFront();

                    kabelBer3.UpdateCalc();
                    uiNumValidCableCalcs = 3;
                }
            }
            else
            {
                SetSummary();
            }
            this.ResumeLayout();
        }

        #region Label für max Kabelflächenberechnung setzen
        /// <summary>
        /// Pushes the current inverter names, per-slot results and cable values from anlageDim1
        /// into all three KabelBer panels, whatever the number of valid combinations. GetInvId maps
        /// each slot's name to its row in wrParam.WRds.
        /// </summary>
        public void SetCableCalcValues()
        {
            int iId = 0;
            iId = StaticMethods.GetInvId(anlageDim1.strPublicInvNames[0], anlageDim1.wrParam);
            kabelBer1.SetData(anlageDim1.strPublicInvNames[0], (uint)iId, anlageDim1.wrParam.WRds[iId].uiWrFamily, StaticMethods.GetIsStrinControlWR(iId, anlageDim1.wrParam),
                anlageDim1.wrParam.WRds[iId].bIsLittleDCInsulationBoxWR, anlageDim1.wrParam.WRds[iId].bISBigInsulationboxWR,
                anlageDim1.wrParam.WRds[iId].P3, anlageDim1.wrParam.WRds[iId].P2, anlageDim1.wrParam.WRds[iId].dMaxEff, anlageDim1.uiPublicModules[0],
                anlageDim1.uiPublicStrings[0], anlageDim1.dPublicModCur[0], anlageDim1.dPublicModIsc[0], anlageDim1.dPublicStrVol[0], anlageDim1.dPublicStrLL[0],
                anlageDim1.strCaSeMod[0], anlageDim1.strCaSeGak[0], anlageDim1.strCaSeWR[0], anlageDim1.iNumGakCable[0], anlageDim1.uiCaLeMod[0],
                anlageDim1.uiCaLeGak[0], anlageDim1.uiCaLeWR[0], anlageDim1.uiNumWRCable[0], anlageDim1.bBoxUsed[0], anlageDim1.iOptionIndexUsed[0],
                anlageDim1.uiPublicNumValidInvs, anlageDim1.strPublicInvNames[0], anlageDim1.strPublicInvNames[1], anlageDim1.strPublicInvNames[2],bChangedDokument,anlageDim1.wrParam.WRds[iId].strConnOptions);
            iId = StaticMethods.GetInvId(anlageDim1.strPublicInvNames[1], anlageDim1.wrParam);
            kabelBer2.SetData(anlageDim1.strPublicInvNames[1], (uint)iId, anlageDim1.wrParam.WRds[StaticMethods.GetInvId(anlageDim1.strPublicInvNames[1], anlageDim1.wrParam)].uiWrFamily, StaticMethods.GetIsStrinControlWR
                (StaticMethods.GetInvId(anlageDim1.strPublicInvNames[1], anlageDim1.wrParam), anlageDim1.wrParam), anlageDim1.wrParam.WRds[iId].bIsLittleDCInsulationBoxWR, anlageDim1.wrParam.WRds[iId].bISBigInsulationboxWR,
                anlageDim1.wrParam.WRds[iId].P3, anlageDim1.wrParam.WRds[iId].P2, anlageDim1.wrParam.WRds[iId].dMaxEff, anlageDim1.uiPublicModules[1],
                anlageDim1.uiPublicStrings[1], anlageDim1.dPublicModCur[1], anlageDim1.dPublicModIsc[1], anlageDim1.dPublicStrVol[1], anlageDim1.dPublicStrLL[1],
                anlageDim1.strCaSeMod[1], anlageDim1.strCaSeGak[1], anlageDim1.strCaSeWR[1], anlageDim1.iNumGakCable[1], anlageDim1.uiCaLeMod[1],
                anlageDim1.uiCaLeGak[1], anlageDim1.uiCaLeWR[1], anlageDim1.uiNumWRCable[1], anlageDim1.bBoxUsed[1], anlageDim1.iOptionIndexUsed[1],
                anlageDim1.uiPublicNumValidInvs, anlageDim1.strPublicInvNames[0], anlageDim1.strPublicInvNames[1], anlageDim1.strPublicInvNames[2],bChangedDokument,anlageDim1.wrParam.WRds[iId].strConnOptions);
            iId = StaticMethods.GetInvId(anlageDim1.strPublicInvNames[2], anlageDim1.wrParam);
            kabelBer3.SetData(anlageDim1.strPublicInvNames[2], (uint)iId, anlageDim1.wrParam.WRds[StaticMethods.GetInvId(anlageDim1.strPublicInvNames[2], anlageDim1.wrParam)].uiWrFamily, StaticMethods.GetIsStrinControlWR
                (StaticMethods.GetInvId(anlageDim1.strPublicInvNames[2], anlageDim1.wrParam), anlageDim1.wrParam), anlageDim1.wrParam.WRds[iId].bIsLittleDCInsulationBoxWR, anlageDim1.wrParam.WRds[iId].bISBigInsulationboxWR,
                anlageDim1.wrParam.WRds[iId].P3, anlageDim1.wrParam.WRds[iId].P2, anlageDim1.wrParam.WRds[iId].dMaxEff, anlageDim1.uiPublicModules[2],
                anlageDim1.uiPublicStrings[2], anlageDim1.dPublicModCur[2], anlageDim1.dPublicModIsc[2], anlageDim1.dPublicStrVol[2], anlageDim1.dPublicStrLL[2],
                anlageDim1.strCaSeMod[2], anlageDim1.strCaSeGak[2], anlageDim1.strCaSeWR[2], anlageDim1.iNumGakCable[2], anlageDim1.uiCaLeMod[2],
                anlageDim1.uiCaLeGak[2], anlageDim1.uiCaLeWR[2], anlageDim1.uiNumWRCable[2], anlageDim1.bBoxUsed[2], anlageDim1.iOptionIndexUsed[2],
                anlageDim1.uiPublicNumValidInvs, anlageDim1.strPublicInvNames[0], anlageDim1.strPublicInvNames[1], anlageDim1.strPublicInvNames[2], bChangedDokument,anlageDim1.wrParam.WRds[iId].strConnOptions);
        }
        #endregion

        /// <summary>
        /// Copies each cable panel's current cable sizes back into anlageDim1, the reverse
        /// direction of SetCableCalcValues.
        /// </summary>
        public void SaveCableSize()
        {
            kabelBer1.SetActCableDimValToAnlDim();
            kabelBer2.SetActCableDimValToAnlDim();
            kabelBer3.SetActCableDimValToAnlDim();
        }

        /// <summary>
        /// Adds up uiPublicModules × uiPublicStrings × uiPublicNumInvs for each valid slot. For
        /// example 20 × 3 × 2 for slot 0 plus 18 × 2 × 1 for slot 1 gives 156. The unsigned sum
        /// wraps on overflow.
        /// </summary>
        private void SetSummary()
        {
            uint uiPeakpower = anlageDim1.uiPublicModules[0] * anlageDim1.uiPublicStrings[0] * anlageDim1.uiPublicNumInvs[0];
            if (anlageDim1.uiPublicNumValidInvs > 1)
            {
                uiPeakpower += anlageDim1.uiPublicModules[1] * anlageDim1.uiPublicStrings[1] * anlageDim1.uiPublicNumInvs[1];
            }
            if (anlageDim1.uiPublicNumValidInvs > 2)
            {
                uiPeakpower += anlageDim1.uiPublicModules[2] * anlageDim1.uiPublicStrings[2] * anlageDim1.uiPublicNumInvs[2];
            }

            // Overview mode 2 marks the summary page.
            summary1.BringToFront();
            overview1.SetOverview(anlageDim1.uiStatus == 2, 2, (int)anlageDim1.uiPublicNumValidInvs + 1, anlageDim1.uiStatus != 0);
            overview1.BringToFront();
            // With uiStatus 1 the first inverter count is passed as 1 whatever anlageDim1 holds.
            summary1.SetData(anlageDim1.uiPublicNumValidInvs, anlageDim1.singelInvPanel1.ManufacturerCombo.Text, anlageDim1.singelInvPanel1.ModuleNameCombo.Text,
                uiPeakpower, anlageDim1.uiStatus == 1 ? 1 : anlageDim1.uiPublicNumInvs[0], anlageDim1.uiPublicNumInvs[1], anlageDim1.uiPublicNumInvs[2]);

        }

        /// <summary>
        /// Lets other pages mark every cable calculation as outdated.
        /// </summary>
        public void ResetNumValidCableCalcs()
        {
            uiNumValidCableCalcs = 0;
        }

		#endregion

		/// <summary>
		/// Builds a page list of 3 + N entries, where N is the count of valid combinations. Entries
		/// 0 and 1 are the dimensioning and cable headings, 2 to N+1 the inverter names and the
		/// last one the summary. With N = 2 that is 5 entries, with the summary at index 4.
		/// </summary>
		private void UpdateMyTreeView (int iIndex)
		/*Hole TreeView und generiere neue Knoten.
		parent = 0 für Anlagendimensionierung
		parent = 1 für Modulberechnung*/
		{
			string[] myendresult = new string[3 + anlageDim1.uiPublicNumValidInvs];
			int[] grundrissCount = new int[3 + anlageDim1.uiPublicNumValidInvs];
			int[] mountingCount = new int[3 + anlageDim1.uiPublicNumValidInvs];
            myendresult[0] = StaticMethods.rm.GetString("OverviewAnlDim",  StaticMethods.culture);
			myendresult[1] = StaticMethods.rm.GetString("OverviewCalcCable",  StaticMethods.culture);
			myendresult[2 + anlageDim1.uiPublicNumValidInvs] = StaticMethods.rm.GetString("OverviewSummary",  StaticMethods.culture);
			grundrissCount[0] = grundrissCount[1] = grundrissCount[2 + anlageDim1.uiPublicNumValidInvs] = 0;
			mountingCount[0] = mountingCount[1] = mountingCount[2 + anlageDim1.uiPublicNumValidInvs] = 0;
			for (int i = 0; i < anlageDim1.uiPublicNumValidInvs; i++)
			{
				myendresult[2 + i] = anlageDim1.strPublicInvNames[i];
				grundrissCount[2 + i] = 0;
				mountingCount[2 + i] = 1;
			}
		}
		/// <summary>
		/// Runs only after OnClosing let the close go ahead, and always stores the last state that
		/// the next start restores.
		/// </summary>
		private void OnClosed (object sender, System.EventArgs e)
		{
			MySave (strExePath + "\\cfg.fkcfg");
		}
		/// <summary>
		/// Reads the proxy settings again, so changes from the settings dialog take effect, then
		/// fetches the versions list into kv. The result is true when the list was read directly or
		/// through a proxy, and false after showing a web error.
		/// </summary>
		private bool TryGetConnection (KVersions kv, out WebProxy proxy, out bool bUseProxy)
		{
			Settings mySettings = new Settings ();
			try
			{
				mySettings.ReadXml (strExePath + "\\settings.xml", System.Data.XmlReadMode.ReadSchema);
			}
			catch
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				mySettings.ReadXml (myAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.settings.xml"));
			}

			proxy = new WebProxy ();
			bUseProxy = false;	
			try
			{
				FirstConnectToServer (kv, out proxy, out bUseProxy, mySettings, false);
				// Invalid proxy settings (already reported) leave bUseProxy false and no versions read.
				return bUseProxy || !mySettings.Internetsettings[0].UseProxy;
			}
			catch (System.Net.WebException we)
			{
				// A protocol error with a proxy configured gets one retry that asks for
				// credentials; every other failure only shows the web error.
				WebExceptionStatus ws = we.Status;
				if (ws == WebExceptionStatus.ProtocolError)
				{
					if (mySettings.Internetsettings[0].UseProxy)
					{
						// Am Proxy authentifizieren
						try
						{
							FirstConnectToServer (kv, out proxy, out bUseProxy, mySettings, true);
							return true;
						}
						catch
						{
							MessageBox.Show (StaticMethods.rm.GetString("WebError",  StaticMethods.culture), "Web Error",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show (StaticMethods.rm.GetString("WebError",  StaticMethods.culture), "Web Error",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show (StaticMethods.rm.GetString("WebError",  StaticMethods.culture), "Web Error",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return false;
		}
		private void FirstConnectToServer (KVersions kv, out WebProxy proxy,out bool bUseProxy, Settings settings, bool bAuth)
		{
			string url = "http://updates.example/download/konfigurator/versions.xml";
			NetworkAuth myAuth = new NetworkAuth ();

			HttpWebRequest wReq = (HttpWebRequest) WebRequest.Create (url);
			bUseProxy = false;
			proxy = new WebProxy ();
			if (settings.Internetsettings[0].UseProxy)
			{
				try
				{
					proxy = new WebProxy ("http://"
						+ settings.Internetsettings[0].ProxyServer + ":"
						+ settings.Internetsettings[0].ProxyPort + "/");
					// Host-Authentifizierung
					if (bAuth)
					{
						// Credentials are set only when the dialog was confirmed; otherwise the
						// proxy is used without them.
						myAuth.ShowDialog ();
						if (myAuth.bOk)
						{
							proxy.Credentials = 
								new NetworkCredential (myAuth.strUserName, myAuth.strPassword, myAuth.strDomain);
						}
					}
					wReq.Proxy = proxy;
					bUseProxy = true;
				}
				catch
				{
					// A malformed server or port makes the WebProxy constructor throw; the method
					// returns with bUseProxy false and kv unread.
					MessageBox.Show (StaticMethods.rm.GetString("WebError",  StaticMethods.culture) + " Invalid proxy settings!", 
						"Web Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			HttpWebResponse wResp = (HttpWebResponse) wReq.GetResponse ();
			kv.ReadXml (wResp.GetResponseStream ());
			// Mono keeps the connection until the response is closed; two open ones block the next request.
			wResp.Close ();
		}
		/// <summary>
		/// Merges an update set into dsConfigurator and saves it. Manufacturers and countries are
		/// added before modules and weather rows, because the new rows look up their parent row.
		/// </summary>
		private void DoUpdate (KonfiguratorGen data)
		{
			// Version rows are replaced only when the update carries both.
			if (data.PrgVersion.Count > 0 && data.DBVersion.Count > 0)
			{
				dsConfigurator.PrgVersion.Clear ();
				dsConfigurator.PrgVersion.AddPrgVersionRow (data.PrgVersion[0].Version);
				dsConfigurator.DBVersion.Clear ();
				dsConfigurator.DBVersion.AddDBVersionRow (data.DBVersion[0].Version);
			}

			foreach (KonfiguratorGen.HerstellerRow hr in data.Hersteller)
			{
				if (dsConfigurator.Hersteller.Rows.Find (hr.HerstellerId) == null)
				{
					dsConfigurator.Hersteller.AddHerstellerRow (hr.HerstellerId);
				}
			}
			foreach (KonfiguratorGen.LandRow lr in data.Land)
			{
				if (dsConfigurator.Land.Rows.Find (lr.LandId) == null)
				{
					dsConfigurator.Land.AddLandRow (lr.LandId);
				}
			}
			
			// Each module is matched on (HerstellerId, ModulId): an existing row is removed, then
			// re-added with the new values unless Del is set, so Del deletes it. The flag that the
			// favourite import sets to true is passed as false here.
			foreach (KonfiguratorGen.ModulRow mr in data.Modul)
			{
				KonfiguratorPC.ModulRow modRow = (KonfiguratorPC.ModulRow) dsConfigurator.Modul.Rows.Find (new object[] 
				{ mr.HerstellerId, mr.ModulId});
				if (modRow != null)
				{
					dsConfigurator.Modul.RemoveModulRow (modRow);
				}
				if (!mr.Del)
				{
                    dsConfigurator.Modul.AddModulRow(dsConfigurator.Hersteller.FindByHerstellerId(mr.HerstellerId), mr.ModulId,
                        mr.OpenCircuitVoltage, mr.ShortCircuitCurrent, mr.Voltage_at_MPP, mr.Current_at_MPP,
                        mr.TempKoeff, mr.Degr, false, mr.Systemspannung, 0.0f, mr.Temp_P, mr.TL_compatible);
				}
			}
			// Same replace-or-delete rule for weather rows, keyed on (LandId, OrtName).
			foreach (KonfiguratorGen.WetterDBRow wr in data.WetterDB)
			{
				KonfiguratorPC.WetterDBRow wetRow = (KonfiguratorPC.WetterDBRow) dsConfigurator.WetterDB.Rows.Find (new object[] { wr.LandId, wr.OrtName });
				if (wetRow != null)
				{
					dsConfigurator.WetterDB.RemoveWetterDBRow (wetRow);
				}
				if (!wr.Del)
				{
					dsConfigurator.WetterDB.AddWetterDBRow (dsConfigurator.Land.FindByLandId (wr.LandId), wr.OrtName, wr.MinTemp, wr.MaxTemp, false);
				}
			}
            // Removes manufacturers with no module left. i-- makes the loop re-check the index the
            // next row moved into; for [A, B, C] with B empty, B is removed at i = 1 and C is
            // checked next at i = 1.
            for (int i = 0; i < dsConfigurator.Hersteller.Count; i++)
            {
                bool bFound = false;
                for (int j = 0; j < dsConfigurator.Modul.Count; j++)
                {
                    if (dsConfigurator.Modul[j].HerstellerId.CompareTo(dsConfigurator.Hersteller[i].HerstellerId) == 0)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    dsConfigurator.Hersteller.RemoveHerstellerRow(dsConfigurator.Hersteller.FindByHerstellerId(dsConfigurator.Hersteller[i].HerstellerId));
                    i--;
                }
            }
            // Same pruning for countries with no weather row.
            for (int i = 0; i < dsConfigurator.Land.Count; i++)
            {
                bool bFound = false;
                for (int j = 0; j < dsConfigurator.WetterDB.Count; j++)
                {
                    if (dsConfigurator.WetterDB[j].LandId.CompareTo(dsConfigurator.Land[i].LandId) == 0)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    dsConfigurator.Land.RemoveLandRow(dsConfigurator.Land.FindByLandId(dsConfigurator.Land[i].LandId));
                    i--;
                }
            }
            // Combo boxes are refreshed before the file is written; a write failure would leave
            // memory updated but data.fdata unchanged.
            anlageDim1.UpdateComboBoxes();
			StreamWriter sr = new StreamWriter(strExePath + "\\data.fdata");
			dsConfigurator.WriteXml (sr, XmlWriteMode.IgnoreSchema);
			sr.Close ();
		}

		/// <summary>
		/// Creates a new dsConfigurator with sorted default views and fills it from data.fdata. If
		/// that read fails, it clears partial rows and reads the embedded data.xml. The field and
		/// the out parameter end up as the same instance.
		/// </summary>
		public void LoadXmlData (out KonfiguratorPC konf, bool bStartup)
		{
			dsConfigurator = new KonfiguratorPC ();
			dsConfigurator.DefaultViewManager.DataViewSettings["Hersteller"].Sort = "HerstellerId"; 
			dsConfigurator.DefaultViewManager.DataViewSettings["Modul"].Sort = "ModulId"; 
			try
			{
				dsConfigurator.ReadXml (strExePath + "\\data.fdata", System.Data.XmlReadMode.ReadSchema);
			}
			catch
			{
				dsConfigurator.Clear();

				Assembly myAssembly = Assembly.GetExecutingAssembly();
				Stream st = myAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.data.xml");
				dsConfigurator.ReadXml (st);
			}
			konf = dsConfigurator;
		}

		/// <summary>
		/// Forwards to anlageDim1.SetSingleWR.
		/// </summary>
		public void OnSingleInv ()
		{
			anlageDim1.SetSingleWR ();
		}
		/// <summary>
		/// Forwards to anlageDim1.SetModCalc.
		/// </summary>
		public void OnModCalc ()
		{
			anlageDim1.SetModCalc();
		}
				

		/// <summary>
		/// Opens the file menu panel and starts mouse tracking. The x position depends on the
		/// two-letter culture name, and cultures not listed, for example de and ko, use the default
		/// position.
		/// </summary>
		public void EnableFileGroup ()
		{
			bTrackMouse = true;
            if (StaticMethods.culture.Name == "nl")
            {
                this.panelFile.Location = new System.Drawing.Point(646, 48);
            }
            else if (StaticMethods.culture.Name == "en")
            {
                this.panelFile.Location = new System.Drawing.Point(658, 48);
            }
            else if (StaticMethods.culture.Name == "fr")
            {
                this.panelFile.Location = new System.Drawing.Point(650, 48);
            }
            else if (StaticMethods.culture.Name == "it")
            {
                this.panelFile.Location = new System.Drawing.Point(658, 48);
            }
            else if (StaticMethods.culture.Name == "es")
            {
                this.panelFile.Location = new System.Drawing.Point(648, 48);
            }
            else if (StaticMethods.culture.Name == "cs")
            {
                this.panelFile.Location = new System.Drawing.Point(649, 48);
            }
            else
            {
                this.panelFile.Location = new System.Drawing.Point(654, 48);
            }
			this.panelFile.BringToFront();
			this.panelFile.Visible = true;

		}
		/// <summary>
		/// Hides the file panel and stops tracking for all groups.
		/// </summary>
		public void DisableFileGroup ()
		{
			bTrackMouse = false;
			this.panelFile.Visible = false;
		}
		/// <summary>
		/// Same pattern as EnableFileGroup, with per-culture positions for the language panel.
		/// </summary>
		public void EnableLanguageGroup ()
		{
			bTrackMouse = true;
            if (StaticMethods.culture.Name == "nl")
            {
                this.panelLanguage.Location = new System.Drawing.Point(856, 48);
            }
            else if (StaticMethods.culture.Name == "en")
            {
                this.panelLanguage.Location = new System.Drawing.Point(842, 48);
            }
            else if (StaticMethods.culture.Name == "fr")
            {
                this.panelLanguage.Location = new System.Drawing.Point(848, 48);
            }
            else if (StaticMethods.culture.Name == "it")
            {
                this.panelLanguage.Location = new System.Drawing.Point(851, 48);
            }
            else if (StaticMethods.culture.Name == "es")
            {
                this.panelLanguage.Location = new System.Drawing.Point(851, 48);
            }
            else if (StaticMethods.culture.Name == "cs")
            {
                this.panelLanguage.Location = new System.Drawing.Point(852, 48);
            }
            else
            {
                this.panelLanguage.Location = new System.Drawing.Point(847, 48);
            }
			this.panelLanguage.BringToFront();
			this.panelLanguage.Visible = true;
		}
		/// <summary>
		/// Hides the language panel and stops tracking for all groups.
		/// </summary>
		public void DisableLanguageGroup ()
		{
			bTrackMouse = false;
			this.panelLanguage.Visible = false;

		}
		/// <summary>
		/// The info panel keeps its designer position in every culture.
		/// </summary>
		public void EnableInfoGroup ()
		{
			bTrackMouse = true;
			this.panelInfo.BringToFront();
			this.panelInfo.Visible = true;
		}
		/// <summary>
		/// Hides the info panel and stops tracking for all groups.
		/// </summary>
		public void DisableInfoGroup ()
		{
			bTrackMouse = false;
			this.panelInfo.Visible = false;
		}
		/// <summary>
		/// Same pattern as EnableFileGroup, with per-culture positions for the database panel.
		/// </summary>
		public void EnableDBGroup ()
		{
			bTrackMouse = true;
            if (StaticMethods.culture.Name == "nl")
            {
                this.panelDB.Location = new System.Drawing.Point(744, 48);
            }
            else if (StaticMethods.culture.Name == "en")
            {
                this.panelDB.Location = new System.Drawing.Point(744, 48);
            }
            else if (StaticMethods.culture.Name == "fr")
            {
                this.panelDB.Location = new System.Drawing.Point(723, 48);
            }
            else if (StaticMethods.culture.Name == "it")
            {
                this.panelDB.Location = new System.Drawing.Point(742, 48);
            }
            else if (StaticMethods.culture.Name == "es")
            {
                this.panelDB.Location = new System.Drawing.Point(731, 48);
            }
            else if (StaticMethods.culture.Name == "cs")
            {
                this.panelDB.Location = new System.Drawing.Point(744, 48);
            }
            else
            {
                this.panelDB.Location = new System.Drawing.Point(741, 48);
            }
			this.panelDB.BringToFront();
			this.panelDB.Visible = true;
		}
		/// <summary>
		/// Hides the database panel and stops tracking for all groups.
		/// </summary>
		public void DisableDBGroup ()
		{
			bTrackMouse = false;
			this.panelDB.Visible = false;

		}

		#region ToolStrip Tasks
		/// <summary>
		/// While bInfoActive is true, further clicks open nothing.
		/// </summary>
		private void Info_Click(object sender, System.EventArgs e)
		{
			if (!bInfoActive)
			{
                About infDlg = new About();
				// The stored database version is split into tens and units, so 57 is shown as 5.7.
				infDlg.DBV.Text = ((ulong)(dsConfigurator.DBVersion[0].Version / 10)).ToString() + "." +
					(dsConfigurator.DBVersion[0].Version % 10).ToString();
                infDlg.PrgV.Text = ((ulong)2).ToString() + "." + (8).ToString();
				bInfoActive = true;
				infDlg.Show();
			}
		}
		#endregion

		/// <summary>
		/// Every MouseMove handler wired in InitializeComponent leads here.
		/// </summary>
		private void OnMouse(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MyMouseMove ();
		}
		/// <summary>
		/// Hides each hover panel that the pointer is outside of, checked against screen
		/// coordinates, and notifies overview1. Panels that were already hidden are hidden again
		/// and notified too.
		/// </summary>
		public void MyMouseMove ()
		{
			if (bTrackMouse)
			{
				#region Handle panel infoGroup
				if (!TestControlFocus (Control.MousePosition, this.panelInfo))
				{
					this.panelInfo.Visible = false;
					overview1.SetLeaveInfo();
				}
				#endregion
				#region Handle panel languageGroup
				if (!TestControlFocus (Control.MousePosition, this.panelLanguage))
				{
					this.panelLanguage.Visible = false;
					overview1.SetLeaveLanguage();
				}
				#endregion
				#region Handle panel dbGroup
				if (!TestControlFocus (Control.MousePosition, this.panelDB))
				{
					this.panelDB.Visible = false;
					overview1.SetLeaveDB();
				}
				#endregion
				#region Handle panel fileGroup
				if (!TestControlFocus (Control.MousePosition, this.panelFile))
				{
					this.panelFile.Visible = false;
					overview1.SetLeaveFile();
				}
				#endregion
			}
		}
		/// <summary>
		/// True when pt lies over the control or within a strip above its left part. Example: for a
		/// panel at screen (700, 100), 200 wide and 150 high, (750, 80) is inside, because x is at
		/// most 780 and y is at least 76. (850, 80) is outside, because right of 780 the point must
		/// be at most 2 pixels above the top. (750, 70) is outside too.
		/// </summary>
		private bool TestControlFocus (Point pt, Control ct)
		{
			Point pos = this.PointToScreen (ct.Location);
			if (pt.X >= pos.X && pt.X <= pos.X + ct.Size.Width && pt.Y <= pos.Y + ct.Size.Height
                && (pt.Y >= pos.Y - 24 || pt.X >= pos.X + 80)
                && (pt.Y >= pos.Y - 2 || pt.X <= pos.X + 80))//Grüne Taste soll Gruppe offen lassen
                return true;
			else
				return false;

		}

        #region Database
        /// <summary>
        /// Forwards to anlageDim1.ChangeModules.
        /// </summary>
        private void ModDB_Click(object sender, System.EventArgs e)
		{
            anlageDim1.ChangeModules();
		}


        /// <summary>
        /// Forwards to anlageDim1.ChangeLocation.
        /// </summary>
        private void LocDB_Click(object sender, System.EventArgs e)
		{
            anlageDim1.ChangeLocation();
		}

		/// <summary>
		/// Applies a chosen .fdata file through DoUpdate; a read or merge error is not caught here.
		/// </summary>
		private void FileUpdate_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog myFD = new OpenFileDialog();
			myFD.Filter			= "TORVAVEL data-Files (*.fdata)|*.fdata";
			myFD.InitialDirectory =	Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);

			if (myFD.ShowDialog() == DialogResult.OK)
			{
				KonfiguratorGen data = new KonfiguratorGen ();
				data.ReadXml (myFD.FileName, XmlReadMode.ReadSchema);
				DoUpdate (data);
				MessageBox.Show (StaticMethods.rm.GetString("UpdateDone",  StaticMethods.culture));
			}
		}

		/// <summary>
		/// After the user confirms, it fetches the versions list and downloads only the first
		/// qualifying pack. A pack qualifies when its DBV exceeds the local database version, or
		/// when data.fdata lacks the TL column.
		/// </summary>
		private void IUpdate_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show (StaticMethods.rm.GetString("UpdateInternetConnectionOK",  StaticMethods.culture),
				StaticMethods.rm.GetString("UpdateInternetConnectionOKCaption",  StaticMethods.culture),
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
			{
				KVersions kv = new KVersions ();
				KonfiguratorGen data = new KonfiguratorGen ();
				System.Net.WebProxy proxy;
				bool bUseProxy;
                int j;

                if (TryGetConnection(kv, out proxy, out bUseProxy))
                {
                    for (j = 0; j < kv.updatePath.Count; j++)
                    {
                        bool bTL_DB = CheckTLAvailable();
                        // Example: local version 57 and entries with DBV 55 and 58 download the
                        // entry at j = 1. Without the TL column even the first entry qualifies.
                        if ((ulong)kv.updatePath[j].DBV > dsConfigurator.DBVersion[0].Version || !bTL_DB)
                        {
                            #region Update-Pack holen
                            try
                            {
                                System.Net.HttpWebResponse wResp;

                                HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create("http://" + kv.updatePath[j].Path);
                                if (bUseProxy)
                                {
                                    wReq.Proxy = proxy;
                                }
                                wResp = (System.Net.HttpWebResponse)wReq.GetResponse();
                                data.ReadXml(wResp.GetResponseStream());
                                wResp.Close();
                                // A valid pack carries exactly one program version row; anything
                                // else counts as an update error and nothing is merged.
                                if (data.PrgVersion.Count == 1)
                                {
                                    DoUpdate(data);
                                    MessageBox.Show(StaticMethods.rm.GetString("UpdateDone",  StaticMethods.culture));
                                    if ((ulong)data.PrgVersion[0].Version > culSWVersion)
                                    {
                                        MessageBox.Show(StaticMethods.rm.GetString("MsgNewPrgVersion",  StaticMethods.culture));
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(StaticMethods.rm.GetString("UpdateError",  StaticMethods.culture));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(StaticMethods.rm.GetString("WebError",  StaticMethods.culture) + "\r\n" + ex.ToString());
                            }
                            #endregion
                            // The loop stops after the first attempt, whether it succeeded or not,
                            // so j differs from the count and NoNewFiles is not shown.
                            break;
                        }
                    }
                    // Reached with j equal to the count only when no entry qualified.
                    if (j == kv.updatePath.Count)
                    {
                        MessageBox.Show(StaticMethods.rm.GetString("NoNewFiles",  StaticMethods.culture));
                    }
                }
            }
        }
        /// <summary>
        /// Tests by plain text search whether data.fdata has the TL compatible column, whose space
        /// is XML-encoded as _x0020_. A missing file gives false, which makes IUpdate_Click
        /// download the first pack.
        /// </summary>
        private bool CheckTLAvailable()
        {
            if (File.Exists(strExePath + "\\data.fdata"))
            {
                string xmlCont = File.ReadAllText(strExePath + "\\data.fdata", Encoding.UTF8);
                return xmlCont.Contains("TL_x0020_compatible");
            }
            else
                return false;
        }

		/// <summary>
		/// The dialog is modeless and edits settings.xml directly; TryGetConnection reads the file
		/// again on every update.
		/// </summary>
		private void ISettings_Click(object sender, System.EventArgs e)
		{
			InternetSettings dlgIS = new InternetSettings (strExePath + "\\settings.xml");
			dlgIS.Show ();
		}
		#endregion

		private void SaveButton_Click(object sender, System.EventArgs e)
		{
            InternalSaveButtonClick();
		}
        /// <summary>
        /// Saves the Fkcfg File 
        /// </summary>
        private void InternalSaveButtonClick()
        {
            // Only a confirmed dialog writes the file and clears the changed flag; a cancelled
            // dialog leaves both as they were.
            SaveFileDialog mySFD = new SaveFileDialog();
            mySFD.Filter = "TORVAVEL cfg-Files (*.fkcfg)|*.fkcfg";
            mySFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (mySFD.ShowDialog() == DialogResult.OK)
            {
                MySave(mySFD.FileName);
                bChangedDokument = false;
            }
        }
		private void LoadButton_Click(object sender, System.EventArgs e)
		{
            // Yes saves and then opens, and the open runs even if the save dialog is cancelled; No
            // opens without saving; Cancel does nothing.
            if (bChangedDokument && anlageDim1.uiStatus != 0)
            {
                DialogResult myresult = AskToSave();
                if (myresult == DialogResult.Yes)
                {
                    InternalSaveButtonClick();
                    InternalLoadButtonClick();
                }
                else if (myresult == DialogResult.No)
                {
                    InternalLoadButtonClick();
                }
            }
            else
            {
                InternalLoadButtonClick();
            }



		}

        /// <summary>
        /// Load the fkcfg file
        /// </summary>
        private void InternalLoadButtonClick()
        {
            // Errors while opening are reported as ErrorLoadFile; the changed flag is cleared
            // either way once a file was chosen.
            OpenFileDialog myFLD = new OpenFileDialog();
            myFLD.Filter = "TORVAVEL cfg-Files (*.fkcfg)|*.fkcfg";
            myFLD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (myFLD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    OpenFile(myFLD.FileName);
                }
                catch
                {
                    MessageBox.Show(StaticMethods.rm.GetString("ErrorLoadFile",  StaticMethods.culture));
                }
                bChangedDokument = false;/*Wenn wir einmal aktiv neu bestimmen, 
			                           * wird der CHANGED Status die nächsten male wieder gesetzt */
            }
        }

        /// <summary>
        /// Loads a fkcfg file as Open does, also for the file given on the command line
        /// </summary>
        private void OpenFile(string strFileName)
        {
            // The file's status is kept, because the load passes false for bResetStatus. Load
            // errors propagate to the caller after the finally block has set bOpenfile.
            bOpenfile = true;//Diese variable ist für den speicher der Tabellendaten (siehe Dialog KabelBer) zuständig (keine Controls erstellen, wir brauchen sie nicht)
            try
            {
                MyLoad(strFileName, false);
                // A single-inverter file keeps its chosen cell; only the others run the module calculation.
                if (anlageDim1.uiStatus != 1) anlageDim1.modCalc1.ClickCalc(this, null);
            }
            finally
            {
                // A running recalculation clears it when done (AnlageDim.OnWorkerThreadTimer).
                bOpenfile = anlageDim1.bCalcWorkerThread;
            }
        }
		// Closing validates the active control only, as under .NET; Mono's WM_CLOSE would also
		// validate the hidden, never filled cable pages and stop there.
		public override bool ValidateChildren()
		{
			return Validate();
		}
		/// <summary>
		/// Yes opens the save dialog and then closes, No closes without saving, Cancel stops the
		/// close. After a language change a new instance of the executable is started.
		/// </summary>
		private void OnClosing(object sender, CancelEventArgs e)
		{
			if (bChangedDokument && anlageDim1.uiStatus != 0)
			{
				DialogResult myresult = AskToSave ();
				if (myresult == DialogResult.Yes)
				{
					InternalSaveButtonClick();
				}
				else if (myresult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			if (bNewLanguage)
			{
                Process.Start(Assembly.GetExecutingAssembly().Location);
			}
        }

        /// <summary>
        /// Cancel keeps the current configuration; otherwise, after an optional save, the form
        /// reloads the last stored state with status reset.
        /// </summary>
        private void NewButton_Click(object sender, System.EventArgs e)
        {
            if (bChangedDokument && anlageDim1.uiStatus != 0)
            {
                DialogResult myresult = AskToSave();
                if (myresult == DialogResult.Cancel)
                {
                    return;
                }
                else if (myresult == DialogResult.Yes)
                {
                    InternalSaveButtonClick();
                }
                ResetForm1();
            }
            else
            {
                ResetForm1();
            }
        }

        /// <summary>
        /// Returns Yes, No or Cancel; callers branch on all three.
        /// </summary>
        public DialogResult AskToSave()
        {
            DialogResult myresult = MessageBox.Show(StaticMethods.rm.GetString("AskSave",  StaticMethods.culture)
                , "Torvavel Solar.configurator", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return myresult;
        }

        /// <summary>
        /// The file menu is closed first, then printPanel1's timer is enabled.
        /// </summary>
        private void PrintButton_Click(object sender, System.EventArgs e)
		{
			panelFile.Visible = false;
            overview1.SetLeaveFile();

			printPanel1.printTimer.Enabled = true;

		}

		/// <summary>
		/// Both routes close the form through OnClosing, so the save prompt and language restart
		/// apply.
		/// </summary>
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			Close ();
		}

		// Close from Form1Overview
		public void ExternClose ()
		{
			Close ();
		}

		/// <summary>
		/// Shows the disclaimer preset with the stored choices. Only OK writes them back, and
		/// withdrawing the acceptance closes the application.
		/// </summary>
		private void Disclaimer_Click(object sender, System.EventArgs e)
		{
			Disclaimer d = new Disclaimer ();

			Settings mySettings = new Settings ();
			try
			{
				mySettings.ReadXml (strExePath + "\\settings.xml", System.Data.XmlReadMode.ReadSchema);
				if (mySettings.Internetsettings.Count == 0)
					throw new Exception();
			}
			catch
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				mySettings.ReadXml (myAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.settings.xml"));
			}

			d.SetCheckBoxes (mySettings.Internetsettings[0].DiscOK, mySettings.Internetsettings[0].DonotShow);
			d.ShowDialog ();
			// Prompt for disclaimer
			if (d.DialogResult == DialogResult.OK)
			{
				bool disclOK, donotShow;
				d.GetChecked (out disclOK, out donotShow);
				mySettings.Internetsettings[0].DiscOK = disclOK;
				mySettings.Internetsettings[0].DonotShow = donotShow;
				StreamWriter sr = new StreamWriter(strExePath + "\\settings.xml");
				mySettings.WriteXml (sr, System.Data.XmlWriteMode.IgnoreSchema);
				sr.Close ();
				if (!mySettings.Internetsettings[0].DiscOK)
				{
					this.Close();
				}
			}

		}
		/// <summary>
		/// Called from the pages to mark edits; it drives the save prompts.
		/// </summary>
		public void SetChanged ()
		{
			bChangedDokument = true;
		}
		/// <summary>
		/// Lets the pages mark the configuration as unchanged.
		/// </summary>
		public void ResetChanged ()
		{
			bChangedDokument = false;
		}	 

		/// <summary>
		/// Reloads cfg.fkcfg with status reset and falls back to the embedded cfg.xml; a failure in
		/// that fallback propagates.
		/// </summary>
		private void ResetForm1 ()
		{
			try
			{
				MyLoad (strExePath + "\\cfg.fkcfg", true);
			}
			catch
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				Stream aStream = myAssembly.GetManifestResourceStream ("KonfiguratorOberflaeche.cfg.xml");
				MyLoad (aStream, true);
			}

		}

		/// <summary>
		/// Resets the overview to page 0 with no pages counted and none reachable.
		/// </summary>
		public void ResetOverview (bool bIsModCalc)
		{
			overview1.SetOverview(bIsModCalc, 0, 0, false);
		}
		/// <summary>
		/// Marks pages up to iLastIndex reachable and tells the summary how many cable pages exist.
		/// </summary>
		public void SetOverview (bool bIsModCalc, int iLastIndex)
		{
			overview1.SetOverview(bIsModCalc, 0, iLastIndex, true);
			summary1.uiNumKabelBer = anlageDim1.uiPublicNumValidInvs;
		}
		#region Language Selection
		/// <summary>
		/// Each language label passes its two-letter code to NewLanguage.
		/// </summary>
		private void German_Click(object sender, System.EventArgs e)
		{
			NewLanguage ("de");
		}
		private void English_Click(object sender, System.EventArgs e)
		{
			NewLanguage ("en");
		}
		private void French_Click(object sender, System.EventArgs e)
		{
			NewLanguage ("fr");
		}
		private void Italy_Click(object sender, System.EventArgs e)
		{
			NewLanguage ("it");
		}
		private void Spanish_Click(object sender, System.EventArgs e)
		{
			NewLanguage ("es");
		}
        private void Nederlands_Click(object sender, System.EventArgs e)
        {
            NewLanguage("nl");
        }
        private void Tschech_Click(object sender, System.EventArgs e)
        {
            NewLanguage("cs");
        }
        private void Korean_Click(object sender, System.EventArgs e)
        {
            NewLanguage("ko");
        }
        #endregion

        /// <summary>
        /// The same language as the current UI culture does nothing. Otherwise the language is
        /// saved to settings.xml, bNewLanguage is set, and Close runs OnClosing, which starts a new
        /// instance that applies the language at startup.
        /// </summary>
        private void NewLanguage (string strLanguage)
		{
			Settings mySettings = new Settings ();
			if (strLanguage.CompareTo (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName) != 0)
			{
				try
				{
					mySettings.ReadXml (strExePath + "\\settings.xml", System.Data.XmlReadMode.ReadSchema);
					if (mySettings.Internetsettings.Count == 0)
						throw new Exception();
				}
				catch
				{
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					mySettings.ReadXml (myAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.settings.xml"));
				}
				mySettings.Internetsettings[0].Language = strLanguage;
				StreamWriter sr = new StreamWriter(strExePath + "\\settings.xml");
				mySettings.WriteXml (sr, System.Data.XmlWriteMode.IgnoreSchema);
				sr.Close ();

                bNewLanguage = true;
				Close ();
			}
		}

		/// <summary>
		/// The module overview opens when bSTCquestionOK is set or AnlageDim.statfLeerVtgSTC is 0;
		/// otherwise the message reuses two label texts from modCalc1.
		/// </summary>
		private void lblÜbersichtsblatt_Click(object sender, System.EventArgs e)
		{
            if (bSTCquestionOK || AnlageDim.statfLeerVtgSTC == 0)
            {
                ModOverview ovdlg = new ModOverview(anlageDim1);
                ovdlg.Show();
            }
            else
            {
                MessageBox.Show(anlageDim1.modCalc1.lblErhBerAsk.Text, anlageDim1.modCalc1.lblErhLeerlaufVltg.Text,
                     MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
		}

		private void anlageDim1_Load(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// F1 opens help, F6 switches bShowBestconfig on and F7 switches it off, each with a
        /// notice. The texts are looked up on every key press so they follow the current culture.
        /// </summary>
        private void overview1_KeyDown(object sender, KeyEventArgs e)
        {
            string strActivate = string.Format("{0} - {1}", StaticMethods.rm.GetString("MsgShowbestConfig", StaticMethods.culture), StaticMethods.rm.GetString("MsgAktiviern", StaticMethods.culture));
            string strDeactivate = string.Format("{0} - {1}", StaticMethods.rm.GetString("MsgShowbestConfig", StaticMethods.culture), StaticMethods.rm.GetString("MsgDeaktivieren", StaticMethods.culture));
            string strdkgruen = StaticMethods.rm.GetString("Msgdkgruen", StaticMethods.culture);
            string strNotdkgruen = StaticMethods.rm.GetString("MsgNotdkgruen", StaticMethods.culture);

            if (e.KeyCode == Keys.F1)
            {
                OpenHelpFile();
            }
            if (e.KeyCode == Keys.F6)
            {
                MessageBox.Show(strdkgruen, strActivate, MessageBoxButtons.OK, MessageBoxIcon.Information);
                bShowBestconfig = true;
            }
            if (e.KeyCode == Keys.F7)
            {
                MessageBox.Show(strNotdkgruen, strDeactivate, MessageBoxButtons.OK, MessageBoxIcon.Information);
                bShowBestconfig = false;
            }

        }

        /// <summary>
        /// Help label and menu item both open the manual.
        /// </summary>
        private void lblHelp_Click(object sender, System.EventArgs e)
        {
            OpenHelpFile();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            OpenHelpFile();
        }        

        /// <summary>
        /// Imports module favourites from an .mfav file.
        /// </summary>
        private void lblImportModFav_Click(object sender, System.EventArgs e)
        {
            OpenFavdataFile();
        }

        /// <summary>
        /// Opens the PDF manual from the program folder with the shell. On Unix xdg-open gets the
        /// quoted path instead. Any start failure shows ErrorOpenFile.
        /// </summary>
        public void OpenHelpFile()
        {
            string workingDirectory = Application.StartupPath;
            Process myProcess = new Process();
            string docPath = @"BA_TORVAVEL_Konfigurator.pdf";
            docPath = Path.Combine(workingDirectory, docPath);
            try
            {
                myProcess.StartInfo.FileName = docPath;
                myProcess.StartInfo.Verb = "Open";
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono's shell start does not hand a document to the desktop's opener.
                    myProcess.StartInfo.FileName = "xdg-open";
                    myProcess.StartInfo.Arguments = "\"" + docPath + "\"";
                }
                myProcess.Start();
            }
            catch
            {
                MessageBox.Show(StaticMethods.rm.GetString("ErrorOpenFile", StaticMethods.culture), "Fehler",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void OpenFavdataFile()
        {
            // Starts in the local application-data subfolder that strExePath uses as its fallback.
            OpenFileDialog myFavDataD = new OpenFileDialog();
            myFavDataD.Filter			= "TORVAVEL Favorite-Files (*.mfav)|*.mfav";
            myFavDataD.InitialDirectory = Environment.GetFolderPath (System.Environment.SpecialFolder.LocalApplicationData)+@"\Fronius Konfigurator"; 

			if (myFavDataD.ShowDialog() == DialogResult.OK)
			{
                // Setting XmlResolver to null keeps the reader from resolving external resources
                // while it reads the file.
                XmlTextReader textReader = new XmlTextReader(myFavDataD.FileName);
                textReader.XmlResolver = null;
                string strHerst = "";
                string strNewModNames = "";
                //Read new mod_Herst combinations
                while (textReader.Read())
                {
                    if (textReader.NodeType == XmlNodeType.Element) // Node is an element.
                    {
                        // The last HerstellerId read is paired with every following ModulId, so
                        // manufacturer elements must come before their modules.
                        if (textReader.Name == "HerstellerId")
                        {
                            strHerst = textReader.ReadString();
                        }
                        if (textReader.Name == "ModulId")
                        {
                            string strModulId = textReader.ReadString();
                            // Favourites use the form "manufacturer -- module". An entry already
                            // in the single-inverter combo is skipped, and new ones go into both
                            // combos.
                            string newMod = strHerst + " -- " + strModulId;
                            if (!anlageDim1.singelInvPanel1.cmbModFav.Items.Contains(newMod))
                            {
                                anlageDim1.singelInvPanel1.cmbModFav.Items.Add(newMod);
                                anlageDim1.modCalc1.cmbModFav.Items.Add(newMod);

                                strNewModNames += "\n" + newMod;

                                //Checken, ob Modul bekannt ist / hinzufügen!
                                int i;
                                bool bFound = false;
                                // Modules are looked up by ModulId alone in the static
                                // AnlageDim.dsConfigurator, so the same id under another
                                // manufacturer counts as known.
                                for (i = 0; i < AnlageDim.dsConfigurator.Modul.Count; i++)
                                {
                                    if (AnlageDim.dsConfigurator.Modul[i].ModulId.CompareTo(strModulId) == 0)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                                if (!bFound) //neues Modul gefunden, neue Modulbeschreibung hinzufügen
                                {
                                    MessageBox.Show(StaticMethods.rm.GetString("UnknownNewModFav", StaticMethods.culture), newMod);
                                    // Prefills the add-module dialog from the file. Each loop
                                    // below scans forward for one element but stops at the closing
                                    // Modul tag, so the fields must appear in this order; a
                                    // missing field, and every field after it, reads as empty.
                                    AddChModule myAddChMod1 = new AddChModule(strHerst);
                                    myAddChMod1.Modul.Text = strModulId;
                                    //HerstellerModulname lesen, brauchen wir nicht (Herst -- ModulId wird unten verwendet)
                                    textReader.Read();
                                    //Open circuit voltage lesen und einfügen; fehlt ein Wert (ältere Datei), endet die Suche am Ende dieses Moduls und das Feld bleibt leer
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "OpenCircuitVoltage") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.ocVoltage.Text = textReader.ReadString();
                                    //Current cirvuit current lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "ShortCircuitCurrent") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.scCurrent.Text = textReader.ReadString();
                                    //Voltage_at_MPP lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "Voltage_x0020_at_x0020_MPP") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.MPP25.Text = textReader.ReadString();
                                    //Current_at_MPP lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "Current_x0020_at_x0020_MPP") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.Curr25.Text = textReader.ReadString();
                                    //TempKoeff lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "TempKoeff") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.TCPc.Text = textReader.ReadString();
                                    //Degr lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "Degr") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.Deg.Text = textReader.ReadString();
                                    //Systemspannung lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "Systemspannung") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.tbSysvltgMax.Text = textReader.ReadString();
                                    //TempKeofp lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "TempKoeffP") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    myAddChMod1.tbTempKoefPVal.Text = textReader.ReadString();
                                    //TL_compatibel lesen und einfügen
                                    while ((textReader.NodeType != XmlNodeType.Element || textReader.Name != "TL_x0020_compatible") && !(textReader.NodeType == XmlNodeType.EndElement && textReader.Name == "Modul"))
                                        textReader.Read();
                                    string strTLcompati = textReader.ReadString();
                                    // Only "true" or "True" selects index 0 in the TL combo; any
                                    // other text, including empty, selects index 1.
                                    if (strTLcompati.Equals("true") || strTLcompati.Equals("True"))
                                    {
                                        myAddChMod1.cobx_TLcompatible.SelectedIndex = 0;
                                    }//true
                                    else
                                    {
                                        myAddChMod1.cobx_TLcompatible.SelectedIndex = 1;
                                    }
                                    myAddChMod1.ShowDialog();
                                    // Only a confirmed dialog adds the module; the reader then
                                    // carries on from the position where the scan stopped.
                                    if (myAddChMod1.bIsOk) //neues Modul in data.fdata übernehmen
                                    {
                                        dsConfigurator.DefaultViewManager.DataViewSettings["Hersteller"].Sort = "HerstellerId";
                                        dsConfigurator.DefaultViewManager.DataViewSettings["Modul"].Sort = "ModulId";
                                        string ModulIdnew = StaticMethods.CreateAstString(myAddChMod1.Modul.Text);
                                        #region Hersteller in HerstellerId eintragen
                                        //Alle Hersteller ermitteln, wir gehen jetzt die Liste aller Hersteller in der DB durch und prüfen, ob der gewünschte ID vorhanden ist
                                        int k;
                                        bFound = false;
                                        // After the loop k is the matching row, or equals the old
                                        // count when the manufacturer is new. AddHerstellerRow
                                        // appends at that index, so Hersteller[k] below is the
                                        // right parent either way, for example k = 5 for a table
                                        // that had 5 rows.
                                        for (k = 0; k < dsConfigurator.Hersteller.Count; k++)
                                        {
                                            if (dsConfigurator.Hersteller[k].HerstellerId.CompareTo(strHerst) == 0)
                                            {
                                                bFound = true;
                                                break;
                                            }
                                        }
                                        // wenn der Hersteller noch nicht bekannt ist, den Hersteller in der DB anlegen. 
                                        if (!bFound)
                                        {
                                            dsConfigurator.Hersteller.AddHerstellerRow(strHerst);
                                        }
                                        #endregion
                                        string strTempValue = myAddChMod1.tbSysvltgMax.Text;
                                        // An empty or "-" system voltage is stored as 0.
                                        if (strTempValue.Equals("") || strTempValue.Equals("-"))
                                        {
                                            strTempValue = "0";
                                        }
                                        bool bTLvalue = false;
                                        if (myAddChMod1.cobx_TLcompatible.SelectedIndex == 0)
                                        {
                                            bTLvalue = true;
                                        }
                                        else
                                        {
                                            bTLvalue = false;
                                        }
                                        // The values are parsed with "." as decimal separator
                                        // whatever the culture; a non-numeric entry makes
                                        // float.Parse throw, which this method does not catch.
                                        NumberFormatInfo Provider = new NumberFormatInfo();
                                        Provider.NumberDecimalSeparator = ".";
                                        float fOcVol = float.Parse(myAddChMod1.ocVoltage.Text, Provider);
                                        float fscCurr = float.Parse(myAddChMod1.scCurrent.Text, Provider);
                                        float fmpp25 = float.Parse(myAddChMod1.MPP25.Text,Provider);
                                        float fcur25 = float.Parse(myAddChMod1.Curr25.Text, Provider);
                                        float ftcp = float.Parse(myAddChMod1.TCPc.Text, Provider);
                                        float fdeg = float.Parse(myAddChMod1.Deg.Text, Provider);
                                        float fsvmax = float.Parse(strTempValue, Provider);
                                        float fTempVal = float.Parse(myAddChMod1.tbTempKoefPVal.Text, Provider);
                                        // The flag argument is true here, unlike the false passed
                                        // by DoUpdate. data.fdata is rewritten after each module
                                        // added.
                                        dsConfigurator.Modul.AddModulRow(dsConfigurator.Hersteller[k],ModulIdnew, fOcVol, fscCurr, fmpp25, fcur25, ftcp, fdeg, true, fsvmax, 0.0f, fTempVal, bTLvalue);
                                        anlageDim1.UpdateComboBoxes();
                                        StreamWriter sr = new StreamWriter(strExePath + "\\data.fdata");
                                        dsConfigurator.WriteXml(sr, XmlWriteMode.IgnoreSchema);
                                        sr.Close();                                    }
                                }
                            }
                        }
                    }
                }
                textReader.Close();
                // Lists the newly added favourites, or reports that nothing new was found.
                if (strNewModNames.Length > 0)
                {
                    MessageBox.Show(strNewModNames + "\n", StaticMethods.rm.GetString("NewModFavAdded", StaticMethods.culture));
                }
                else
                {
                    MessageBox.Show(StaticMethods.rm.GetString("NOnewModfavAdded", StaticMethods.culture), "File Import Failed");
                }
                // Selects the first favourite whenever the list is not empty.
                if (anlageDim1.singelInvPanel1.cmbModFav.Items.Count > 0)//Wenn ein neues aufgerufen wird, zwischenspeichern
                {
                    anlageDim1.singelInvPanel1.cmbModFav.SelectedIndex = 0;
                }
			}        
        }

        /// <summary>
        /// Export is handled entirely by the single-inverter panel.
        /// </summary>
        private void lblExportModFav_Click(object sender, System.EventArgs e)
        {
            anlageDim1.singelInvPanel1.ExportModfavs();
        }

        /// <summary>
        /// Focus starts on overview1, whose KeyDown handler serves the function keys.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            overview1.Focus();
        }
	}
}
