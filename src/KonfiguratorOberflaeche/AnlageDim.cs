using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Data;

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// User control for dimensioning a PV system with a single inverter or a combination of inverters.
	/// </summary>
	public class AnlageDim : System.Windows.Forms.UserControl
	{
        #region Public Member

        /// <summary>
        /// A reference to the function that changes the visible view.
        /// </summary>
        public MyTypes.SetActViewDelegate setactview;

        /// <summary>
        /// True while the multi-inverter panel is in front (SetModCalc) and false for the
        /// single-inverter panel (SetSingleWR or SetCfgData); it is passed to
        /// myParentform.ResetOverview so the parent resets the overview for the active panel.
        /// </summary>
        private bool bIsModCalc;

        /// <summary>
        /// Form the calc the modulecalc.
        /// </summary>
        public CalcBar myCalcForm;

        /// <summary>
        /// Configurator object form the Module, Inverter and Locations Database.
        /// </summary>
        public static KonfiguratorPC dsConfigurator;

        /// <summary>
        /// Inverter parameter set, taken from the EditParam dialog in InitGUI. The code indexes
        /// WRds both by list position and by inverter id (WRId, uiInvId), so ids and positions are
        /// used as the same number throughout this class.
        /// </summary>
        public WRParam wrParam;

        /// <summary>
        /// Static reference to the same WRParam object as wrParam, set together with it in InitGUI,
        /// for code that has no AnlageDim instance.
        /// </summary>
        public static WRParam statWrParam;

        /// <summary>
        /// Working result of the latest BasicConfigAlg.GetValues call. Every call overwrites it,
        /// and the display code reads the module voltages, currents and temperatures from whatever
        /// call ran last.
        /// </summary>
        public MyTypes.CalcSingleInverterStruct values;

        /// <summary>
        /// Button table for the single-inverter matrix; CalcSingleInv replaces it with a new list
        /// on each recalculation and stays empty when no string range is possible.
        /// </summary>
        private ArrayList bt;

        /// <summary>
        /// Sorted inverter-type combinations built by Setse from the worker results;
        /// SetConfiguration and GetListOfSubCombinations address it by list position, and an empty
        /// array means no combination was found.
        /// </summary>
        private MyTypes.SortEntry[] se;

        /// <summary>
        /// Module count of the last full search, set in MyCalcBestValues and handed again to
        /// MultipleConfigurations when sub-combinations of an entry are requested.
        /// </summary>
        private uint uiRemNumModules;

        /// <summary>
        /// Count of inverter types in the shown combination; ResetInput sets it to 0 and SetCfgData
        /// to the saved count, from which uiPublicNumValidInvs is set for status 2.
        /// </summary>
        private int iValidEntries;

        /// <summary>
        /// One-shot request consumed by ChangeM: while true, the next refill of the module combos
        /// selects strNewModule instead of the first entry, and ChangeM then clears it.
        /// </summary>
        private bool bNewModuleSet;

        /// <summary>
        /// Module name to select on the next ChangeM; FindString matches it as a prefix, so the
        /// first module whose name starts with this text is chosen.
        /// </summary>
        private string strNewModule;

        /// <summary>
        /// One-shot request consumed by ChangeC, like bNewModuleSet, but for the location combos
        /// and strNewCity.
        /// </summary>
        private bool bNewCitySet;

        /// <summary>
        /// Location name to select on the next ChangeC; like strNewModule, it is matched as a
        /// prefix by FindString.
        /// </summary>
        private string strNewCity;

        /// <summary>
        /// One-shot request consumed by CalcSingleInv: after the matrix is rebuilt, the button for
        /// uiSingleInvSelMod modules and uiSingleInvSelStr strings is selected again. SetCfgData
        /// sets it for a loaded status 1.
        /// </summary>
        private bool bNewModStrSet;

        /// <summary>
        /// Modules per string of the matrix button to restore; written by SetCfgData and read only
        /// when bNewModStrSet is true.
        /// </summary>
        private uint uiSingleInvSelMod;

        /// <summary>
        /// String count of the matrix button to restore, paired with uiSingleInvSelMod.
        /// </summary>
        private uint uiSingleInvSelStr;

        /// <summary>
        /// Number of filled slots (0 to 3) in the public result arrays below; the overview and
        /// GetCfgData read only this many slots as valid.
        /// </summary>
        public uint uiPublicNumValidInvs;

        /// <summary>
        /// Slot arrays of length 3, allocated in InitGUI: index 0 belongs to the first inverter
        /// type of the shown result (or the single inverter), 1 and 2 to the second and third type
        /// of a multi-inverter combination.
        /// </summary>
        public string[] strPublicInvNames;

        /// <summary>
        /// Count of inverters of each type in the shown combination; not written by the
        /// single-inverter path.
        /// </summary>
        public uint[] uiPublicNumInvs;

        /// <summary>
        /// Modules per string for each slot; for a single inverter, the modules of the pressed
        /// matrix button.
        /// </summary>
        public uint[] uiPublicModules;

        /// <summary>
        /// Strings per inverter for each slot.
        /// </summary>
        public uint[] uiPublicStrings;

        /// <summary>
        /// Module current at MPP copied from values.dCurrentAtMpp when the slot is filled.
        /// </summary>
        public double[] dPublicModCur;

        /// <summary>
        /// Module short-circuit current copied from values.dISC.
        /// </summary>
        public double[] dPublicModIsc;

        /// <summary>
        /// String MPP voltage at the hot design temperature, the same value that is shown as the
        /// current MPP voltage.
        /// </summary>
        public double[] dPublicStrVol;

        /// <summary>
        /// String open-circuit voltage at the cold design temperature, derived from the degraded
        /// open-circuit voltage and the temperature coefficient.
        /// </summary>
        public double[] dPublicStrLL;

        /// <summary>
        /// Per-slot flags copied from the inverter's P3 field; the VDE-AR-N 4105 filters count an
        /// inverter with P3 set as zero single-phase units.
        /// </summary>
        public bool[] bPublic3Phase;

        /// <summary>
        /// Per-slot flags copied from P2; in the VDE-AR-N 4105 filters such an inverter counts as
        /// two single-phase units.
        /// </summary>
        public bool[] bPublic2Phase;

        /// <summary>
        /// Per-slot copy of the inverter's dMaxEff value.
        /// </summary>
        public double[] dPublicMaxEff;

        /// <summary>
        /// Per-slot copy of the inverter's bIsStringCntrlWR flag.
        /// </summary>
        public bool[] bPublicIsStrinCntrlWR;

        /// <summary>
        /// Cable values per slot, reset by ResetCableCalcValues and written by SetCableDimValues;
        /// the other cable arrays below follow the same slot index.
        /// </summary>
        public bool[] bBoxUsed;

        public int[] iOptionIndexUsed;

        public uint[] uiCaLeMod;

        public uint[] uiCaLeGak;

        public uint[] uiCaLeWR;

        /// <summary>
        /// Cable count per slot; ResetCableCalcValues sets it to -1, which is why this array is
        /// signed while the others are not.
        /// </summary>
        public int[] iNumGakCable;

        /// <summary>
        /// Filled from the last argument (uiGakcableNum) of SetCableDimValues; ResetCableCalcValues
        /// does not reset it.
        /// </summary>
        public uint[] uiNumWRCable;

        public string[] strCaSeMod;

        public string[] strCaSeGak;

        public string[] strCaSeWR;

        #endregion

        #region Private Member

        /// <summary>
        /// Upper limit for the count of one inverter type: passed to
        /// ConfigsOfSingleInverter.SetInverterInfo and used as the factor in the too-many-modules
        /// checks of SetErrorNoConfiguration.
        /// </summary>
        private const int Maxinverter = 500;

        /// <summary>
        /// Professional dialog; non-null only while StartProfForm shows it modally, so the timer
        /// handler and SetProfForm can test for null to see if it is open.
        /// </summary>
        private ProfessionalForm profform;

        /// <summary>
        /// Entry point of the current worker thread; GetListOfCombinations,
        /// GetListOfSubCombinations and GetSubCombinationData each set a new one before starting a
        /// thread.
        /// </summary>
        private ThreadStart myThreadStart;

        /// <summary>
        /// Latest worker thread; AbortThreads aborts and joins it if it is still running.
        /// </summary>
        private Thread myThread;

        /// <summary>
        /// UI-thread timer that polls the worker's finished flags every 200 ms; its Tick runs
        /// OnWorkerThreadTimer, so the result handlers run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer workerThreadTimer;

        /// <summary>
        /// Chooses the result handler when the worker finishes: true for the main panel, false for
        /// the professional form.
        /// </summary>
        private bool bIsMainForm;

        /// <summary>
        /// True when the running worker is the full search (GetPossibleConfigurations) and false
        /// when it computes the sub-combinations of one entry; it chooses which finished flag the
        /// timer polls.
        /// </summary>
        private bool bIsCalcPoss;

        /// <summary>
        /// True while the automatic module-count search is running, so a finished full search goes
        /// to SetNumModTry instead of SetMainForm.
        /// </summary>
        private bool bIsSearchCalc;

        /// <summary>
        /// True from the start of a worker run until the timer sees it finished or AbortThreads
        /// runs; the calculate and search commands use it to toggle between starting and aborting.
        /// </summary>
        public bool bCalcWorkerThread;

        /// <summary>
        /// Smallest total module count any configuration of the smallest checked inverter allows,
        /// filled by GetMinPossible in SetErrorNoConfiguration.
        /// </summary>
        private uint uiTryMinModules;

        /// <summary>
        /// Largest total module count any configuration of the largest checked inverter allows,
        /// filled by GetMaxPossible.
        /// </summary>
        private uint uiTryMaxModules;

        /// <summary>
        /// Requested module count parsed from the module field in SetErrorNoConfiguration; the
        /// search steps around this value.
        /// </summary>
        private uint uiTryOptModules;

        /// <summary>
        /// Module count currently tried by the search; TryNextCombination moves it alternately
        /// below and above uiTryOptModules.
        /// </summary>
        private uint uiTryActModules;

        /// <summary>
        /// Data directory handed to EditParam, the module editor and the location editor.
        /// </summary>
        private string strPath_fdata;

        /// <summary>
        /// Parent window, used for the change mark, the overview pages, the cable values and
        /// reloading the data set.
        /// </summary>
        public Form1 myParentform;

        /// <summary>
        /// Parameter dialog that loads and holds wrParam; it reports edits through the ParamChanged
        /// callback set in InitGUI.
        /// </summary>
        private EditParam editparamdlg;

        private bool bShowParam;

        /// <summary>
        /// Which result is current: 0 none, 1 a single-inverter matrix button, 2 a multi-inverter
        /// combination. GetCfgData saves it and SetCfgData restores the matching panel.
        /// </summary>
        public uint uiStatus;

        // One font for all items of the inverter list, which is rebuilt on every selection change.
        private static readonly Font fontInvList = new Font("Arial", 6.5F, FontStyle.Regular);

        #endregion

        #region Public Controls

        /// <summary>
        /// Single-inverter panel, created in InitializeComponent and linked to this control and to
        /// modCalc1 in the constructor.
        /// </summary>
        public SingelInvPanel singelInvPanel1;

        /// <summary>
        /// Multi-inverter panel, created in InitializeComponent; its module and location combos are
        /// filled together with those of singelInvPanel1.
        /// </summary>
        public ModCalc modCalc1;

        /// <summary>
        /// Static copies of the current selections for code without an instance: the country and
        /// location are written by ChangeC, the manufacturer and module by ChangeM, and the module
        /// temperatures by UpdateSingleInverter.
        /// </summary>
        public static string statStrLand="";

        public static string statStrStandort="";

        public static int statIntMountindex;

        /// <summary>
        /// Written by ChangeC from values.dCold, as text, after the location list is refilled.
        /// </summary>
        public static string strModTempMax="";

        public static string strModTempMin="";

        public static string statStrMontageart="";

        public static string statUiAbwS="";

        public static uint statUiAbwSueden;

        public static int statINeigungIndex;

        public static string statUiNeigung="";

        public static int statIntNeigung;

        public static string statStrHersteller="";

        public static string statStrModultyp="";

        public static float statfLeerlaufVlg;

        public static float statfIk;

        public static float statfMppVltg;

        public static float statfMppI;

        public static float statfMppP;

        public static float statfTempK;

        public static float statfLeerVtgSTC;

        public static float statfMaxVtgSTC;

        /// <summary>
        /// Maximum temperature of the selected weather row, set in UpdateSingleInverter and shown
        /// in the MPP voltage labels.
        /// </summary>
        public static int statiModTempMax;

        /// <summary>
        /// Minimum temperature of the selected weather row, set in UpdateSingleInverter and shown
        /// in the open-circuit voltage labels.
        /// </summary>
        public static int statiModTempMin;

        /// <summary>
        /// When false, the guideline filters inverters that need ground (FilterGroundNeeded) and
        /// the multi panel shows its ground notice; the negated value is passed to every guideline
        /// constructor.
        /// </summary>
        public static bool bIsTLcompatible = true;

        public static bool bUseDegrFaktors;

        public static bool bIsDuenschichtmodul;
        #endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

        /// <summary>
        /// Guideline choice read by SetActiveGuideline. The checks run in this order, so if several
        /// flags are true the VDE-AR-N 4105 guideline wins over BDEW, and BDEW over none.
        /// </summary>
        public bool UseNoGuideline;
        public bool UseBdewGuideline;
        public bool UseVdeArN4105Guideline;
        /// <summary>
        /// Set by SetModCalc when UsePowerReduction was true, which moves that choice over when the
        /// multi panel comes to the front.
        /// </summary>
        public bool UsePcb;
        public bool UsePowerReduction;

        /// <summary>
        /// Guideline that filters inverters and supplies cos phi values; it starts as NoGuideline
        /// and is replaced by SetActiveGuideline.
        /// </summary>
        public IGuideline ActiveGuideline;

        /// <summary>
        /// While true, UpdateSingleInverter does nothing. CheckStartup clears it once all four main
        /// combos have text, and the module and location editors set it for the time of their
        /// dialog and refresh.
        /// </summary>
        private bool bStartup=true;

        /// <summary>
        /// Total nominal AC power in watts of the last combination shown under the VDE-AR-N 4105
        /// guideline. Zero means none has been computed yet, which makes SetConfigurationOutput
        /// show the cos phi panel; once set, the later searches use the power-reduced cos phi for
        /// it.
        /// </summary>
        private float _lastComputedAcPower = 0;
        /// <summary>
        /// One-shot flag from CancelVdeArN4105CosPhiPanel: the next searches use the guideline's
        /// own CosPhi, and the next SetConfigurationOutput writes _canceledCosPhi into both cos phi
        /// fields and clears the flag.
        /// </summary>
        private bool _cancelCosPhi = false;
        /// <summary>
        /// Cos phi given to CancelVdeArN4105CosPhiPanel, written back into the cos phi fields by
        /// SetConfigurationOutput.
        /// </summary>
        private decimal _canceledCosPhi = 1;

		public AnlageDim()
		{
			// Need to update on Resize (or possibly move) to prevent flickering.
            ActiveGuideline = new NoGuideline(!AnlageDim.bIsTLcompatible,false);
            profform = null;
			// Double buffering and user painting keep the control from flickering when it is
			// resized or repainted.
			SetStyle(ControlStyles.UserPaint
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer,true);
			// This call is required by the Windows.Forms Designer.

			InitializeComponent();
            // The panels exist only after InitializeComponent, so the cross links between this
            // control, the two panels and MultipleConfigurations are set afterwards; each panel
            // uses them to call back into this control or its sibling.
            singelInvPanel1.SetAnlageDim(this);
            modCalc1.adMain = this;
            singelInvPanel1.mcBrother = this.modCalc1;
            modCalc1.siBrother = this.singelInvPanel1;
            MultipleConfigurations.myAnlageDim = this;
			// One progress form is created for the life of the control and shown for each worker
			// run; its abort delegate is replaced by each caller.
			myCalcForm=new CalcBar();
		}

        /// <summary>
        /// Init the public data and fill all leists
        /// </summary>
        /// <param name="confIn">Configurator object forn module, location and inverter database.</param>
        /// <param name="formIn">Reference to the parent formular.</param>
        public void InitGUI(KonfiguratorPC confIn,Form1 formIn,string strInPath_fdata)
        {
            myParentform=formIn;
	        strPath_fdata=strInPath_fdata;
            // All slot arrays get length 3 here, before anything reads them; ResetCableCalcValues
            // at the end of this method already writes into the cable arrays, so this block must
            // stay first.
            strPublicInvNames=new string[3];
            strPublicInvNames[0]="";
            strPublicInvNames[1]="";
            strPublicInvNames[2]="";
            uiPublicNumInvs=new uint[3];
            uiPublicModules=new uint[3];
            uiPublicStrings=new uint[3];
            dPublicModCur=new double[3];
            dPublicModIsc=new double[3];
            dPublicStrVol=new double[3];
            dPublicStrLL=new double[3];
            bPublic3Phase=new bool[3];
            bPublic2Phase=new bool[3];
            dPublicMaxEff=new double[3];
            bPublicIsStrinCntrlWR=new bool[3];
            bBoxUsed=new bool[3];
            iOptionIndexUsed=new int[3];
            uiCaLeMod=new uint[3];
            uiCaLeGak=new uint[3];
            uiCaLeWR=new uint[3];
            uiNumWRCable=new uint[3];
            iNumGakCable=new int[3];
            strCaSeMod=new string[3];
            strCaSeGak=new string[3];
            strCaSeWR=new string[3];
            editparamdlg=new EditParam();
            bShowParam=false;

            string strTemp;
            int i;

            // Parameters are loaded from the data directory, and wrParam and its static copies are
            // taken from the dialog; FillInverterCombo below needs wrParam, so this comes before
            // it.
            editparamdlg.LoadData(strPath_fdata);
            editparamdlg.GetData();
            wrParam=editparamdlg.wrParam1;
            statWrParam=editparamdlg.wrParam1;
            BasicConfigAlg.wrParamTemp=wrParam;
            // EditParam calls ParamChanged after its data changes, which reloads the data and
            // recalculates the single inverter.
            editparamdlg.paramchanged=new MyTypes.ParamChangedDelegate(ParamChanged);
            singelInvPanel1.MountCombo.SelectedIndex=0;
            // The inverter list is filled from wrParam, and the first entry is selected only if
            // any inverter passed the guideline filter.
            FillInverterCombo();
            if(singelInvPanel1.InverterCombo.Items.Count>0)
            {
                singelInvPanel1.InverterCombo.SelectedIndex=0;
            }
            // The data set must be stored before SetMyXmlData, which binds the manufacturer and
            // country combos to its tables.
            dsConfigurator=confIn;
            SetMyXmlData();
            modCalc1.NumModules.Text="0";
            modCalc1.SetPowerFromNumMod();
            // Matrix button clicks are routed to OnMatrixButtonPress with the module and string
            // count of the pressed button.
            singelInvPanel1.singleInverterMatrixControl1.myButtonPressDelegate=new MyTypes.ButtonPressDelegate(OnMatrixButtonPress);
            singelInvPanel1.panleNoKombinationSelected.Visible=true;

            // The direction list has 361 entries: 180° East down to 1° East (indexes 0 to 179), 0°
            // at index 180, then 1° West to 180° West (181 to 360). Index minus 180 is the signed
            // deviation passed to GetIrrValue, e.g. index 0 gives -180 and index 225 gives +45.
            for(i=180;i>0;i--)
            {
                strTemp=String.Format("{0}° {1}",i.ToString(),StaticMethods.rm.GetString("LabelDirectionEast", StaticMethods.culture));
                singelInvPanel1.abwS.Items.Add(strTemp);
                modCalc1.abwS2.Items.Add(strTemp);
            }
            strTemp="0°";
            singelInvPanel1.abwS.Items.Add(strTemp);
            modCalc1.abwS2.Items.Add(strTemp);

            for(i=1;i<=180;i++)
            {
                strTemp=String.Format("{0}° {1}",i.ToString(),StaticMethods.rm.GetString("LabelDirectionWest", StaticMethods.culture));
                singelInvPanel1.abwS.Items.Add(strTemp);
                modCalc1.abwS2.Items.Add(strTemp);
            }

            // Tilt entries 0° to 90°, so the selected index equals the tilt in degrees and is
            // passed to GetIrrValue unchanged.
            for(i=0;i<=90;i++)
            {
                singelInvPanel1.azimut.Items.Add(i.ToString()+"°");
                modCalc1.azimut2.Items.Add(i.ToString()+"°");
            }
            // Defaults: index 180 is 0° deviation and index 30 is 30° tilt, on both panels.
            singelInvPanel1.abwS.SelectedIndex=180;
            singelInvPanel1.azimut.SelectedIndex=30;
            modCalc1.abwS2.SelectedIndex=180;
            modCalc1.azimut2.SelectedIndex=30;
            // Index 1 means combinations of up to two inverter types, since callers pass
            // SelectedIndex + 1 as the count.
            modCalc1.comboNumInv.SelectedIndex=1;
            uiPublicNumValidInvs=0;
            // ResetInput calls myParentform, which is set at the top of this method.
            ResetInput();
            bNewModuleSet=false;
            bNewCitySet=false;
            bNewModStrSet=false;
            modCalc1.rbNumMod.Checked=true;
            modCalc1.NumModules.Enabled=true;
            modCalc1.GAPower.Enabled=false;

            // The timer is created here once and only started by the methods that launch a worker
            // thread; 200 ms is the polling period.
            workerThreadTimer=new System.Windows.Forms.Timer();
            workerThreadTimer.Interval=200;
            workerThreadTimer.Tick+=new EventHandler(OnWorkerThreadTimer);
            bCalcWorkerThread=false;
            bIsSearchCalc=false;
            // Cable slots start at their defaults; this needs the arrays allocated above.
            ResetCableCalcValues();

        }
        /// <summary>
        /// New inverters can be added after a start of PVConfigurator so the inverter combo list must be refreshed after each module add.
        /// </summary>
        public void FillInverterCombo()
        {
            // The ground filter follows the current static TL flag before the list is rebuilt.
            ActiveGuideline.FilterGroundNeeded = !bIsTLcompatible;

            // The selected text is kept so the same inverter can be selected again after the
            // refill.
            object selectedItem = singelInvPanel1.InverterCombo.SelectedItem;
            singelInvPanel1.InverterCombo.Items.Clear();
            singelInvPanel1.InverterCombo.BeginUpdate();
            int j;
            // The outer loop runs over display positions and the inner one finds the inverters
            // whose uiAnzeigeIndex equals that position, so the combo follows the display index
            // and not the WRds order. An inverter whose display index is outside 0 to Count-1 is
            // not listed; the work is quadratic in the inverter count.
            for(int i=0;i<wrParam.WRds.Count;i++)
            {
                for(j=0;j<wrParam.WRds.Count;j++)
                {
                    if(wrParam.WRds[j].uiAnzeigeIndex==i)
                    {
                        if (ActiveGuideline.IsInverterFiltered(wrParam.WRds[j].WRId) == false)
                        {
                            // Item text is "name (nominal power)"; OnMatrixButtonPress cuts the
                            // name back out before the "(".
                            singelInvPanel1.InverterCombo.Items.Add(wrParam.WRds[j].WRName + " (" + wrParam.WRds[j].strNomPower + ")");
                        }
                    }
                }
            }
            singelInvPanel1.InverterCombo.EndUpdate();
	        // If the old text is still in the list it is selected again; otherwise, or if nothing
	        // was selected, the first entry is taken.
	        if (selectedItem != null)
	        {
                if (singelInvPanel1.InverterCombo.Items.Contains(selectedItem))
	            {
                    singelInvPanel1.InverterCombo.SelectedItem = selectedItem;
	            }
		        else
		        {
		            singelInvPanel1.InverterCombo.SelectedIndex = 0;
		        }
	        }
            else
            {
                singelInvPanel1.InverterCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reset all View data.
        /// </summary>
        public void ResetInput()
        {
            // Hides all result groups and search controls and disables both next buttons, so no
            // stale result can be carried on.
            modCalc1.InvGroup1.Visible=false;
            modCalc1.InvGroup2.Visible=false;
            modCalc1.InvGroup3.Visible=false;
            modCalc1.NoConfigText.Visible=false;
            modCalc1.SearchComb.Visible=false;
            modCalc1.UseSearch.Visible=false;
            modCalc1.actTryMod.Visible=false;
            modCalc1.pictureBoxNext.Enabled=false;
            modCalc1.labelNext.Enabled=false;
            singelInvPanel1.pNext.Enabled=false;
            singelInvPanel1.lNext.Enabled=false;
            // Status 0 marks that no result is current; the overview is reset for the panel that
            // is in front.
            uiStatus=0;
            myParentform.ResetOverview(bIsModCalc);

            iValidEntries=0;
            // Single-inverter outputs are cleared; they are filled again by OnMatrixButtonPress.
            singelInvPanel1.NumModule.Text="";
            singelInvPanel1.PVPower.Text="";
            singelInvPanel1.MaxPVCur.Text="";
            singelInvPanel1.actMPP.Text="";
            singelInvPanel1.MPP25.Text="";
            singelInvPanel1.actUoc.Text="";
            uiPublicNumValidInvs=0;
            modCalc1.SetPowerFromNumMod();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: the designer components are released only when called with
			// disposing true.
			if( disposing )
			{
			    if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnlageDim));
            this.modCalc1 = new KonfiguratorOberflaeche.ModCalc();
            this.singelInvPanel1 = new KonfiguratorOberflaeche.SingelInvPanel();
            this.SuspendLayout();
            // 
            // modCalc1
            // 
            resources.ApplyResources(this.modCalc1, "modCalc1");
            this.modCalc1.Name = "modCalc1";
            // 
            // singelInvPanel1
            // 
            this.singelInvPanel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.singelInvPanel1, "singelInvPanel1");
            this.singelInvPanel1.Name = "singelInvPanel1";
            // 
            // AnlageDim
            // 
            this.Controls.Add(this.singelInvPanel1);
            this.Controls.Add(this.modCalc1);
            this.Name = "AnlageDim";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// A deep copy data load is nessesary beacuse of a incombatibility between datagrid and form.
        /// </summary>
        private void SetMyXmlData()
        {
            // Layout of both panels is suspended while the data sources change and resumed
            // afterwards.
            modCalc1.SuspendLayout();
            singelInvPanel1.SuspendLayout();

            // Mono's ComboBox cannot follow a "Table.Column" DisplayMember from the DataSet, so both
            // panels bind one shared view of each table (sorted as the DataViewSettings say); the
            // shared view keeps their selections in step.
            DataView dvHersteller = dsConfigurator.DefaultViewManager.CreateDataView(dsConfigurator.Hersteller);
            DataView dvLand = dsConfigurator.DefaultViewManager.CreateDataView(dsConfigurator.Land);
            this.singelInvPanel1.ManufacturerCombo.DataSource = dvHersteller;
            this.singelInvPanel1.ManufacturerCombo.DisplayMember = "HerstellerId";

            this.modCalc1.ManufacturerCombo2.DataSource = dvHersteller;
            this.modCalc1.ManufacturerCombo2.DisplayMember = "HerstellerId";

            this.singelInvPanel1.CountryCombo.DataSource = dvLand;
            this.singelInvPanel1.CountryCombo.DisplayMember = "LandId";

            this.modCalc1.CountryCombo2.DataSource = dvLand;
            this.modCalc1.CountryCombo2.DisplayMember = "LandId";

            modCalc1.ResumeLayout();
            singelInvPanel1.ResumeLayout();
        }

        /// <summary>
        /// The module combo is refreshed.
        /// </summary>
        public void ChangeM()
		{
			// Refills the module lists of both panels with the modules of the manufacturer whose
			// text is shown in the single panel; both lists get the same items in the same order,
			// so their indexes match.
			int i;
            singelInvPanel1.ModuleNameCombo.BeginUpdate();
            modCalc1.ModuleNameCombo2.BeginUpdate();
			singelInvPanel1.ModuleNameCombo.Items.Clear();
            modCalc1.ModuleNameCombo2.Items.Clear();

            for (i = 0; i < dsConfigurator.Modul.Count; i++)
            {
                // Compares the manufacturer id with the combo text, and only exact matches
                // (CompareTo returns 0) are listed.
                if (dsConfigurator.Modul[i].HerstellerId.CompareTo(singelInvPanel1.ManufacturerCombo.Text) == 0)
                {
                    singelInvPanel1.ModuleNameCombo.Items.Add(dsConfigurator.Modul[i].ModulId);
                    modCalc1.ModuleNameCombo2.Items.Add(dsConfigurator.Modul[i].ModulId);
                }
            }
            if (singelInvPanel1.ModuleNameCombo.Items.Count > 0)
            {
                // A pending new module name is selected by prefix on both panels and the request
                // is cleared; without a request, the first module is selected. If FindString finds
                // nothing it returns -1, which leaves no selection.
                if (bNewModuleSet == true)
                {
                    singelInvPanel1.ModuleNameCombo.SelectedIndex = singelInvPanel1.ModuleNameCombo.FindString(strNewModule);
                    modCalc1.ModuleNameCombo2.SelectedIndex = modCalc1.ModuleNameCombo2.FindString(strNewModule);
                    bNewModuleSet = false;
                }
                else
                {
                    singelInvPanel1.ModuleNameCombo.SelectedIndex = 0;
                    modCalc1.ModuleNameCombo2.SelectedIndex = 0;
                }
            }
            singelInvPanel1.ModuleNameCombo.EndUpdate();
            modCalc1.ModuleNameCombo2.EndUpdate();
            // The static copies are updated after the selection is made, so they hold the final
            // manufacturer and module.
            statStrHersteller=singelInvPanel1.ManufacturerCombo.Text;
            statStrModultyp=singelInvPanel1.ModuleNameCombo.Text;
        }

        /// <summary>
        /// The location combo is refreshed.
        /// </summary>
        public void ChangeC()
        {
            // Same pattern as ChangeM for locations: both panels get the weather rows of the
            // country shown in the single panel, in the same order.
            singelInvPanel1.LocationCombo.BeginUpdate();
            modCalc1.LocationCombo2.BeginUpdate();
            singelInvPanel1.LocationCombo.Items.Clear();
            modCalc1.LocationCombo2.Items.Clear();
            for (int i = 0; i < dsConfigurator.WetterDB.Count; i++)
            {
                if (dsConfigurator.WetterDB[i].LandId.CompareTo(singelInvPanel1.CountryCombo.Text) == 0)
                {
                    singelInvPanel1.LocationCombo.Items.Add(dsConfigurator.WetterDB[i].OrtName);
                    modCalc1.LocationCombo2.Items.Add(dsConfigurator.WetterDB[i].OrtName);
                }
            }
            if (singelInvPanel1.LocationCombo.Items.Count > 0)
            {
                // A pending city name from SetCfgData is selected by prefix and the request is
                // cleared; otherwise the first location is taken.
                if (bNewCitySet == true)
                {
                    singelInvPanel1.LocationCombo.SelectedIndex = singelInvPanel1.LocationCombo.FindString(strNewCity);
                    modCalc1.LocationCombo2.SelectedIndex = modCalc1.LocationCombo2.FindString(strNewCity);
                    bNewCitySet = false;
                }
                else
                {
                    singelInvPanel1.LocationCombo.SelectedIndex = 0;
                    modCalc1.LocationCombo2.SelectedIndex = 0;
                }
            }
            singelInvPanel1.LocationCombo.EndUpdate();
            modCalc1.LocationCombo2.EndUpdate();
            statStrLand=singelInvPanel1.CountryCombo.Text;
            statStrStandort=singelInvPanel1.LocationCombo.Text;
            // Stores values.dCold as text, taken from the last GetValues call.
            strModTempMin = this.values.dCold.ToString();
        }

        /// <summary>
        /// In the first instance, only the ViewForm is displayed.
        /// </summary>
        public void CheckStartup()
        {
            // All four main combos (module, location, direction, tilt) must have text before the
            // single-inverter recalculation is allowed.
            if(singelInvPanel1.ModuleNameCombo.Text.CompareTo("")!=0&&
                singelInvPanel1.LocationCombo.Text.CompareTo("")!=0&&
                singelInvPanel1.abwS.Text.CompareTo("")!=0&&
                singelInvPanel1.azimut.Text.CompareTo("")!=0)
            {
                bStartup=false;
            }
        }

        /// <summary>
        /// Refreshs the comboxes and single invertercalc
        /// </summary>
        public void UpdateComboBoxes()
        {
            // Mono's ComboBox drops its selection when rows are added to its view; the view's position keeps it.
            singelInvPanel1.ManufacturerCombo.SelectedIndex = modCalc1.ManufacturerCombo2.SelectedIndex = BindingContext[singelInvPanel1.ManufacturerCombo.DataSource].Position;
            // The selection of both panels is set from the shared view's position, and only then
            // are the dependent module and location lists refilled by ChangeM and ChangeC.
            singelInvPanel1.CountryCombo.SelectedIndex = modCalc1.CountryCombo2.SelectedIndex = BindingContext[singelInvPanel1.CountryCombo.DataSource].Position;
            this.ChangeM();
            this.ChangeC();
        }

        /// <summary>
        /// SingelInv Calaculation and visual Refresh (Singelcomboboxes changed).
        /// </summary>
        public void UpdateSingleInverter()
        {
		    // Skipped during startup and while the module or location editors run, so partial
		    // combo states do not start a calculation.
		    if(bStartup==false)
		    {
		        // Any combo change marks the document as changed and discards the previous result
		        // before recalculating.
		        myParentform.SetChanged();
		        ResetInput();
                singelInvPanel1.singleInverterMatrixControl1.ResetSelection(true);
			    int pos;
			    // Linear search for the weather row of the selected country and location; if none
			    // matches, pos ends at Count and nothing below runs.
			    for(pos=0;pos<dsConfigurator.WetterDB.Count;pos++)
			    {
				    if(dsConfigurator.WetterDB[pos].LandId.CompareTo(singelInvPanel1.CountryCombo.Text)==0&&dsConfigurator.WetterDB[pos].OrtName.CompareTo(singelInvPanel1.LocationCombo.Text)==0)
				    {
					    break;
				    }
			    }
			    if(pos<dsConfigurator.WetterDB.Count)
			    {
                    singelInvPanel1.groupBoxGenerator.Text = StaticMethods.rm.GetString("LabelPVGen", StaticMethods.culture);
                    singelInvPanel1.panleNoKombinationSelected.Visible = true;
				    // The location's maximum temperature is shown in the MPP voltage labels of
				    // both panels and stored statically.
				    statiModTempMax=dsConfigurator.WetterDB[pos].MaxTemp;
				    String strTemp = String.Format(StaticMethods.rm.GetString("LabelMppUTemp",StaticMethods.culture),dsConfigurator.WetterDB[pos].MaxTemp.ToString());
				    singelInvPanel1.labelMPP.Text=strTemp;
                    modCalc1.labelMPP1.Text = strTemp;
				    modCalc1.labelMPP2.Text=strTemp;			
				    modCalc1.labelMPP3.Text=strTemp;
				    // The same label text with 25 gives the labels for the MPP voltage at 25
				    // degrees.
				    strTemp = String.Format(StaticMethods.rm.GetString("LabelMppUTemp",StaticMethods.culture),"25");
				    singelInvPanel1.labelMPP25.Text=strTemp;
				    modCalc1.labelMPP25_1.Text=strTemp;
				    modCalc1.labelMPP25_2.Text=strTemp;
				    modCalc1.labelMPP25_3.Text=strTemp;
				    // The location's minimum temperature labels the open-circuit voltage fields.
				    statiModTempMin=dsConfigurator.WetterDB[pos].MinTemp;
				    strTemp = String.Format(StaticMethods.rm.GetString("LabelTUoc",StaticMethods.culture),dsConfigurator.WetterDB[pos].MinTemp.ToString());
				    singelInvPanel1.labelUoc.Text=strTemp;
				    modCalc1.labelUoc1.Text=strTemp;
				    modCalc1.labelUoc2.Text=strTemp;
				    modCalc1.labelUoc3.Text=strTemp;
				    uiStatus=0;
				    myParentform.ResetOverview(bIsModCalc);
                    // The single inverter's name goes into slot 0 before the calculation, even
                    // before a matrix button is pressed.
                    strPublicInvNames[0] = singelInvPanel1.InverterCombo.Text;


                    // A calculation needs a module, a manufacturer and an inverter; without all
                    // three the matrix is only cleared.
                    if (singelInvPanel1.ModuleNameCombo.SelectedIndex != -1 && singelInvPanel1.ManufacturerCombo.SelectedIndex != -1 && singelInvPanel1.InverterCombo.SelectedIndex != -1)
                    {
                        // The multi panel's inverter list is rebuilt first, keeping its checks,
                        // then the matrix is recalculated.
                        UpdateInvList();
                        CalcSingleInv();
                    }
                    else
                    {
                        singelInvPanel1.singleInverterMatrixControl1.ClearButtons();
                    }
			    }
		    }
        }

        /// <summary>
        /// Refreshes the manuell inverterlist of modcalc.
        /// </summary>
        private void UpdateInvList()
        {
            // Collects the names that are checked now; an empty list means it is being built for
            // the first time, and then every inverter is checked.
            ArrayList alSelectedInvs = new ArrayList();
            bool bInvStartup;

            // Are invcalcs checked before refresh?
            if (modCalc1.GRInvListView.Items.Count == 0)
            {
                bInvStartup = true;
            }
            else
            {   // Collect the already checked invs
                bInvStartup = false;
                for (int i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        alSelectedInvs.Add(modCalc1.GRInvListView.Items[i].Text);
                    }
                }
            }

            SetCheckedInv(alSelectedInvs, bInvStartup);
        }

        /// <summary>
        /// Calculates a single inverter, gets the possible strings and creats an matrix.
        /// </summary>
        private void CalcSingleInv()
        {
            uint uiMinStrings, uiMaxStrings;
            MyTypes.MinMaxStruct mima;

            bt = new ArrayList();
            // The combo position counts only unfiltered inverters, so it is mapped to a WRds index
            // through ActiveGuideline.GetNotFilteredInverters.
            uint i = (uint)singelInvPanel1.InverterCombo.SelectedIndex;
            int j = (int)ActiveGuideline.GetNotFilteredInverters()[i];
            // Nominal power is stored as text such as "5000 W"; removing " W" leaves 5000, from
            // which the guideline derives cos phi with power reduction.
            float cosPhi = this.ActiveGuideline.GetCosPhiWithPowerReduction(float.Parse(wrParam.WRds[j].strNomPower.Replace(" W", "")));
            // GetValues fills values for this inverter and the selected module, site and
            // irradiation; irradiation uses the signed direction deviation (index minus 180) and
            // the tilt in degrees.
            BasicConfigAlg.GetValues(out this.values, this.wrParam, (int)j, true, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex),cosPhi);

            // Only if a string range exists is the matrix table filled; otherwise bt stays empty
            // and the matrix receives an empty table.
            if (BasicConfigAlg.GetPossibleStrings(this.values, out uiMinStrings, out uiMaxStrings) == true)
            {
                BasicConfigAlg.GetTable(uiMinStrings, uiMaxStrings, this.values, j, this, ref this.bt);
            }

            BasicConfigAlg.CalcMinMax(this.bt, out mima);
            singelInvPanel1.singleInverterMatrixControl1.SetButtons(bt, mima);

            // A new matrix discards any earlier selection, so the cable values are reset and both
            // next buttons are disabled until a button is pressed.
            ResetCableCalcValues();
            modCalc1.pictureBoxNext.Enabled = false;
            modCalc1.labelNext.Enabled = false;
            singelInvPanel1.pNext.Enabled = false;
            singelInvPanel1.lNext.Enabled = false;
            // A button saved in a loaded file is selected again once, after the new table is in
            // place.
            if (bNewModStrSet == true)
            {
                singelInvPanel1.singleInverterMatrixControl1.SetActButton(this.uiSingleInvSelMod, this.uiSingleInvSelStr);
                bNewModStrSet = false;
            }
        }

        /// <summary>
        /// Fills the catgory combo of modcalc.
        /// </summary>
        /// <param name="alSelectedInvs">Checked invs before refresh.</param>
        /// <param name="bInvStartup">Is entry startup?</param>
        private void SetCheckedInv(ArrayList alSelectedInvs, bool bInvStartup)
        {
            int i, j, k, l;

            // The list is rebuilt from scratch, so every item starts unchecked and gets its check
            // from alSelectedInvs or the startup flag below.
            modCalc1.GRInvListView.BeginUpdate();
            modCalc1.GRInvListView.Items.Clear();

            // Create index field for alle wr families and check the biggest family index
            ArrayList alWRFamilies = new ArrayList();
            // Family ids are collected by adding one whenever it differs from the last one added,
            // then sorted. WRds must hold at least one inverter, as element 0 is read first.
            alWRFamilies.Add(wrParam.WRds[0].uiWrFamily);
            for (j = 1; j < wrParam.WRds.Count; j++)
            {
                uint uiTemp = (uint)alWRFamilies[alWRFamilies.Count - 1];
                if (uiTemp != wrParam.WRds[j].uiWrFamily)
                {
                    alWRFamilies.Add(wrParam.WRds[j].uiWrFamily);
                }
            }
            alWRFamilies.Sort();

            // Sort invertera into a arraylist, sorted by the family id.
            // uiWrFamilyIndex is a additional id in each family.
            ArrayList alWRFamilyIndex = new ArrayList();
            ArrayList alNumWRsPerFamily = new ArrayList();
            // For each family, the in-family indexes of its inverters are appended and only the
            // new slice from sPos to the end is sorted; the inverter count of each family is kept
            // in alNumWRsPerFamily.
            for (i = 0; i < alWRFamilies.Count; i++)
            {
                int sPos = alWRFamilyIndex.Count;
                int num = 0;
                                if (sPos < 0)
                {
                    sPos = 0;
                }
                uint uiTemp = (uint)alWRFamilies[i];
                for (j = 0; j < wrParam.WRds.Count; j++)
                {
                    if (uiTemp == wrParam.WRds[j].uiWrFamily)
                    {
                        alWRFamilyIndex.Add(wrParam.WRds[j].uiWrFamilyIndex);
                        num++;
                    }
                }
                alNumWRsPerFamily.Add(num);
                alWRFamilyIndex.Sort(sPos, (alWRFamilyIndex.Count - sPos), Comparer.Default);
            }

			// The ground notice is shown when modules are not TL-compatible, matching the
			// guideline's ground filter.
			modCalc1.lblGroundNeed.Visible = !AnlageDim.bIsTLcompatible;

            // Fills the list family by family and, within a family, by uiWrFamilyIndex. The family
            // id is compared with the loop position k, so families appear in the order 0, 1, 2.
            // Filtered inverters are listed in gray rather than left out, which keeps the list
            // positions the same under every guideline.
            for (k = 0; k < alWRFamilies.Count; k++)
            {
                for (l = 0; l < (int)alNumWRsPerFamily[k]; l++)
                {
                    for (j = 0; j < wrParam.WRds.Count; j++)
                    {
                        if (wrParam.WRds[j].uiWrFamily == k)
                        {
                            if (wrParam.WRds[j].uiWrFamilyIndex == l)
                            {
                                string strInverterName = wrParam.WRds[j].WRName;
			                    if (ActiveGuideline.IsInverterFiltered(wrParam.WRds[j].WRId) == true)
		                        {
                                    modCalc1.GRInvListView.Items.Add(new ListViewItem(new string[] { strInverterName}, 0, System.Drawing.Color.LightGray, System.Drawing.Color.White, fontInvList));
                                }
                                else 
                                {
                                    modCalc1.GRInvListView.Items.Add(new ListViewItem(new string[] { strInverterName}, 0, System.Drawing.Color.Black, System.Drawing.Color.White, fontInvList));
                                }
                            }
                        }
                    }
                }
            }

            // Fixed list positions stand for inverter groups (0–9, 10–23, 25–29, 30–32, 33–34,
            // 35–39, 40–54); 24 and positions past 54 belong to no group and keep their check
            // through the IG branch. These ranges hold only as long as the list order above stays
            // the same.
            for (i = 0; i <= modCalc1.GRInvListView.Items.Count - 1; i++)
            {
                // For item i, each remembered name is compared with the item text and sets the
                // flag of the group that i belongs to; any flag set, or the startup case, checks
                // the item.
                bool bSymo = false;
                bool bIG = false;
                bool bIGPlus = false;
                bool bIGCL = false;
                bool bTL = false;
                bool bGalvo = false;
                bool bXL = false;
                foreach (string s1 in alSelectedInvs)
                {
                    if (i <= 9 || i == 24 || i > 54)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bIG = true;
                        }
                    }
                    if (i >= 10 && i <= 23)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bIGPlus = true;
                        }
                    }
                    if (i >= 25 && i <= 29)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bIGCL = true;
                        }
                    }
                    if (i >= 30 && i <= 32)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bTL = true;
                        }
                    }
                    if (i >= 33 && i <= 34)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bXL = true;
                        }
                    }
                    if (i >= 35 && i <= 39)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bGalvo = true;
                        }
                    }
                    else if (i >= 40 && i <= 54)
                    {
                        if (s1.Equals(modCalc1.GRInvListView.Items[i].Text) == true)
                        {
                            bSymo = true;
                            modCalc1.GRInvListView.Items[i].Checked = true;
                        }
                    }
                }

                // The group labels written in this loop follow the last item handled; they are
                // recomputed below from the final check states.
                if (bIG == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG");
                }
                else
                {
                    modCalc1.lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG");
                }

                if (bIGPlus == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG Plus");
                }
                else
                {
                    modCalc1.lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG Plus");
                }

                if (bIGCL == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG TL");
                }
                else
                {
                    modCalc1.lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG TL");
                }

                if (bTL == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "CL");
                }
                else
                {
                    modCalc1.lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "CL");
                }

                if (bXL == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "XL");
                }
                else
                {
                    modCalc1.lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "XL");
                }

                if (bGalvo == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Galvo");
                }
                else
                {
                    modCalc1.lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Galvo");
                }

                if (bSymo == true || bInvStartup == true)
                {
                    modCalc1.GRInvListView.Items[i].Checked = true;
                    modCalc1.lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Symo");
                }
                else
                {
                    modCalc1.lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Symo");
                }
            }
            modCalc1.GRInvListView.EndUpdate();


            // For each position range, the label offers to uncheck the group if any item in it is
            // checked and to check it otherwise, and the same state is stored in the matching
            // bUnCheck flag of modCalc1.
            bool bUncheckIG = false;
            for (i = 0; i <= 9; i++)
            {
                // The count checks keep short lists from being indexed past their end.
                if (modCalc1.GRInvListView.Items.Count > 0 && modCalc1.GRInvListView.Items.Count > i)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckIG = true;
                    }
                }
            }
            if (bUncheckIG == true)
            {
                modCalc1.lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG");
                modCalc1.bUnCheckIG = true;
            }
            else
            {
                modCalc1.lblAllIG.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG");
                modCalc1.bUnCheckIG = false;
            }

            bool bUncheckIGplus = false;
            for (i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
            {
                if (i >= 10 && i <= 23)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckIGplus = true;
                    }
                }
            }
            if (bUncheckIGplus == true)
            {
                modCalc1.lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG Plus");
                modCalc1.bUnCheckIGplus = true;
            }
            else
            {
                modCalc1.lblAllIGplus.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG Plus");
                modCalc1.bUnCheckIGplus = false;
            }

            bool bUncheckIGTL = false;
            for (i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
            {
                if (i >= 25 && i <= 29)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckIGTL = true;
                    }
                }
            }
            if (bUncheckIGTL == true)
            {
                modCalc1.lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "IG TL");
                modCalc1.bUnCheckIGTL = true;
            }
            else
            {
                modCalc1.lblAllTL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "IG TL");
                modCalc1.bUnCheckIGTL = false;
            }

            bool bUncheckIGCL = false;
            for (i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
            {
                if (i >= 30 && i <= 32)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckIGCL = true;
                    }
                }
            }
            if (bUncheckIGCL == true)
            {
                modCalc1.lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "CL");
                modCalc1.bUnCheckIGCL = true;
            }
            else
            {
                modCalc1.lblAllIGCL.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "CL");
                modCalc1.bUnCheckIGCL = false;
            }

            bool bUncheckIGXL = false;
            for (i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
            {
                if (i >= 33 && i <= 34)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckIGXL = true;
                    }
                }
            }
            if (bUncheckIGXL == true)
            {
                modCalc1.lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Agilo");
                modCalc1.bUnCheckIGXL = true;
            }
            else
            {
                modCalc1.lblAllXl.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Agilo");
                modCalc1.bUnCheckIGXL = false;
            }

            bool bUncheckGalvo = false;
            for (i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
            {
                if (i >= 35 && i <= 39)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckGalvo = true;
                    }
                }
            }
            if (bUncheckGalvo == true)
            {
                modCalc1.lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Galvo");
                modCalc1.bUnCheckGalvo = true;
            }
            else
            {
                modCalc1.lblAllGalvo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Galvo");
                modCalc1.bUnCheckGalvo = false;
            }

            bool bUncheckSymo = false;
            for (i = 0; i < modCalc1.GRInvListView.Items.Count; i++)
            {
                if (i >= 40 && i <= 54)
                {
                    if (modCalc1.GRInvListView.Items[i].Checked == true)
                    {
                        bUncheckSymo = true;
                    }
                }
            }
            if (bUncheckSymo == true)
            {
                modCalc1.lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelUncheckInverter", StaticMethods.culture), "Symo");
                modCalc1.bUnCheckSymo = true;
            }
            else
            {
                modCalc1.lblAllSymo.Text = String.Format(StaticMethods.rm.GetString("LabelCheckInverter", StaticMethods.culture), "Symo");
                modCalc1.bUnCheckSymo = false;
            }
        }

        /// <summary>
        /// Click on a single inverter matrix button, does shows the output values of the single inv
        /// </summary>
        /// <param name="iNumModules"></param>
        /// <param name="iNumStrings"></param>
        public void OnMatrixButtonPress(int iNumModules,int iNumStrings)
	    {
            double val,val2,val3;

	        // Recomputes values for the selected inverter, mapped through the guideline filter as
	        // in CalcSingleInv, so the outputs below match the matrix.
	        uint i = (uint)singelInvPanel1.InverterCombo.SelectedIndex;
	        int j = (int)ActiveGuideline.GetNotFilteredInverters()[i];
		    float cosPhi = this.ActiveGuideline.GetCosPhiWithPowerReduction(float.Parse(wrParam.WRds[j].strNomPower.Replace(" W", "")));
            BasicConfigAlg.GetValues(out this.values, this.wrParam, (int)j, true, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex),cosPhi);
    
            // Shows PV power as a percentage of the inverter's nominal power. Example: 250 W per
            // module, 10 modules by 2 strings give 5000 W; with 4600 W nominal that is 108.7,
            // shown as 109%.
            singelInvPanel1.groupBoxGenerator.Text = StaticMethods.rm.GetString("LabelPVGen", StaticMethods.culture) + " (" + Math.Round(((Math.Round((double)(Convert.ToDouble(this.values.dPowerAtMpp * iNumModules * iNumStrings)))))/this.values.NominalLeistung*100).ToString() + "%)";
            singelInvPanel1.panleNoKombinationSelected.Visible = false;
            // Modules per string times strings gives the module count; the PV power is the
            // module's MPP power times that count, rounded to whole watts.
            singelInvPanel1.NumModule.Text = (iNumModules*iNumStrings).ToString();
            singelInvPanel1.PVPower.Text = ((int)(Math.Round((double)(this.values.dPowerAtMpp*iNumModules*iNumStrings)))).ToString()+" W";
            // Maximum PV current is the module short-circuit current times the string count, with
            // two decimals.
            singelInvPanel1.MaxPVCur.Text = (this.values.dISC*iNumStrings).ToString("F2")+" A";
            // String MPP voltage when hot: (UMpp25 + dTCabs × (dHot − 25 + dTOffset)) × modules.
            // Example: 30 V, −0.12, dHot 35 and offset 30 give 30 − 0.12 × 40 = 25.2 V per module,
            // 252 V for 10 modules.
            val = (this.values.dUMpp25+this.values.dTCabs*(this.values.dHot-25+this.values.dTOffset))*iNumModules;
            singelInvPanel1.actMPP.Text = Math.Round(val,0)+" V";
	        // String MPP voltage at 25 degrees, with no temperature correction.
	        val2=this.values.dUMpp25*iNumModules;
	        singelInvPanel1.MPP25.Text=Math.Round(val2,0)+" V";
	        // String open-circuit voltage when cold, with dTC as percent per degree. Example:
	        // dUOcDegr25 and dUOc25 both 37 V, dTC −0.3 and dCold −10 give 37 + 37 × −0.003 × −35
	        // = 40.885 V per module, 409 V for 10 modules.
	        val3 = (this.values.dUOcDegr25+this.values.dUOc25*this.values.dTC*0.01*(this.values.dCold-25))*iNumModules;
	        singelInvPanel1.actUoc.Text = Math.Round(val3,0)+" V";
	        // Only the single panel's next button is enabled, since the result now comes from the
	        // single inverter.
	        singelInvPanel1.pNext.Enabled=true;
            singelInvPanel1.lNext.Enabled = true;
	        this.modCalc1.pictureBoxNext.Enabled=false;
            this.modCalc1.labelNext.Enabled = false;
	        ResetCableCalcValues();

	        // Slot 0 takes the pressed layout and the same voltages that are shown.
	        uiPublicModules[0]=(uint)iNumModules;
	        uiPublicStrings[0]=(uint)iNumStrings;
	        dPublicModCur[0]=this.values.dCurrentAtMpp;
	        dPublicModIsc[0]=this.values.dISC;
	        dPublicStrVol[0]=val;
	        dPublicStrLL[0] = (this.values.dUOcDegr25+this.values.dUOc25*this.values.dTC*0.01*(this.values.dCold-25))*iNumModules;

	        int index=0;

            index = singelInvPanel1.InverterCombo.SelectedIndex;

	        // Cuts the combo text back to the inverter name: position − 1 drops the space before
	        // "(" and Trim removes the rest. The WRds entry with that name gives the WRId used
	        // below; if none matches, the combo index is used.
	        for(int invIndex=0;invIndex<wrParam.WRds.Count;++invIndex)
	        {
                int position = singelInvPanel1.InverterCombo.SelectedItem.ToString().IndexOf("(");
                string selectedItem = singelInvPanel1.InverterCombo.SelectedItem.ToString();
                if (position != -1)
                {
                    selectedItem = selectedItem.Substring(0, position - 1).Trim();
                }
                if (selectedItem == wrParam.WRds[invIndex].WRName)
                {
                    index = (int)wrParam.WRds[invIndex].WRId;
                    break;
                }
	        }
	        bPublic3Phase[0]=wrParam.WRds[index].P3;
	        bPublicIsStrinCntrlWR[0]=wrParam.WRds[index].bIsStringCntrlWR;
	        // Status 1 and one valid slot; the overview gets two pages.
	        uiStatus=1;
	        uiPublicNumValidInvs=1;
	        myParentform.SetChanged();
            myParentform.SetCableCalcValues();
	        myParentform.SetOverview(false,2);
        }

        /// <summary>
        /// Aborts a running thread.
        /// </summary>
        public void AbortThreads()
        {
	        // Flags are cleared first, so a timer tick that is already queued finds no run in
	        // progress.
	        bCalcWorkerThread=false;
	        Form1.bOpenfile = false;
            
            if(myThread!=null)
	        {
		        // Thread.Abort raises an exception in the worker, and Join waits until the thread
		        // has ended before the timer is stopped.
		        if (myThread.IsAlive == true)
		        {
	                myThread.Abort();
			        myThread.Join();
		        }
	        }
	        if(workerThreadTimer!=null)
	        {
	            workerThreadTimer.Stop();
	        }
        }

        /// <summary>
        /// Displays a selected configuration.
        /// </summary>
        /// <param name="iIndex">Selected entry (row).</param>
        /// <param name="iSubIndex">Selected subentry (col).</param>
        public void SetConfiguration(int iIndex,int iSubIndex)
        {

            // Clears the previous result and cable values before loading the entry; the result
            // appears later, when the timer sees the worker finish and
            // GetSubCombinationDataCallback calls SetConfigurationOutput.
            uiStatus = 0; 
            myParentform.ResetOverview(bIsModCalc);

            modCalc1.InvGroup1.Visible=false;
            modCalc1.InvGroup2.Visible=false;
            modCalc1.InvGroup3.Visible=false;

            modCalc1.pictureBoxNext.Enabled=false;
            modCalc1.labelNext.Enabled=false;
            ResetCableCalcValues();

            // False means iIndex is past the end of se, e.g. when the search found nothing; the
            // no-configuration message is then shown at once.
            if(GetSubCombinationData(iIndex,iSubIndex)==false)
            {
                SetErrorNoConfiguration();
            }
        }

        /// <summary>
        /// Show Detail of a selected configuration.
        /// </summary>
        /// <param name="finalEntry">Sorted Detail Entry</param>
        /// <param name="uiInvIds">Inverter Ids (from sort)</param>
        /// <param name="iValidEntries">Valid entries</param>
        /// <param name="alInverterCombinations">Inverter combination list</param>
        /// <remarks>alInverterCombinations: the configuration list is destoryed in des base algorothm so the original list must be regenerated.</remarks>
        public void SetConfigurationOutput(MyTypes.SortFinalEntry finalEntry, uint[] uiInvIds, int iValidEntries, ArrayList[] alInverterCombinations)
        {
            // Hides the search hints; the three blocks below fill the result group of each
            // inverter type present, and iValidEntries decides how many.
            modCalc1.NoConfigText.Visible = false;
            modCalc1.SearchComb.Visible = false;
            modCalc1.UseSearch.Visible = false;
            modCalc1.actTryMod.Visible = false;
            double val, val2, val3;
            uint uiVoltage, uiDimRel;
            ulong ulPower;

            // Sum of nominal power times inverter count over all types, in watts; used below for
            // the VDE-AR-N 4105 cos phi.
            float nomPower = 0;

			if( iValidEntries > 0 )
			{
				nomPower += float.Parse(wrParam.WRds[(int)uiInvIds[0]].strNomPower.Replace(" W", "")) * finalEntry.uiNumInverter1;
				// Looks up the dimensioning ratio and PV power of this type's layout in
				// alInverterCombinations; if no layout matches, both stay 0.
				GetDimRelAndVoltage(uiInvIds[0], finalEntry.uiNumInverter1, finalEntry.uiNumModules1, finalEntry.uiNumStrings1, out uiVoltage, out uiDimRel, out ulPower, alInverterCombinations);
				modCalc1.InvGroup1.Visible=true;
				modCalc1.InvGroup1.Text=wrParam.WRds[(int)uiInvIds[0]].WRName+" "+StaticMethods.rm.GetString("LabelDimRel",StaticMethods.culture)+" ("+uiDimRel+"%)";
				modCalc1.NumInv1.Text=finalEntry.uiNumInverter1.ToString();
				modCalc1.NumMod1.Text=finalEntry.uiNumModules1.ToString();
				modCalc1.NumStr1.Text=finalEntry.uiNumStrings1.ToString();
				modCalc1.NumPVMod1.Text=(finalEntry.uiNumModules1*finalEntry.uiNumStrings1).ToString();
				modCalc1.PVPower1.Text=ulPower.ToString()+" W";
				// Same voltage formulas as OnMatrixButtonPress, applied to the modules per string
				// of this type.
				val=(values.dUMpp25+values.dTCabs*(values.dHot-25+values.dTOffset))*finalEntry.uiNumModules1;
				modCalc1.ActMpp1.Text=(Math.Round(val,0)).ToString()+" V";
				val2=values.dUMpp25*finalEntry.uiNumModules1;
				modCalc1.Mpp251.Text=Math.Round(val2,0)+" V";
				val3 = (values.dUOcDegr25+values.dUOc25*values.dTC*0.01*(values.dCold-25))*finalEntry.uiNumModules1;
				modCalc1.UllAct1.Text=Math.Round(val3,0)+" V";
				modCalc1.MaxPVCur1.Text=(values.dISC*finalEntry.uiNumStrings1).ToString("F2")+" A";

				strPublicInvNames[0]=wrParam.WRds[(int)uiInvIds[0]].WRName;
				uiPublicNumInvs[0]=finalEntry.uiNumInverter1;
				uiPublicModules[0]=finalEntry.uiNumModules1;
				uiPublicStrings[0]=finalEntry.uiNumStrings1;
				dPublicModCur[0]=values.dCurrentAtMpp;
				dPublicModIsc[0]=values.dISC;
				dPublicStrVol[0]=val;
                dPublicStrLL[0] = (values.dUOcDegr25 + values.dUOc25 * values.dTC * 0.01 * (values.dCold - 25)) * finalEntry.uiNumModules1;
				bPublic3Phase[0]=wrParam.WRds[(int)uiInvIds[0]].P3;
				bPublic2Phase[0]=wrParam.WRds[(int)uiInvIds[0]].P2;
				dPublicMaxEff[0]=wrParam.WRds[(int)uiInvIds[0]].dMaxEff;
				uiPublicNumValidInvs=1;
				modCalc1.pictureBoxNext.Enabled=true;
                modCalc1.labelNext.Enabled = true;

				// The notice is shown when any type needs more than 100 inverters.
				if (finalEntry.uiNumInverter1 > 100 ||
				    finalEntry.uiNumInverter2 > 100 ||
				    finalEntry.uiNumInverter3 > 100)
				{
				    modCalc1.txtModCalcNotice.Visible = true;
				}

				bPublicIsStrinCntrlWR[0]=wrParam.WRds[(int)uiInvIds[0]].bIsStringCntrlWR;
			}
			else
			{
				SetErrorNoConfiguration();
				modCalc1.InvGroup1.Visible=false;
				modCalc1.pictureBoxNext.Enabled=false;
                modCalc1.labelNext.Enabled = false;
			}
			if( iValidEntries > 1 )
			{
                nomPower += float.Parse(wrParam.WRds[(int)uiInvIds[1]].strNomPower.Replace(" W",""))*finalEntry.uiNumInverter2;
				GetDimRelAndVoltage(uiInvIds[1],finalEntry.uiNumInverter2,finalEntry.uiNumModules2,finalEntry.uiNumStrings2,out uiVoltage,out uiDimRel,out ulPower,alInverterCombinations);
				modCalc1.InvGroup2.Visible=true;
				modCalc1.InvGroup2.Text=wrParam.WRds[(int)uiInvIds[1]].WRName+" "+StaticMethods.rm.GetString("LabelDimRel",StaticMethods.culture)+" ("+uiDimRel+"%)";
				modCalc1.NumInv2.Text=finalEntry.uiNumInverter2.ToString();
				modCalc1.NumMod2.Text=finalEntry.uiNumModules2.ToString();
				modCalc1.NumStr2.Text=finalEntry.uiNumStrings2.ToString();
				modCalc1.NumPVMod2.Text=(finalEntry.uiNumModules2*finalEntry.uiNumStrings2).ToString();
				modCalc1.PVPower2.Text=ulPower.ToString()+" W";
				val=(values.dUMpp25+values.dTCabs*(values.dHot-25+values.dTOffset))*finalEntry.uiNumModules2;
				modCalc1.ActMpp2.Text=(Math.Round(val,0)).ToString()+" V";
				val2=values.dUMpp25*finalEntry.uiNumModules2;
				modCalc1.Mpp252.Text=Math.Round(val2,0)+" V";
				val3 = (values.dUOcDegr25+values.dUOc25*values.dTC*0.01*(values.dCold-25))*finalEntry.uiNumModules2;
				modCalc1.UllAct2.Text=Math.Round(val3,0)+" V";
				modCalc1.MaxPVCur2.Text=(values.dISC*finalEntry.uiNumStrings2).ToString("F2")+" A";

				strPublicInvNames[1]=wrParam.WRds[(int)uiInvIds[1]].WRName;
				uiPublicNumInvs[1]=finalEntry.uiNumInverter2;
				uiPublicModules[1]=finalEntry.uiNumModules2;
				uiPublicStrings[1]=finalEntry.uiNumStrings2;
				dPublicModCur[1]=values.dCurrentAtMpp;
				dPublicModIsc[1]=values.dISC;
				dPublicStrVol[1]=val;
                dPublicStrLL[1] = (values.dUOcDegr25 + values.dUOc25 * values.dTC * 0.01 * (values.dCold - 25)) * finalEntry.uiNumModules2;
				bPublic3Phase[1]=wrParam.WRds[(int)uiInvIds[1]].P3;
				bPublic2Phase[1]=wrParam.WRds[(int)uiInvIds[1]].P2;
				dPublicMaxEff[1]=wrParam.WRds[(int)uiInvIds[1]].dMaxEff;
				bPublicIsStrinCntrlWR[1]=wrParam.WRds[(int)uiInvIds[1]].bIsStringCntrlWR;
				uiPublicNumValidInvs=2;
			}
			else
			{
				modCalc1.InvGroup2.Visible=false;
			}
			if( iValidEntries > 2 )
			{
                nomPower += float.Parse(wrParam.WRds[(int)uiInvIds[2]].strNomPower.Replace(" W", "")) * finalEntry.uiNumInverter3;
				GetDimRelAndVoltage(uiInvIds[2],finalEntry.uiNumInverter3,finalEntry.uiNumModules3,finalEntry.uiNumStrings3,out uiVoltage,out uiDimRel,out ulPower,alInverterCombinations);
				modCalc1.InvGroup3.Visible=true;
				modCalc1.InvGroup3.Text=wrParam.WRds[(int)uiInvIds[2]].WRName+" "+StaticMethods.rm.GetString("LabelDimRel",StaticMethods.culture)+" ("+uiDimRel+"%)";
				modCalc1.NumInv3.Text=finalEntry.uiNumInverter3.ToString();
				modCalc1.NumMod3.Text=finalEntry.uiNumModules3.ToString();
				modCalc1.NumStr3.Text=finalEntry.uiNumStrings3.ToString();
				modCalc1.NumPVMod3.Text=(finalEntry.uiNumModules3*finalEntry.uiNumStrings3).ToString();
				modCalc1.PVPower3.Text=ulPower.ToString()+" W";
				val=(values.dUMpp25+values.dTCabs*(values.dHot-25+values.dTOffset))*finalEntry.uiNumModules3;
				modCalc1.ActMpp3.Text=(Math.Round(val,0)).ToString()+" V";
				val2=values.dUMpp25*finalEntry.uiNumModules3;
				modCalc1.Mpp253.Text=Math.Round(val2,0)+" V";
				val3=(values.dUOcDegr25+values.dUOc25*values.dTC*0.01*(values.dCold-25))*finalEntry.uiNumModules3;
				modCalc1.UllAct3.Text=Math.Round(val3,0)+" V";
				modCalc1.MaxPVCur3.Text=(values.dISC*finalEntry.uiNumStrings3).ToString("F2")+" A";


				strPublicInvNames[2]=wrParam.WRds[(int)uiInvIds[2]].WRName;
				uiPublicNumInvs[2]=finalEntry.uiNumInverter3;
				uiPublicModules[2]=finalEntry.uiNumModules3;
				uiPublicStrings[2]=finalEntry.uiNumStrings3;
				dPublicModCur[2]=values.dCurrentAtMpp;
				dPublicModIsc[2]=values.dISC;
				dPublicStrVol[2]=val;
                dPublicStrLL[2] = (values.dUOcDegr25 + values.dUOc25 * values.dTC * 0.01 * (values.dCold - 25)) * finalEntry.uiNumModules3;
				bPublic3Phase[2]=wrParam.WRds[(int)uiInvIds[2]].P3;
				bPublic2Phase[2]=wrParam.WRds[(int)uiInvIds[2]].P2;
				dPublicMaxEff[2]=wrParam.WRds[(int)uiInvIds[2]].dMaxEff;
				bPublicIsStrinCntrlWR[2]=wrParam.WRds[(int)uiInvIds[2]].bIsStringCntrlWR;
				uiPublicNumValidInvs=3;
			}
			else
			{
				modCalc1.InvGroup3.Visible=false;
			}

			// After the cos phi panel was canceled, the chosen value goes back into both fields
			// and this power is recorded, so the next search uses it.
			if (_cancelCosPhi)
			{
				_cancelCosPhi = false;
				_lastComputedAcPower = nomPower;
				this.modCalc1.cosPhi.Value = _canceledCosPhi;
			    this.modCalc1.cosPhi4105.Value = _canceledCosPhi;
			}
			else if (Math.Abs(_lastComputedAcPower - 0) < 0.005 && ActiveGuideline is VdeArN4105Guideline)
			{
				_lastComputedAcPower = nomPower;
				this.modCalc1.cosPhi.Value = (decimal)this.ActiveGuideline.GetCosPhi(_lastComputedAcPower);
				this.modCalc1.cosPhi4105.Value = (decimal)this.ActiveGuideline.GetCosPhi(_lastComputedAcPower);
				this.modCalc1.MakeVdeArNPanelVisible();
				return;
			}

			// Status 2 is set only if at least one type is shown; the overview gets one page more
			// than the number of types.
			if (iValidEntries > 0)
			{
				uiStatus = 2;
				myParentform.SetCableCalcValues();
				myParentform.SetOverview(true, (int)this.uiPublicNumValidInvs + 1);
			}
			myParentform.SetChanged();
        }

        #region MultiCalc

        /// <summary>
        /// Get all possible Results
        /// </summary>
        /// <param name="iNumInv">number of inverters. Values 1-3</param>
        /// <param name="bInIsMain"> Allway true.</param>
        /// <returns>True if the computations ready started.</returns>
        public bool GetListOfCombinations(int iNumInv, bool bInIsMain)
        {
	        // A normal calculation, so a finished run goes to SetMainForm. NumModules must hold a
	        // number here; ClickCalc runs CheckNumModAndPower first.
	        bIsSearchCalc=false;
	        return(GetListOfCombinationsForSearch(iNumInv,bInIsMain,uint.Parse(modCalc1.NumModules.Text)));
        }

        /// <summary>
        /// Get all possible Results
        /// </summary>
        /// <param name="iNumInv">number of inverters. Values 1-3</param>
        /// <param name="bInIsMain">Allway true.</param>
        /// <param name="uiNumModules">Numer of modules to check.</param>
        /// <returns>True if the computations ready started.</returns>
        public bool GetListOfCombinationsForSearch(int iNumInv, bool bInIsMain, uint uiNumModules)
        {
            int i,j;
            uint uiNumInverter;
            MyTypes.Inverter[] invs;

            // A module count of 0 and an empty inverter selection are each refused with a message
            // box and false, and no thread is started.
            if (uiNumModules==0)
            {
                string s1 = StaticMethods.rm.GetString("ErrorBiggerZero", StaticMethods.culture);
                string s2 = StaticMethods.rm.GetString("LabelAnzModul", StaticMethods.culture) + "/" + StaticMethods.rm.GetString("LabelPower", StaticMethods.culture);
                MessageBox.Show(s1, s2);
                return false;
            }

            uiNumInverter = GetNumInverter();
            if (uiNumInverter == 0)
            {
                MessageBox.Show(StaticMethods.rm.GetString("ErrorNoInvSel", StaticMethods.culture));
                return false;
            }

            j = singelInvPanel1.MountCombo.SelectedIndex;

            // One entry per checked inverter, in list order, built from its name and the mount
            // index.
            invs = new MyTypes.Inverter[uiNumInverter];
            i = 0;
            foreach (ListViewItem listViewItem in modCalc1.GRInvListView.Items)
            {
                if (listViewItem.Checked == true)
                {
                    invs[i++] = new MyTypes.Inverter(this.wrParam, listViewItem.Text, j, false);
                }
            }

            // True means the worker was started, not that results are ready; they arrive through
            // OnWorkerThreadTimer.
            this.MyCalcBestValues(invs, iNumInv, uiNumModules, bInIsMain);
	        return true;
        }

        /// <summary>
        /// Create the best solutions.
        /// </summary>
        /// <param name="invs">Array of WRID.</param>
        /// <param name="iNumInv">Num of solution inverters.</param>
        /// <param name="uiNumModules">Solution of modules</param>
        /// <param name="bInIsMain">Triggerspecial actions after end of threads.</param>
        /// <remarks>used new algorithm multithread</remarks>
        private void MyCalcBestValues(MyTypes.Inverter[] invs, int iNumInv, uint uiNumModules, bool bInIsMain)
        {
            int i;
            uint uiMinStrings, uiMaxStrings;
            ArrayList alConfSingleInv = new ArrayList();

	        // Reads the current parameter values from the dialog and remembers the module count
	        // for later sub-combination runs.
	        editparamdlg.GetData();
            this.uiRemNumModules=uiNumModules;

            // The per-inverter layouts are rebuilt from nothing for each run.
            ConfigsOfSingleInverter.ResetData();
            for(i=0;i<(int)invs.Length;i++)
            {
                // Under VDE-AR-N 4105, cos phi is 1 until a power is recorded; after a cancel the
                // guideline's own CosPhi is used, and once a power is known, the power-reduced
                // value for it. Other guidelines always use their CosPhi.
                float cosPhi = ActiveGuideline.CosPhi;
                if(ActiveGuideline is VdeArN4105Guideline)
                {
					cosPhi = 1;
					if (_cancelCosPhi)
					{
						cosPhi = ActiveGuideline.CosPhi;
					}
					else if (_lastComputedAcPower > 0)
					{
						cosPhi = this.ActiveGuideline.GetCosPhiWithPowerReduction(_lastComputedAcPower);
					}
                    BasicConfigAlg.GetValues(out this.values, this.wrParam, (int)invs[i].uiInvId, false, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex), cosPhi);
                }
                else
                {
                    BasicConfigAlg.GetValues(out this.values, this.wrParam, (int)invs[i].uiInvId, false, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex),ActiveGuideline.CosPhi);
                }
	            // The list is reused for each inverter; an inverter with no string range adds an
	            // empty list.
	            alConfSingleInv.Clear();
	            if (BasicConfigAlg.GetPossibleStrings(this.values, out uiMinStrings, out uiMaxStrings))
	            {
	                BasicConfigAlg.GetInverterConfigurations(uiMinStrings, uiMaxStrings, this.values, ref alConfSingleInv, cosPhi);
				}
	            ConfigsOfSingleInverter.SetInverterInfo(alConfSingleInv, uiNumModules, invs[i].uiInvId, Maxinverter);
            }

            // The finished flag is cleared before the thread starts, so the first timer tick
            // cannot see the result of an earlier run.
            MultipleConfigurations.SetIsPossFinished(false);
            MultipleConfigurations.SetStaticGetPossibleConfData((uint)invs.Length, uiNumModules, iNumInv);
            myThreadStart = new ThreadStart(MultipleConfigurations.GetPossibleConfigurations);
            myThread = new Thread(myThreadStart);
            // Flags are set before Start, and the timer starts last, so the first tick already
            // finds the new mode.
            bCalcWorkerThread = true;
            bIsMainForm = bInIsMain;
            bIsCalcPoss = true;
            myThread.Start();
            workerThreadTimer.Start();
        }
        private MyTypes.CombinationsOf1Inverter[] FilterCombinationsOf1Inverter(MyTypes.CombinationsOf1Inverter[] array)
        {
            var validCombs = new System.Collections.Generic.List<MyTypes.CombinationsOf1Inverter>();
            foreach (var comb in array)
            {
                // This is the VDE-AR-N 4105 unbalance rule. Above a total of 13.8 kVA (strNomPower
                // summed, in kVA), single-phase load units are counted: three-phase inverters count
                // 0, two-phase count 2 each, others 1 each, and at most 3 are allowed. Example:
                // one two-phase plus one single-phase inverter gives 3 and is kept; two two-phase
                // inverters give 4 and are dropped.
                if (SumkVA1(comb) > 13.8f)
                {
                    // Three-phase inverters add nothing to the count; two-phase add 2 per unit and
                    // the others 1 per unit.
                    long count = 0;
                    if (wrParam.WRds[(int)comb.uiInverterId].P3 == false)
                    {
                        if (wrParam.WRds[(int)comb.uiInverterId].P2)
                        {
                            count += 2 * comb.uiNumInverter;
                        }
                        else
                        {
                            count += comb.uiNumInverter;
                        }
                    }
                        
                    // Entries with zero inverters are dropped in both branches.
                    if (count <= 3 && comb.uiNumInverter != 0)
                    {
                        validCombs.Add(comb);
                    }
                }
                else
                {
                    // <= 13.8 not containing any check 
                    if (comb.uiNumInverter != 0)
                        validCombs.Add(comb);
                }
            }
            return validCombs.ToArray();
        }
        /// <summary>
        /// Same rule as FilterCombinationsOf1Inverter for two types, summed over both. Example: two
        /// single-phase 5 kVA units plus one two-phase 6 kVA unit give 16 kVA and count 2 + 2 = 4,
        /// so the entry is dropped; both counts must also be non-zero.
        /// </summary>
        private MyTypes.CombinationsOf2Inverter[] FilterCombinationsOf2Inverter(MyTypes.CombinationsOf2Inverter[] array)
        {
            var validCombs = new System.Collections.Generic.List<MyTypes.CombinationsOf2Inverter>();
            foreach (var comb in array)
            {
                if (SumkVA2(comb) > 13.8f)
                {
                    long count = 0;
                    if (wrParam.WRds[(int)comb.uiInverterId1].P3 == false)
                    {
                        if (wrParam.WRds[(int)comb.uiInverterId1].P2)
                        {
                            count += 2 * comb.uiNumInverter1;
                        }
                        else
                        {
                            count += comb.uiNumInverter1;
                        }
                    }
                    if (wrParam.WRds[(int)comb.uiInverterId2].P3 == false)
                    {
                        if (wrParam.WRds[(int)comb.uiInverterId2].P2)
                        {
                            count += 2 * comb.uiNumInverter2;
                        }
                        else
                        {
                            count += comb.uiNumInverter2;
                        }
                    }
                    if (count <= 3 && comb.uiNumInverter1 != 0 && comb.uiNumInverter2 != 0)
                    {
                        validCombs.Add(comb);
                    }
                }
                else
                {
                    // <= 13.8 not containing any check 
                    if (comb.uiNumInverter1 != 0 && comb.uiNumInverter2 != 0)
                        validCombs.Add(comb);
                }
            }
            return validCombs.ToArray();
        }
        /// <summary>
        /// Same rule for three types; all three counts must be non-zero for an entry to be kept.
        /// </summary>
        private MyTypes.CombinationsOf3Inverter[] FilterCombinationsOf3Inverter(MyTypes.CombinationsOf3Inverter[] array)
        {
            var validCombs = new System.Collections.Generic.List<MyTypes.CombinationsOf3Inverter>();
            foreach (var comb in array)
            {
                if (SumkVA3(comb) > 13.8f)
                {
                    long count = 0;
                    if (wrParam.WRds[(int)comb.uiInverterId1].P3 == false)
                    {
                        if (wrParam.WRds[(int)comb.uiInverterId1].P2)
                        {
                            count += 2 * comb.uiNumInverter1;
                        }
                        else
                        {
                            count += comb.uiNumInverter1;
                        }
                    }
                    if (wrParam.WRds[(int)comb.uiInverterId2].P3 == false)
                    {
                        if (wrParam.WRds[(int)comb.uiInverterId2].P2)
                        {
                            count += 2 * comb.uiNumInverter2;
                        }
                        else
                        {
                            count += comb.uiNumInverter2;
                        }
                    }
                    if (wrParam.WRds[(int)comb.uiInverterId3].P3 == false)
                    {
                        if (wrParam.WRds[(int)comb.uiInverterId3].P2)
                        {
                            count += 2 * comb.uiNumInverter3;
                        }
                        else
                        {
                            count += comb.uiNumInverter3;
                        }
                    }
                    if (count <= 3 && comb.uiNumInverter1 != 0 && comb.uiNumInverter2 != 0 && comb.uiNumInverter3 != 0)
                    {
                        validCombs.Add(comb);
                    }
                }
                else
                {
                    // <= 13.8 not containing any check 
                    if (comb.uiNumInverter1 != 0 && comb.uiNumInverter2 != 0 && comb.uiNumInverter3 != 0)
                        validCombs.Add(comb);
                }
            }
            return validCombs.ToArray();
        }

        /// <summary>
        /// Only with the VDE-AR-N 4105 guideline are the 1-, 2- and 3-type lists filtered;
        /// otherwise the results pass unchanged.
        /// </summary>
        private MyTypes.BestCombinations FilterVdeArNEntries(MyTypes.BestCombinations finalEntry, int iNumInv)
        {
            if (ActiveGuideline is VdeArN4105Guideline)
            {
                finalEntry.bc1 = FilterCombinationsOf1Inverter(finalEntry.bc1);
                finalEntry.bc2 = FilterCombinationsOf2Inverter(finalEntry.bc2);
                finalEntry.bc3 = FilterCombinationsOf3Inverter(finalEntry.bc3);
            }
            return finalEntry;
        }
        /// <summary>
        /// Nominal power text such as "4600 W" is parsed as watts, multiplied by the count and
        /// divided by 1000. Example: 3 × 4600 W is 13.8, which is not greater than the 13.8f limit,
        /// so such an entry skips the count check.
        /// </summary>
        private double SumkVA1(MyTypes.CombinationsOf1Inverter entry)
        {
            double sum = 0.0;
            sum+=double.Parse(wrParam.WRds[(int)entry.uiInverterId].strNomPower.Replace(" W",""))*entry.uiNumInverter;
            return sum / 1000;
        }

        private double SumkVA2(MyTypes.CombinationsOf2Inverter entry)
        {
            double sum = 0.0;
            sum+=double.Parse(wrParam.WRds[(int)entry.uiInverterId1].strNomPower.Replace(" W",""))*entry.uiNumInverter1;
            sum+=double.Parse(wrParam.WRds[(int)entry.uiInverterId2].strNomPower.Replace(" W",""))*entry.uiNumInverter2;
            return sum / 1000;
        }
        private double SumkVA3(MyTypes.CombinationsOf3Inverter entry)
        {
            double sum = 0.0;
            sum+=double.Parse(wrParam.WRds[(int)entry.uiInverterId1].strNomPower.Replace(" W",""))*entry.uiNumInverter1;
            sum+=double.Parse(wrParam.WRds[(int)entry.uiInverterId2].strNomPower.Replace(" W",""))*entry.uiNumInverter2;
            sum+=double.Parse(wrParam.WRds[(int)entry.uiInverterId3].strNomPower.Replace(" W",""))*entry.uiNumInverter3;
            return sum / 1000;
        }

        /// <summary>
        /// Event for GetListOfCombinations worker thread.
        /// </summary>
        /// <param name="source">Sender of the event.</param>
        /// <param name="e">The  event itsself.</param>
        public void OnWorkerThreadTimer(Object source, EventArgs e)
        {
	        // Each tick moves the progress bar, and the professional form's progress while it is
	        // open.
	        myCalcForm.NextBar();
	        if(profform!=null)
	        {
		        profform.Step();
	        }
	        // The flag polled depends on the run: the full search reports through IsPossFinished,
	        // sub-combination runs through IsCombFinished.
	        if( (bIsCalcPoss == true && MultipleConfigurations.GetIsPossFinished() == true) ||
	            (bIsCalcPoss == false && MultipleConfigurations.GetIsCombFinished() == true))
	        {
	            // The control was disabled by the caller of the run; it is enabled again and the
	            // progress form is hidden.
	            myCalcForm.Visible=false;
                myCalcForm.bar.Value=0;
		        this.Enabled=true;
		        if(profform!=null)
		        {
                    profform.SetProfDimEnabled();
		        }
		        // The timer and the run flag are stopped before the handlers run, because
		        // SetNumModTry may start the next search run and set them again.
		        workerThreadTimer.Stop();
		        bCalcWorkerThread=false;
                if(bIsCalcPoss==true)
		        {

                    MyTypes.BestCombinations bestCombi;
                    int iNumInv;
			        // The full-search results are filtered by the guideline and sent to the main
			        // panel, to the search step or to the professional form.
			        MultipleConfigurations.GetStaticGetPossibleConfData(out bestCombi,out iNumInv);
					bestCombi = FilterVdeArNEntries(bestCombi, iNumInv);
					if (bIsMainForm)
			        {
				        if(bIsSearchCalc==false)
				        {
			        		SetMainForm(bestCombi, iNumInv);
				        }
				        else
				        {
                            SetNumModTry(bestCombi, iNumInv);
				        }
			        }
			        else
			        {
                        SetProfForm(bestCombi, iNumInv);
			        }
		        }
		        else
		        {
                    int iIndex;
                    int iNumInv;
                    MyTypes.SortFinalEntry[] finalEntry;
                    MyTypes.SortEntry sse;
                    // The fourth value comes back as iSubIndex, stored by
                    // SetStaticDataForGetCombnInv, and is passed to the callbacks as the
                    // sub-index.
                    MultipleConfigurations.GetStaticDataForGetCombnInv(out finalEntry, out sse, out iIndex, out iNumInv);
                    
                    if (bIsMainForm)
			        {
                        GetSubCombinationDataCallback(finalEntry, sse, iIndex, iNumInv);
			        }
			        else
			        {
                        GetListOfSubCombinationsCallback(finalEntry, sse, iIndex, iNumInv);
			        }
		        }
		        // The recalculation that Open starts has shown its result with the restored cable values.
		        Form1.bOpenfile = false;
	        }
        }

        public void Setse(MyTypes.BestCombinations bestCombi, int iNumInv)
        {
            int i;
            // Every non-zero result is added with its inverter ids (unused ids as 0) and its type
            // count; 2- and 3-type results are added only if that many types were requested. The
            // sorted array replaces se.
            MyTypes.SortCombinations sortCombinations = new MyTypes.SortCombinations();
            sortCombinations.Reset();

            for (i = 0; i < bestCombi.bc1.Length; i++)
            {
                if (bestCombi.bc1[i].ulConfigurationValue1 != 0)
                    sortCombinations.Add(
                        bestCombi.bc1[i].uiInverterId, 
                        0, 0, 
                        1, 
                        bestCombi.bc1[i].ulConfigurationValue1
                    );

            }

            if (iNumInv > 1)
            {
                for (i = 0; i < bestCombi.bc2.Length; i++)
                {
                    if (bestCombi.bc2[i].ulCombinationValue != 0)
                        sortCombinations.Add(
                            bestCombi.bc2[i].uiInverterId1,
                            bestCombi.bc2[i].uiInverterId2,
                            0, 2,
                            bestCombi.bc2[i].ulCombinationValue
                            );
                }
            }
            if (iNumInv > 2)
            {
                for (i = 0; i < bestCombi.bc3.Length; i++)
                {
                    if (bestCombi.bc3[i].ulCombinationValue != 0)
                        sortCombinations.Add(
                            bestCombi.bc3[i].uiInverterId1,
                            bestCombi.bc3[i].uiInverterId2,
                            bestCombi.bc3[i].uiInverterId3,
                            3,
                            bestCombi.bc3[i].ulCombinationValue
                        );
                }
            }
            sortCombinations.CreateSortedArray();
            sortCombinations.GetArray(out se);
        }
        /// <summary>
        /// Sets the combinations of the main formular.
        /// </summary>
        /// <param name="bestCombi">The best combinations of each inverter.</param>
        /// <param name="iNumInv">Number of inverter to combinate.(1-3)</param>
        public void SetMainForm(MyTypes.BestCombinations bestCombi, int iNumInv)
        {
            // Shows entry 0 of the new sorted list with its first sub-entry; SetConfiguration
            // reports an error if the list is empty.
            Setse(bestCombi, iNumInv);
            SetConfiguration(0, 0);
        }

        /// <summary>
        /// Sets the combinations of the profesional formular.
        /// </summary>
        /// <param name="bestCombi">The best combinations of each inverter.</param>
        /// <param name="iNumInv">Number of inverter to combinate.(1-3)</param>
        public void SetProfForm(MyTypes.BestCombinations bestCombi,int iNumInv)
        {
            int i;
            string[] alPublicProfData;
            Setse(bestCombi, iNumInv);
            // One line per entry: the inverter names joined with " + ", as many as the entry has
            // types.
            alPublicProfData = new string[this.se.Length];
            for(i=0;i<this.se.Length;i++)
	        {
		        if(this.se[i].uiValidEntries==3)
		        {
			        alPublicProfData[i]=wrParam.WRds[(int)se[i].uiInv1].WRName+" + "+wrParam.WRds[(int)se[i].uiInv2].WRName+" + "+wrParam.WRds[(int)se[i].uiInv3].WRName;
		        }
		        else if (se[i].uiValidEntries==2)
		        {
			        alPublicProfData[i]=wrParam.WRds[(int)se[i].uiInv1].WRName+" + "+wrParam.WRds[(int)se[i].uiInv2].WRName;
		        }
		        else
		        {
			        alPublicProfData[i]=wrParam.WRds[(int)se[i].uiInv1].WRName;
		        }
	        }
        	
	        profform.buttonList1.SetButtons(alPublicProfData);
	        profform.SetProfDimEnabled();
        }

        /// <summary>
        /// Starts worker thread searching for subcombinations.
        /// </summary>
        /// <param name="iIndex">Selected list entry.</param>
        /// <remarks>Intended to be called from profesional mode.</remarks>
        public void GetListOfSubCombinations(int iIndex)
        {
        	
	        // Starts the worker for the sub-combinations of entry iIndex with sub-index 0; the
	        // worker used depends on the entry's type count. bIsMainForm false sends the result to
	        // GetListOfSubCombinationsCallback.
	        MyTypes.SortEntry sse= this.se[iIndex];
	        MultipleConfigurations.SetStaticDataForGetCombnInv(this.uiRemNumModules,sse,iIndex,0);
	        MultipleConfigurations.SetIsCombFinished(false);
            if( this.se[iIndex].uiValidEntries == 3 )
	        {
		        myThreadStart = new ThreadStart(MultipleConfigurations.GetCombinationsOf3Inv);
	        }
	        else if( this.se[iIndex].uiValidEntries == 2 )
	        {
		        myThreadStart = new ThreadStart(MultipleConfigurations.GetCombinationsOf2Inv);
	        }
	        else
	        {
		        myThreadStart = new ThreadStart(MultipleConfigurations.GetCombinationsOf1Inv);
	        }
  	        myThread = new Thread(myThreadStart);
	        myThread.Start();
	        bCalcWorkerThread=true;
	        bIsMainForm=false;
	        bIsCalcPoss=false;
	        workerThreadTimer.Start();
        }

        /// <summary>
        /// Handles the end of GetListOfSubCombinations: hands the sub-combinations to the
        /// professional form, one line per inverter type.
        /// </summary>
        public void GetListOfSubCombinationsCallback(MyTypes.SortFinalEntry[] finalEntry,MyTypes.SortEntry sortentry,int iIndex,int iSubIndex)
        {
            MyTypes.SortFinalEntry[] validEntries = FilterVdeArNEntries(finalEntry, sortentry);
            int[] iSubIndices = new int[validEntries.Length];
            string[] strLines1 = new string[validEntries.Length];
            string[] strLines2 = new string[validEntries.Length];
            string[] strLines3 = new string[validEntries.Length];
            // Each line is "count x name: modules Module x strings Strings" with localized words.
            // The third line is built even for entries with fewer types; profform gets the type
            // count with the lines. Array.IndexOf compares the structs by value, so equal entries
            // map to the first matching position.
            for (int i = 0; i < validEntries.Length; i++)
            {
                // SetConfiguration takes the position in the unfiltered list.
                iSubIndices[i] = Array.IndexOf(finalEntry, validEntries[i]);
                strLines1[i] = GetSubCombinationText(sortentry.uiInv1, validEntries[i].uiNumInverter1, validEntries[i].uiNumModules1, validEntries[i].uiNumStrings1);
                strLines2[i] = GetSubCombinationText(sortentry.uiInv2, validEntries[i].uiNumInverter2, validEntries[i].uiNumModules2, validEntries[i].uiNumStrings2);
                strLines3[i] = GetSubCombinationText(sortentry.uiInv3, validEntries[i].uiNumInverter3, validEntries[i].uiNumModules3, validEntries[i].uiNumStrings3);
            }
            profform.SetSubCombinations(iIndex, iSubIndices, (int)sortentry.uiValidEntries, strLines1, strLines2, strLines3);
        }

        /// <summary>
        /// Example: 2, an inverter named A, 10 and 3 give "2 x A: 10 &lt;module label&gt; x 3
        /// &lt;strings label&gt;".
        /// </summary>
        private string GetSubCombinationText(uint uiInvId, uint uiNumInverter, uint uiNumModules, uint uiNumStrings)
        {
            return uiNumInverter + " x " + wrParam.WRds[(int)uiInvId].WRName + ": " + uiNumModules + " " + StaticMethods.rm.GetString("LabelModule", StaticMethods.culture)
                + " x " + uiNumStrings + " " + StaticMethods.rm.GetString("Strings", StaticMethods.culture);
        }

        /// <summary>
        /// Filters sub-combinations by the same VDE-AR-N 4105 rule as the full-search filters, but
        /// through the inverter ids of the sort entry; unlike those, it keeps entries with zero
        /// counts.
        /// </summary>
        private MyTypes.SortFinalEntry[] FilterVdeArNEntries(MyTypes.SortFinalEntry[] finalEntry, MyTypes.SortEntry sortentry)
        {
            if (!(ActiveGuideline is VdeArN4105Guideline))
            {
                return finalEntry;
            }
            
            var validEntries = new System.Collections.Generic.List<MyTypes.SortFinalEntry>();
            foreach (var entry in finalEntry)
            {
                // An entry whose three inverter ids are all single-phase is kept without the power
                // check.
                if (this.EntryHasOnly1PhaseInverters(entry, sortentry))
                {
                    validEntries.Add(entry);
                }
                else if (SumkVA(entry, sortentry) > 13.8f)
                {
                    long count = 0;
                    if (wrParam.WRds[(int)sortentry.uiInv1].P3 == false)
                    {
                        if (wrParam.WRds[(int)sortentry.uiInv1].P2)
                        {
                            count += 2 * entry.uiNumInverter1;
                        }
                        else
                        {
                            count += entry.uiNumInverter1;
                        }
                    }
                    if (wrParam.WRds[(int)sortentry.uiInv2].P3 == false)
                    {
                        if (wrParam.WRds[(int)sortentry.uiInv2].P2)
                        {
                            count += 2 * entry.uiNumInverter2;
                        }
                        else
                        {
                            count += entry.uiNumInverter2;
                        }
                    }
                    if (wrParam.WRds[(int)sortentry.uiInv3].P3 == false)
                    {
                        if (wrParam.WRds[(int)sortentry.uiInv3].P2)
                        {
                            count += 2 * entry.uiNumInverter3;
                        }
                        else
                        {
                            count += entry.uiNumInverter3;
                        }
                    }
                    if (!(count > 3))
                    {
                        validEntries.Add(entry);
                    }
                }
                else
                {
                    // <= 13.8 not containing any check 
                    validEntries.Add(entry);
                }
            }
            return validEntries.ToArray();
        }

		/// <summary>
		/// True when none of the three ids of the sort entry refers to a two- or three-phase
		/// inverter; the entry itself is not read.
		/// </summary>
		private bool EntryHasOnly1PhaseInverters(MyTypes.SortFinalEntry entry, MyTypes.SortEntry sortentry)
		{
            return !wrParam.WRds[(int)sortentry.uiInv1].P2 &&
		           !wrParam.WRds[(int)sortentry.uiInv1].P3 &&
		           !wrParam.WRds[(int)sortentry.uiInv2].P2 &&
		           !wrParam.WRds[(int)sortentry.uiInv2].P3 &&
		           !wrParam.WRds[(int)sortentry.uiInv3].P2 &&
		           !wrParam.WRds[(int)sortentry.uiInv3].P3;
		}

        /// <summary>
        /// Total nominal power in kVA over the three types of the sort entry, each weighted by the
        /// entry's count.
        /// </summary>
        private double SumkVA(MyTypes.SortFinalEntry entry,MyTypes.SortEntry sortentry)
        {
            double sum = 0.0;
            sum+=double.Parse(wrParam.WRds[(int)sortentry.uiInv1].strNomPower.Replace(" W",""))*entry.uiNumInverter1;
            sum+=double.Parse(wrParam.WRds[(int)sortentry.uiInv2].strNomPower.Replace(" W",""))*entry.uiNumInverter2;
            sum+=double.Parse(wrParam.WRds[(int)sortentry.uiInv3].strNomPower.Replace(" W",""))*entry.uiNumInverter3;
            return sum / 1000;
        }

        /// <summary>
        /// Starts the get config data for specific
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="iSubIndex"></param>
        /// <returns></returns>
        public bool GetSubCombinationData(int iIndex,int iSubIndex)
        {
            // An index past the end of se, including an empty se, returns false and starts
            // nothing.
            if(iIndex>=se.Length)
            {
                return false;
            }
            
            MyTypes.SortEntry sse= this.se[iIndex];
            // The sub-index is stored with the request and comes back to
            // GetSubCombinationDataCallback when the timer sees the worker finish.
            MultipleConfigurations.SetStaticDataForGetCombnInv(this.uiRemNumModules,sse,iIndex,iSubIndex);
            MultipleConfigurations.SetIsCombFinished(false);
            if( this.se[iIndex].uiValidEntries == 3 )
            {
                myThreadStart = new ThreadStart(MultipleConfigurations.GetCombinationsOf3Inv);
            }
            else if( this.se[iIndex].uiValidEntries == 2 )
            {
                myThreadStart = new ThreadStart(MultipleConfigurations.GetCombinationsOf2Inv);
            }
            else
            {
                myThreadStart = new ThreadStart(MultipleConfigurations.GetCombinationsOf1Inv);
            }

            myThread = new Thread(myThreadStart);
            myThread.Start();
            bCalcWorkerThread=true;
            bIsMainForm=true;
            bIsCalcPoss=false;
            workerThreadTimer.Start();
            return true;
        }

        /// <summary>
        /// Handles the Endtask of GetCombinationsOfNInv
        /// </summary>
        /// <param name="finalEntry">The the list with the results.</param>
        /// <param name="sortentry">The selected inverter combination.</param>
        /// <param name="iIndex">Selected list entry.</param>
        /// <param name="iSubIndex">Selected subentry.</param>
        public void GetSubCombinationDataCallback(MyTypes.SortFinalEntry[] finalEntry,MyTypes.SortEntry sortentry,int iIndex,int iSubIndex)
        {
            // Builds the layout lists of every inverter first, so SetConfigurationOutput can look
            // up dimensioning ratios and power.
            MyTypes.SortFinalEntry myfinalEntry=new MyTypes.SortFinalEntry();
            uint[] uiInvIds;
            int iValidEntries=0;
            uiInvIds = new uint[3];

			ArrayList[] combinations;
			CreateInverterCombinationsArray(out combinations);

            if(sortentry.uiValidEntries<3)
            {
	            // A sub-index past the results shows nothing; for fewer than three types only the
	            // used ids are filled, the others stay 0.
	            if(iSubIndex<finalEntry.Length)
	            {
		            iValidEntries=(int)se[iIndex].uiValidEntries;
		            uiInvIds[0]=se[iIndex].uiInv1;
		            if(sortentry.uiValidEntries==2)
		            {
			            uiInvIds[1]=se[iIndex].uiInv2;
		            }
		            myfinalEntry=finalEntry[iSubIndex];
		            SetConfigurationOutput(myfinalEntry,uiInvIds,(int)sortentry.uiValidEntries,combinations);
	            }
            }
            else
            {
	            if(iSubIndex<finalEntry.Length)
	            {
                    myfinalEntry = finalEntry[iSubIndex];
		            iValidEntries=(int)se[iIndex].uiValidEntries;
		            uiInvIds[0]=se[iIndex].uiInv1;
		            uiInvIds[1]=se[iIndex].uiInv2;
		            uiInvIds[2]=se[iIndex].uiInv3;
		            SetConfigurationOutput(myfinalEntry,uiInvIds,(int)sortentry.uiValidEntries,combinations);
	            }
            }
        }
        
        private void CreateInverterCombinationsArray(out ArrayList[] combinations)
        {
            // One list per WRds entry, indexed by inverter id, holding its possible layouts; an
            // inverter with no string range keeps a null entry. The cos phi choice matches
            // MyCalcBestValues.
            combinations=new ArrayList[wrParam.WRds.Count];
	        for(int i=0;i<wrParam.WRds.Count;i++)
	        {
                if (ActiveGuideline is VdeArN4105Guideline)
                {
					float cosPhi = 1;
					if (_cancelCosPhi)
					{
						cosPhi = ActiveGuideline.CosPhi;
					}
					else if (_lastComputedAcPower > 0)
					{
						cosPhi = this.ActiveGuideline.GetCosPhiWithPowerReduction(_lastComputedAcPower);
					}
					
                     BasicConfigAlg.GetValues(out this.values, this.wrParam, i, false, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex), cosPhi);
                }
                else
                {
                     BasicConfigAlg.GetValues(out this.values, this.wrParam, i, false, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex),ActiveGuideline.CosPhi);
                }
		        uint uiMinStrings, uiMaxStrings;
		        if(BasicConfigAlg.GetPossibleStrings(this.values, out uiMinStrings, out uiMaxStrings))
		        {
			        combinations[i]=new ArrayList();
		            BasicConfigAlg.GetInverterConfigurations(uiMinStrings, uiMaxStrings, this.values, ref combinations[i]);
		        }
	        }
        }

        private bool GetDimRelAndVoltage(uint uiInverterId, uint uiNumInverter, uint uiNumModules, uint uiNumStrings, out uint uiVoltage, out uint uiDimRel, out ulong ulPower, ArrayList[] combinations)
        {
            int i;

            // All outputs start at 0, and stay 0 (with false returned) if no layout matches; the
            // callers do not check the result.
            uiVoltage=uiDimRel=(uint)(ulPower=0);
            for(i=0;i<combinations[uiInverterId].Count;i++)
            {
                // A layout matches on modules per string and string count; the inverter count is
                // not part of the match.
                if(((MyTypes.InverterConfigurationsArrayStruct)combinations[uiInverterId][i]).uiNumModules==uiNumModules&&((MyTypes.InverterConfigurationsArrayStruct)combinations[uiInverterId][i]).uiNumStrings==uiNumStrings)
                {
                    uiVoltage=((MyTypes.InverterConfigurationsArrayStruct)combinations[uiInverterId][i]).uiUMpp;
                    // The ratio is rounded to whole percent with Math.Round's default to-even
                    // rule, e.g. 97.6 gives 98 and 96.5 gives 96.
                    uiDimRel=(uint)Math.Round((double)((MyTypes.InverterConfigurationsArrayStruct)combinations[uiInverterId][i]).fDimRelation,0);
                    ulPower=((MyTypes.InverterConfigurationsArrayStruct)combinations[uiInverterId][i]).ulPower;
                    return true;
                }
            }
            return false;
        }

        #endregion

        public void ChangeModules()
        {
            // The current selections are kept so they can be selected again after the data set is
            // reloaded.
            string strOldCountry, strOldCity, strOldManufacturer, strOldModule;
            int i;
            strOldCountry=singelInvPanel1.CountryCombo.Text;
	        strOldCity=singelInvPanel1.LocationCombo.Text;
            strOldManufacturer=singelInvPanel1.ManufacturerCombo.Text;
            strOldModule=singelInvPanel1.ModuleNameCombo.Text;

            ModuleBearbeiten mb=new ModuleBearbeiten(dsConfigurator,strPath_fdata,strOldManufacturer,strOldModule);
	        // Prevents recalculation while the dialog and the rebinding change the combos; cleared
	        // again at the end, whether or not the dialog was confirmed.
	        bStartup=true;
            if(mb.ShowDialog()==DialogResult.OK)
            {
	            // The parent reloads the data from disk into the static data set, which is then
	            // bound to the combos again.
	            myParentform.LoadXmlData(out dsConfigurator,false);
                SetMyXmlData();
	            singelInvPanel1.CountryCombo.SelectedIndex=singelInvPanel1.CountryCombo.FindString(strOldCountry);
	            singelInvPanel1.LocationCombo.SelectedIndex=singelInvPanel1.LocationCombo.FindString(strOldCity);
	            strNewModule=mb.strModulename;
	            bNewModuleSet=true;
                // Setting SelectedIndex to its current value raises no change event, so when the
                // manufacturer is unchanged the module list is refilled directly.
                if(singelInvPanel1.ManufacturerCombo.SelectedIndex==singelInvPanel1.ManufacturerCombo.FindString(mb.strManufacturer))
                {
                    ChangeM();
                }
                else
                {
                    singelInvPanel1.ManufacturerCombo.SelectedIndex=singelInvPanel1.ManufacturerCombo.FindString(mb.strManufacturer);
                }
                if(this.singelInvPanel1.ModuleNameCombo.SelectedIndex==singelInvPanel1.ModuleNameCombo.FindString(mb.strModulename))
                {
                    // ChangeM cleared the flag; set again, the refill keeps the edited module.
                    bNewModuleSet=true;
                    ChangeM();
                }
                else
                {
                    singelInvPanel1.ModuleNameCombo.SelectedIndex=singelInvPanel1.ModuleNameCombo.FindString(mb.strModulename);
	            }

	            // after a module change, remove favorites whose manufacturer or module no longer exists
                for(i=0;i<this.singelInvPanel1.cmbModFav.Items.Count;i++)
                {
                    // Favorites have the form "manufacturer -- module" and are split at the first
                    // " -- ". Quotes are doubled to escape them in the DataTable.Select filter.
                    string fav = singelInvPanel1.cmbModFav.Items[i].ToString();
                    string strManuID=fav.Remove(fav.IndexOf(" -- "));
                    string strModID=fav.Remove(0,fav.IndexOf(" -- ")+4);

                    string expr1 = "HerstellerID = '"+strManuID.Replace("'","''")+"'";
                    string expr2 = " ModulID = '"+strModID.Replace("'","''")+"'";
                    DataRow[] foundManu = dsConfigurator.Tables["Modul"].Select(expr1);
                    DataRow[] foundMod = dsConfigurator.Tables["Modul"].Select(expr1 + " AND" + expr2);
                    if ((foundManu == null) || (foundManu.Length < 1))
                    {
                        // The favorite is removed at the same position from both panels' favorite
                        // combos, and i steps back so the next item is not skipped.
                        singelInvPanel1.cmbModFav.Items.Remove(singelInvPanel1.cmbModFav.Items[i]);
                        singelInvPanel1.mcBrother.cmbModFav.Items.Remove(singelInvPanel1.mcBrother.cmbModFav.Items[i]);
                        i--;
                    }
                    else
                    {
                        // filter modulename also
                        if ((foundMod == null) || (foundMod.Length < 1))
                        {
                            singelInvPanel1.cmbModFav.Items.Remove(singelInvPanel1.cmbModFav.Items[i]);
                            singelInvPanel1.mcBrother.cmbModFav.Items.Remove(singelInvPanel1.mcBrother.cmbModFav.Items[i]);
                            i--;
                        }
                    }
                }
	        }
	        bStartup=false;
        }

        public void ChangeLocation()
        {
            int i;
            LocationDB lb=new LocationDB(dsConfigurator,strPath_fdata); 
            
           
            bStartup=true;
            if(lb.ShowDialog()==DialogResult.OK)
            {
                // The multi panel's country and location are selected by display text before the
                // reload.
                for (i = 0; i < modCalc1.CountryCombo2.Items.Count; i++)
                {
                    if (modCalc1.CountryCombo2.GetItemText(modCalc1.CountryCombo2.Items[i]).CompareTo(lb.strCountry) == 0)
                    {
                        modCalc1.CountryCombo2.SelectedIndex = i;
                        break;
                    }
                }
                for (i = 0; i < modCalc1.LocationCombo2.Items.Count; i++)
                {
                    if (modCalc1.LocationCombo2.GetItemText(modCalc1.LocationCombo2.Items[i]).CompareTo(lb.strTown) == 0)
                    {
                        modCalc1.LocationCombo2.SelectedIndex = i;
                        break;
                    }
                }
	        
                // After reloading and rebinding, the single panel selects the new country and town
                // by prefix; the multi panel's location takes the same index, since ChangeC fills
                // both lists in the same order.
                myParentform.LoadXmlData(out dsConfigurator,false);
                SetMyXmlData();
                singelInvPanel1.CountryCombo.SelectedIndex=singelInvPanel1.CountryCombo.FindString(lb.strCountry);
                singelInvPanel1.LocationCombo.SelectedIndex=singelInvPanel1.LocationCombo.FindString(lb.strTown);
                modCalc1.LocationCombo2.SelectedIndex=singelInvPanel1.LocationCombo.FindString(lb.strTown);
	        }
            bStartup=false;
	
        }

        public void ChParam()
        {
	        // Shows the parameter dialog modeless; edits come back through ParamChanged.
	        if(bShowParam==false)
	        {
	            editparamdlg.Show();
	        }
	        else 
	        {
	            bShowParam=true;
	            editparamdlg.SetVisible();
	        }
        }

        #region ParamChanged
        public void ParamChanged()
        {
	        // Reads the edited parameters, then recalculates the single inverter with them.
	        editparamdlg.GetData();
	        UpdateSingleInverter();
        }
        #endregion

        private uint GetNumInverter()
        {
            uint i = 0;
            // Number of checked inverters in the multi panel's list; 0 blocks the multi-inverter
            // calculation.
            foreach (ListViewItem listViewItem in modCalc1.GRInvListView.Items)
            {
                if (listViewItem.Checked == true)
                {
                    ++i;
                }
            }
            return i;
        }

        public void GetCfgData(out uint uiOutStatus, out string strOutSWRName,out string strOutModManufacturer,out string strOutModuleName,out string strOutCountry,out string strOutCity,out int iModTempMax,out int iModTempMin,out uint uiOutMountIndex,out uint uiOutDiffSouthIndex,out uint uiOutAzimutIndex,out uint uiOutSingleInvSelMod,out uint uiOutSingleInvSelStr,out uint uiOutMultiInvNumModules,out uint uiOutMultiNumComb,out string strOutC1Name,out uint uiOutC1NumInv,out uint uiOutC1NumMod,out uint uiOutC1NumStr,out string strOutC2Name,out uint uiOutC2NumInv,out uint uiOutC2NumMod,out uint uiOutC2NumStr,out string strOutC3Name,out uint uiOutC3NumInv,out uint uiOutC3NumMod,out uint uiOutC3NumStr,out string[] OutLargeCheckedWRs)
        {
            // Collects the current state for saving: the selections, direction and tilt indexes,
            // the single matrix layout from slot 0, the module count, the slot values and the
            // checked inverter names.
            uiOutStatus=uiStatus;
            strOutSWRName=singelInvPanel1.InverterCombo.Text;
            strOutModManufacturer=singelInvPanel1.ManufacturerCombo.Text;
            strOutModuleName=singelInvPanel1.ModuleNameCombo.Text;
            strOutCountry=singelInvPanel1.CountryCombo.Text;
            strOutCity=singelInvPanel1.LocationCombo.Text;

            // The module temperatures are returned as fixed values, not taken from the weather
            // data.
            iModTempMax = 70;
            iModTempMin = -10; 

            uiOutMountIndex=(uint)(singelInvPanel1.MountCombo.SelectedIndex);
            uiOutDiffSouthIndex=(uint)(this.singelInvPanel1.abwS.SelectedIndex);
            uiOutAzimutIndex=(uint)(singelInvPanel1.azimut.SelectedIndex);
            uiOutSingleInvSelMod=uiPublicModules[0];
            uiOutSingleInvSelStr=uiPublicStrings[0];
            // The module field must hold a number here, or uint.Parse throws.
            uiOutMultiInvNumModules=uint.Parse(this.modCalc1.NumModules.Text);
            uiOutMultiNumComb=uiPublicNumValidInvs;
            strOutC1Name=strPublicInvNames[0];
            uiOutC1NumInv=uiPublicNumInvs[0];
            uiOutC1NumMod=uiPublicModules[0];
            uiOutC1NumStr=uiPublicStrings[0];
            strOutC2Name=strPublicInvNames[1];
            uiOutC2NumInv=uiPublicNumInvs[1];
            uiOutC2NumMod=uiPublicModules[1];
            uiOutC2NumStr=uiPublicStrings[1];
            strOutC3Name=strPublicInvNames[2];
            uiOutC3NumInv=uiPublicNumInvs[2];
            uiOutC3NumMod=uiPublicModules[2];
            uiOutC3NumStr=uiPublicStrings[2];

            int maxSelectedInverters = (int)this.GetNumInverter();

            // Checked names are collected in list order.
            OutLargeCheckedWRs = new string[maxSelectedInverters];
            int j = 0;
            foreach (ListViewItem listViewItem in modCalc1.GRInvListView.Items)
            {
                if (listViewItem.Checked == true)
                {
                    OutLargeCheckedWRs[j] = listViewItem.Text;
                    ++j;
                }
            }

            iModTempMax = 70;
            iModTempMin = -10;
        }

        public bool SetCfgData(uint uiInStatus, string strInSWRName,string strInModManufacturer,string strInModuleName,string strInCountry,string strInCity,uint uiInMountIndex,uint uiInDiffSouthIndex,uint uiInAzimutIndex,uint uiInSingleInvSelMod,uint uiInSingleInvSelStr,uint uiInMultiInvNumModules,uint uiInMultiNumComb,string strInC1Name,uint uiInC1NumInv,uint uiInC1NumMod,uint uiInC1NumStr,string strInC2Name,uint uiInC2NumInv,uint uiInC2NumMod,uint uiInC2NumStr,string strInC3Name,uint uiInC3NumInv,uint uiInC3NumMod,uint uiInC3NumStr,string[] InLargeCheckedWRs)
        {
            // Every value is checked before anything is changed: names must exist in wrParam or
            // the data set, the mount index must be 0 to 3, the direction index 0 to 360 (the 361
            // entries) and the tilt index 0 to 90; combination names may also be empty.
            int i;
            double val,val2,val3;

            //First check the values
	        if( !StaticMethods.WRNameOk(strInSWRName,wrParam) ||
	            !StaticMethods.CountryAndCityOk(strInCountry,strInCity,dsConfigurator) ||
	            !StaticMethods.ManufacturerAndModuleNameOk(strInModManufacturer,strInModuleName,dsConfigurator) ||
	            uiInMountIndex > 3 ||
	            uiInDiffSouthIndex > 360 ||
	            uiInAzimutIndex > 90 ||
	            !StaticMethods.WRNameEmptyOrOk(strInC1Name,wrParam) ||
	            !StaticMethods.WRNameEmptyOrOk(strInC2Name,wrParam) ||
	            !StaticMethods.WRNameEmptyOrOk(strInC3Name,wrParam))
	        {
		        return false;
	        }

		    // Load values in form
		    uiPublicNumValidInvs=uiInMultiNumComb;
		    // The inverter is selected by prefix; the module and city are queued as one-shot
		    // requests so the refills select them.
		    singelInvPanel1.InverterCombo.SelectedIndex=(singelInvPanel1.InverterCombo.FindString(strInSWRName));
		    bNewModuleSet=true;
		    strNewModule=strInModuleName;
		    // If the manufacturer is unchanged, no change event would fire, so ChangeM runs
		    // directly; the same holds for the country and ChangeC.
		    if(singelInvPanel1.ManufacturerCombo.SelectedIndex==singelInvPanel1.ManufacturerCombo.FindString(strInModManufacturer))
		    {
                this.ChangeM();
		    }
		    else
		    {
                singelInvPanel1.ManufacturerCombo.SelectedIndex=singelInvPanel1.ManufacturerCombo.FindString(strInModManufacturer);
		    }
		    bNewCitySet=true;
		    strNewCity=strInCity;
		    if(singelInvPanel1.CountryCombo.SelectedIndex==singelInvPanel1.CountryCombo.FindString(strInCountry))
		    {
                this.ChangeC();
		    }
		    else
		    {
                singelInvPanel1.CountryCombo.SelectedIndex=singelInvPanel1.CountryCombo.FindString(strInCountry);
		    }
		    singelInvPanel1.MountCombo.SelectedIndex=((int)uiInMountIndex);
		    singelInvPanel1.abwS.SelectedIndex=((int)uiInDiffSouthIndex);
		    singelInvPanel1.azimut.SelectedIndex=((int)uiInAzimutIndex);
	
		    // For status 1, the matrix button saved in the file is selected again after the
		    // recalculation below.
		    if(uiInStatus==1)
		    {
			    bNewModStrSet=true;
		    }

            this.uiSingleInvSelMod = uiInSingleInvSelMod;
		    this.uiSingleInvSelStr=uiInSingleInvSelStr;
	        // Recalculates the single inverter with the loaded settings; this runs only when
	        // bStartup is false.
	        UpdateSingleInverter();

	        // Test the Incombinations
		    for(i=0;i<InLargeCheckedWRs.Length;i++)
		    {
			    // Checked names are validated only now, so a false return here leaves the settings
			    // above already applied.
			    if(!StaticMethods.WRNameOk(InLargeCheckedWRs[i],wrParam))
			    {
				    return false;
			    }
		    }
			
		    ArrayList alSelectedInvs = new ArrayList();
		    for(i=0;i<InLargeCheckedWRs.Length;i++)
		    {
			    alSelectedInvs.Add(InLargeCheckedWRs[i]);
		    }
		    // Startup is false, so only the saved names are checked.
		    SetCheckedInv(alSelectedInvs, false);

		    this.modCalc1.NumModules.Text=uiInMultiInvNumModules.ToString();
            modCalc1.SetPowerFromNumMod();
		    iValidEntries=((int)uiInMultiNumComb);
			ArrayList[] combinations;
			// Layout lists of all inverters, needed to look up the dimensioning ratio of each
			// saved type.
			CreateInverterCombinationsArray(out combinations);
		    uint uiInvId,uiVoltage,uiDimRel;
		    ulong ulPower;

		    modCalc1.InvGroup1.Visible=false;
		    modCalc1.InvGroup2.Visible=false;
		    modCalc1.InvGroup3.Visible=false;

		    // The saved combination is shown only for status 2 and for as many types as were
		    // saved, using the same formulas as SetConfigurationOutput.
		    if(uiInMultiNumComb>0&&uiInStatus==2)
		    {
			    uiInvId=((uint)StaticMethods.GetInvId(strInC1Name,wrParam));
			    GetDimRelAndVoltage(uiInvId,uiInC1NumInv,uiInC1NumMod,uiInC1NumStr,out uiVoltage,out uiDimRel,out ulPower,combinations);
			    modCalc1.InvGroup1.Visible=true;
			    modCalc1.InvGroup1.Text=strInC1Name+" "+StaticMethods.rm.GetString("LabelDimRel",StaticMethods.culture)+" ("+uiDimRel+"%)";
			    modCalc1.NumInv1.Text=uiInC1NumInv.ToString();
			    modCalc1.NumMod1.Text=uiInC1NumMod.ToString();
			    modCalc1.NumStr1.Text=uiInC1NumStr.ToString();
			    modCalc1.NumPVMod1.Text=(uiInC1NumMod*uiInC1NumStr).ToString();
			    modCalc1.PVPower1.Text=ulPower.ToString()+" W";
			    val=(values.dUMpp25+values.dTCabs*(values.dHot-25+values.dTOffset))*uiInC1NumMod;
			    modCalc1.ActMpp1.Text=(Math.Round(val,0)).ToString()+" V";
			    val2=values.dUMpp25*uiInC1NumMod;
			    modCalc1.Mpp251.Text=Math.Round(val2,0)+" V";
			    val3 = (values.dUOcDegr25+values.dUOc25*values.dTC*0.01*(values.dCold-25))*uiInC1NumMod;
			    modCalc1.UllAct1.Text=Math.Round(val3,0)+" V";
			    modCalc1.MaxPVCur1.Text=(values.dISC*uiInC1NumStr).ToString("F2")+" A";

			    strPublicInvNames[0]=strInC1Name;
			    uiPublicNumInvs[0]=uiInC1NumInv;
			    uiPublicModules[0]=uiInC1NumMod;
			    uiPublicStrings[0]=uiInC1NumStr;
			    dPublicModCur[0]=values.dCurrentAtMpp;
			    dPublicModIsc[0]=values.dISC;
			    dPublicStrVol[0]=val;
                dPublicStrLL[0] = (values.dUOcDegr25 + values.dUOc25 * values.dTC * 0.01 * (values.dCold - 25)) * uiInC1NumMod;
			    bPublic3Phase[0]=wrParam.WRds[(int)uiInvId].P3;
			    bPublic2Phase[0]=wrParam.WRds[(int)uiInvId].P2;
			    dPublicMaxEff[0]=wrParam.WRds[(int)uiInvId].dMaxEff;
			    bPublicIsStrinCntrlWR[0]=wrParam.WRds[(int)uiInvId].bIsStringCntrlWR;
		    }

		    if(uiInMultiNumComb>1&&uiInStatus==2)
		    {
			    uiInvId=((uint)StaticMethods.GetInvId(strInC2Name,wrParam));
			    GetDimRelAndVoltage(uiInvId,uiInC2NumInv,uiInC2NumMod,uiInC2NumStr,out uiVoltage,out uiDimRel,out ulPower,combinations);
			    modCalc1.InvGroup2.Visible=true;
			    modCalc1.InvGroup2.Text=strInC2Name+" "+StaticMethods.rm.GetString("LabelDimRel",StaticMethods.culture)+" ("+uiDimRel+"%)";
			    modCalc1.NumInv2.Text=uiInC2NumInv.ToString();
			    modCalc1.NumMod2.Text=uiInC2NumMod.ToString();
			    modCalc1.NumStr2.Text=uiInC2NumStr.ToString();
			    modCalc1.NumPVMod2.Text=(uiInC2NumMod*uiInC2NumStr).ToString();
			    modCalc1.PVPower2.Text=ulPower.ToString()+" W";
			    val=(values.dUMpp25+values.dTCabs*(values.dHot-25+values.dTOffset))*uiInC2NumMod;
			    modCalc1.ActMpp2.Text=(Math.Round(val,0)).ToString()+" V";
			    val2=values.dUMpp25*uiInC2NumMod;
			    modCalc1.Mpp252.Text=Math.Round(val2,0)+" V";
			    val3 = (values.dUOcDegr25+values.dUOc25*values.dTC*0.01*(values.dCold-25))*uiInC2NumMod;
			    modCalc1.UllAct2.Text=Math.Round(val3,0)+" V";
			    modCalc1.MaxPVCur2.Text=(values.dISC*uiInC2NumStr).ToString("F2")+" A";

			    strPublicInvNames[1]=strInC2Name;
			    uiPublicNumInvs[1]=uiInC2NumInv;
			    uiPublicModules[1]=uiInC2NumMod;
			    uiPublicStrings[1]=uiInC2NumStr;
			    dPublicModCur[1]=values.dCurrentAtMpp;
			    dPublicModIsc[1]=values.dISC;
			    dPublicStrVol[1]=val;
                dPublicStrLL[1] = (values.dUOcDegr25 + values.dUOc25 * values.dTC * 0.01 * (values.dCold - 25)) * uiInC2NumMod;
			    bPublic3Phase[1]=wrParam.WRds[(int)uiInvId].P3;
			    bPublic2Phase[1]=wrParam.WRds[(int)uiInvId].P2;
			    dPublicMaxEff[1]=wrParam.WRds[(int)uiInvId].dMaxEff;
			    bPublicIsStrinCntrlWR[1]=wrParam.WRds[(int)uiInvId].bIsStringCntrlWR;
		    }

		    if(uiInMultiNumComb>2&&uiInStatus==2)
		    {
			    uiInvId=((uint)StaticMethods.GetInvId(strInC3Name,wrParam));
			    GetDimRelAndVoltage(uiInvId,uiInC3NumInv,uiInC3NumMod,uiInC3NumStr,out uiVoltage,out uiDimRel,out ulPower,combinations);
			    modCalc1.InvGroup3.Visible=true;
			    modCalc1.InvGroup3.Text=strInC3Name+" "+StaticMethods.rm.GetString("LabelDimRel",StaticMethods.culture)+" ("+uiDimRel+"%)";
			    modCalc1.NumInv3.Text=uiInC3NumInv.ToString();
			    modCalc1.NumMod3.Text=uiInC3NumMod.ToString();
			    modCalc1.NumStr3.Text=uiInC3NumStr.ToString();
			    modCalc1.NumPVMod3.Text=(uiInC3NumMod*uiInC3NumStr).ToString();
			    modCalc1.PVPower3.Text=ulPower.ToString()+" W";
			    val=(values.dUMpp25+values.dTCabs*(values.dHot-25+values.dTOffset))*uiInC3NumMod;
			    modCalc1.ActMpp3.Text=(Math.Round(val,0)).ToString()+" V";
			    val2=values.dUMpp25*uiInC3NumMod;
			    modCalc1.Mpp253.Text=Math.Round(val2,0)+" V";
				val3 = (values.dUOcDegr25+values.dUOc25*values.dTC*0.01*(values.dCold-25))*uiInC3NumMod;
			    modCalc1.UllAct3.Text=Math.Round(val3,0)+" V";
			    modCalc1.MaxPVCur3.Text=(values.dISC*uiInC3NumStr).ToString("F2")+" A";

			    strPublicInvNames[2]=strInC3Name;
			    uiPublicNumInvs[2]=uiInC3NumInv;
			    uiPublicModules[2]=uiInC3NumMod;
			    uiPublicStrings[2]=uiInC3NumStr;
			    dPublicModCur[2]=values.dCurrentAtMpp;
			    dPublicModIsc[2]=values.dISC;
			    dPublicStrVol[2]=val;
                dPublicStrLL[2] = (values.dUOcDegr25 + values.dUOc25 * values.dTC * 0.01 * (values.dCold - 25)) * uiInC3NumMod;
			    bPublic3Phase[2]=wrParam.WRds[(int)uiInvId].P3;
			    bPublic2Phase[2]=wrParam.WRds[(int)uiInvId].P2;
			    dPublicMaxEff[2]=wrParam.WRds[(int)uiInvId].dMaxEff;
			    bPublicIsStrinCntrlWR[2]=wrParam.WRds[(int)uiInvId].bIsStringCntrlWR;
		    }

		    // The loaded status decides which panel comes to the front and how the next buttons
		    // and the overview are set.
		    uiStatus=uiInStatus;
		    if(uiInStatus==0)
		    {
			    bNewModStrSet=false;
			    uiPublicNumValidInvs=0;
			    singelInvPanel1.pNext.Enabled=false;
                singelInvPanel1.lNext.Enabled = false;
                this.modCalc1.pictureBoxNext.Enabled = false;
                this.modCalc1.labelNext.Enabled = false;
			    singelInvPanel1.BringToFront();
	            bIsModCalc = false;
			    myParentform.ResetOverview(bIsModCalc);
		    }
		    else if(uiInStatus==1)
		    {
			    // Status 1 keeps the matrix restore request and uses one slot with a two-page
			    // overview.
			    bNewModStrSet=true;
			    uiPublicNumValidInvs=1;
			    singelInvPanel1.BringToFront();
			    bIsModCalc = false; 
			    myParentform.SetCableCalcValues();
			    myParentform.SetOverview(bIsModCalc, 2);
		    }
		    else if(uiInStatus==2)
		    {
			    bNewModStrSet=false;
			    // Status 2 uses the saved number of types and an overview of that count plus one
			    // pages.
			    uiPublicNumValidInvs=(uint)(iValidEntries);
			    singelInvPanel1.pNext.Enabled=false;
                singelInvPanel1.lNext.Enabled = false;
                this.modCalc1.pictureBoxNext.Enabled = true;
                this.modCalc1.labelNext.Enabled = true;
			    modCalc1.BringToFront();
			    bIsModCalc = true;
			    myParentform.SetCableCalcValues();
			    myParentform.SetOverview(bIsModCalc, (int)uiInMultiNumComb + 1);
		    }
		    return true;
        }

        /// <summary>
        /// Get a list of combinations for a selected inverter.
        /// </summary>
        /// <param name="uiInvId">The WRID.</param>
        /// <param name="alInvComb">The list of combinations (has to be deleted).</param>
        private void GetNumInvCombs(uint uiInvId,out ArrayList alInvComb)
        {
            MyTypes.Inverter myInverter = new MyTypes.Inverter(this.wrParam, StaticMethods.GetInvName((int)uiInvId,this.wrParam), this.singelInvPanel1.MountCombo.SelectedIndex, false);
            alInvComb = new ArrayList();
	        uint uiMinStrings,uiMaxStrings;
            // Computes the possible layouts of one inverter with the same cos phi rule as
            // MyCalcBestValues; the list stays empty if no string range exists.
            if(ActiveGuideline is VdeArN4105Guideline)
            {
				float cosPhi = 1;
				if (_cancelCosPhi)
				{
					cosPhi = ActiveGuideline.CosPhi;
				}
				else if (_lastComputedAcPower > 0)
				{
					cosPhi = this.ActiveGuideline.GetCosPhiWithPowerReduction(_lastComputedAcPower);
				}
				
                BasicConfigAlg.GetValues(out this.values, this.wrParam, (int)uiInvId, false, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex), cosPhi);
            }
            else
            {
                BasicConfigAlg.GetValues(out this.values, this.wrParam, (int)uiInvId, false, dsConfigurator, this, MyTypes.IrrTables.GetIrrValue(singelInvPanel1.abwS.SelectedIndex - 180, (uint)singelInvPanel1.azimut.SelectedIndex),ActiveGuideline.CosPhi);
            }
	        if(BasicConfigAlg.GetPossibleStrings(this.values,out uiMinStrings,out uiMaxStrings))
	        {
                BasicConfigAlg.GetInverterConfigurations(uiMinStrings, uiMaxStrings, this.values, ref alInvComb);
	        }
        }

        /// <summary>
        /// Get the min number of modules in a configuration for
        /// all configured inverters.
        /// </summary>
        /// <param name="uiInvId">The invertor will minimal number of modules.</param>
        /// <param name="uiNumModules">The mimimal number of modules.</param>
        private void GetMinPossible(out uint uiInvId, out uint uiNumModules)
        {
            ArrayList alInvComb;
	        float fPwr=0;
	        uiInvId=0;
            MyTypes.Inverter myInv;
            // Picks the checked inverter with the lowest nominal power; with equal power the first
            // one in the list wins. If none is checked, id 0 is used.
            foreach (ListViewItem listViewItem in modCalc1.GRInvListView.Items)
            {
	            if(listViewItem.Checked==true)
	            {
	                myInv = new MyTypes.Inverter(this.wrParam, listViewItem.Text, this.singelInvPanel1.MountCombo.SelectedIndex,false);
	                if (fPwr == 0 || fPwr > myInv.NominalLeistung)
		            {
		                fPwr = myInv.NominalLeistung;
		                uiInvId = myInv.uiInvId;
		            }
	            }
            }

            GetNumInvCombs(uiInvId, out alInvComb);
	        uiNumModules= 0;
            // Smallest modules × strings among that inverter's layouts, e.g. 8 × 2 = 16 and 10 × 1
            // = 10 give 10; 0 if it has no layouts.
            for (int i = 0; i < alInvComb.Count; i++)
            {
                uint uiTemp =
                    ((MyTypes.InverterConfigurationsArrayStruct)alInvComb[i]).uiNumModules *
                    ((MyTypes.InverterConfigurationsArrayStruct)alInvComb[i]).uiNumStrings;
                if (uiNumModules == 0 || uiNumModules > uiTemp)
                {
		            uiNumModules = uiTemp;
	            }
	        }
        }

        /// <summary>
        /// Get the max number of modules in a configuration for
        /// all configured inverters.
        /// </summary>
        /// <param name="uiInvId">The invertor will minimal number of modules.</param>
        /// <param name="uiNumModules">The maximal number of modules.</param>
        private void GetMaxPossible(out uint uiInvId, out uint uiNumModules)
        {
            ArrayList alInvComb;
	        float fPwr=0;
	        uiInvId=0;
	        uiNumModules=0;
            MyTypes.Inverter myInv;
            // Picks the checked inverter with the highest nominal power, then its largest modules
            // × strings.
            foreach (ListViewItem listViewItem in modCalc1.GRInvListView.Items)
            {
	            if(listViewItem.Checked==true)
	            {
	                myInv =
		                new MyTypes.Inverter(this.wrParam,
		                      listViewItem.Text,
		                      this.singelInvPanel1.MountCombo.SelectedIndex,
		                      false);
	                if (fPwr == 0 || fPwr < myInv.NominalLeistung)
	                {
		                fPwr = myInv.NominalLeistung;
		                uiInvId = myInv.uiInvId;
	                }
	            }
            }

            GetNumInvCombs(uiInvId, out alInvComb);
	        uiNumModules= 0;
            for (int i = 0; i < alInvComb.Count; i++)
            {
                uint uiTemp =
                    ((MyTypes.InverterConfigurationsArrayStruct)alInvComb[i]).uiNumModules *
                    ((MyTypes.InverterConfigurationsArrayStruct)alInvComb[i]).uiNumStrings;
		        if(uiNumModules==0||uiNumModules<uiTemp)
		        {
			        uiNumModules=uiTemp;
		        }
	        }
        }

        /// <summary>
        /// Sets the error text for missing system solutions and sets the missing
        /// module nums.
        /// </summary>
        private void SetErrorNoConfiguration()
        {
	        uint uiMinInvId, uiMaxInvId;
	        string strTemp;
	        // The requested count, then the smallest and largest totals possible for the checked
	        // inverters.
	        uiTryOptModules = uint.Parse(modCalc1.NumModules.Text);
	        GetMinPossible(out uiMinInvId, out uiTryMinModules);
	        GetMaxPossible(out uiMaxInvId, out uiTryMaxModules);
	        modCalc1.NoConfigText.Visible=true;


			// With integer division, a largest total of 1200 gives 1200 / 500 = 2, times 100 is
			// 200; a request above that shows the notice.
			if ((double)uiTryOptModules > ((uiTryMaxModules / Maxinverter) * 100) && uiTryMaxModules != 0)
	        {
                modCalc1.txtModCalcNotice.Visible = true;
	        }

	        // Without cbSymEinsp, fewer modules than the minimum is an error. With it, a smallest
	        // inverter that is not three-phase needs three times the minimum, e.g. 30 for a
	        // minimum of 10.
	        if(modCalc1.cbSymEinsp.Checked==false&&uiTryOptModules<uiTryMinModules)
	        {
		        modCalc1.NoConfigText.Text=String.Format(StaticMethods.rm.GetString("ErrorToLittleModules",StaticMethods.culture),wrParam.WRds[(int)uiMinInvId].WRName,uiTryMinModules.ToString());
                modCalc1.txtModCalcNotice.Visible = false;
	        }
	        else if(modCalc1.cbSymEinsp.Checked==true&&((wrParam.WRds[(int)uiMinInvId].P3==false&&uiTryOptModules<uiTryMinModules*3)||(wrParam.WRds[(int)uiMinInvId].P3==true&&uiTryOptModules<uiTryMinModules)))
	        {
		        modCalc1.NoConfigText.Text=String.Format(StaticMethods.rm.GetString("ErrorToLittleModules",StaticMethods.culture),wrParam.WRds[(int)uiMinInvId].WRName,wrParam.WRds[(int)uiMinInvId].P3?uiTryMinModules:uiTryMinModules*3);
                modCalc1.txtModCalcNotice.Visible = false;
	        }
	        else
	        {
	            // More than the largest total times Maxinverter is an error, e.g. 40 × 500 = 20000
	            // modules.
	            if(uiTryOptModules>uiTryMaxModules*Maxinverter&&uiTryMaxModules!=0)
	            {
		            modCalc1.NoConfigText.Text=String.Format(StaticMethods.rm.GetString("ErrorToMuchModules",StaticMethods.culture),wrParam.WRds[(int)uiMaxInvId].WRName,uiTryMaxModules,Maxinverter,uiTryMaxModules * Maxinverter);
                    modCalc1.txtModCalcNotice.Visible = false;
	            }
	            else
	            {
		            // Both totals 0 means no checked inverter has any layout at all.
		            if(uiTryMaxModules==0 && uiTryMinModules==0)
		            {
			            strTemp=StaticMethods.rm.GetString("ErrorNoCfgpossible",StaticMethods.culture);
                        modCalc1.txtModCalcNotice.Visible = false;
		            }
		            else
		            {
			            strTemp=StaticMethods.rm.GetString("ErrorNoIdealCfgpossible",StaticMethods.culture)+"\n\r\n\r";
                        modCalc1.txtModCalcNotice.Visible = false;
			            // Index below 2 means fewer than three types may be combined, so the tip
			            // to allow more types is added.
			            if(modCalc1.comboNumInv.SelectedIndex<2)
			            {
		            	strTemp+=StaticMethods.rm.GetString("LabelGATipMoreComb",StaticMethods.culture)+"\n\r\n\r";
                        modCalc1.txtModCalcNotice.Visible = false;
			            }
			            strTemp+=StaticMethods.rm.GetString("LabelGATipSearch",StaticMethods.culture);
                        modCalc1.txtModCalcNotice.Visible = false;
			            // The search button offers the module-count search of MySearchComb.
			            modCalc1.SearchComb.Visible=true;
		            }
		            modCalc1.NoConfigText.Text=strTemp;
	            }
	        }

        }

        public void SearchComb_Click()
        {
	        MySearchComb();
        }

        /// <summary>
        /// Calculate all nessesary modules for all congigured inverters.
        /// </summary>
        public void MySearchComb()
        {
            // Works as a toggle: when idle it starts the search; during a run it aborts. The
            // progress form's abort delegate points back here, so aborting from that form takes
            // the second branch.
            if(bCalcWorkerThread==false)
	   	    {
	            bIsSearchCalc=true;
    	        // The search starts from the requested count; the first step of TryNextCombination
    	        // tries one less.
    	        uiTryActModules=uiTryOptModules;
	            TryNextCombination();
	            modCalc1.actTryMod.Visible=true;
    	        modCalc1.actTryMod.Text="";
	            myCalcForm.myDelegate=new MyTypes.AbortThreadDelegate(MySearchComb);
	            myCalcForm.Show();																			
	            this.Enabled=false;
	        }
	        else
	        {
	            myCalcForm.Visible=false;
	            myCalcForm.bar.Value=0;
		        this.Enabled=true;
		        modCalc1.actTryMod.Visible=false;
		        AbortThreads();
	        }
        }

        /// <summary>
        /// Cats Use Found Now To Module combo box.
        /// </summary>
        public void UseSearch_Click()
        {
	        // Takes the found count into the module field and runs a normal calculation with it.
	        modCalc1.NumModules.Text=uiTryActModules.ToString();
            modCalc1.SetPowerFromNumMod();
	        CalcConfigurations_Click();
        }

        /// <summary>
        /// Try the next number of modules.
        /// </summary>
        private void TryNextCombination()
        {
	        // Moves outward from the requested count, first below, then above. With a request of
	        // 100 it tries 99, 101, 98, 102, 97, and so on. At 101 the unsigned difference wraps,
	        // but the cast to int gives −1 and Math.Abs gives 1.
	        uint uiTemp = (uint)Math.Abs((int)(uiTryOptModules - uiTryActModules));
    	    if(uiTryActModules<uiTryOptModules)
	        {
		        uiTryActModules=uiTryOptModules+uiTemp;
	        }
	        else
	        {
		        uiTryActModules=uiTryOptModules-(uiTemp+1);
	        }
	        modCalc1.actTryMod.Text=String.Format(StaticMethods.rm.GetString("LabelTryNModules",StaticMethods.culture),uiTryActModules);
            // Runs a full search with the current type count; the result comes back through
            // OnWorkerThreadTimer to SetNumModTry.
            GetListOfCombinationsForSearch(modCalc1.comboNumInv.SelectedIndex + 1, true, uiTryActModules);
        }

        /// <summary>
        /// Get result of closest number of modules and project.
        /// </summary>
        /// <param name="bestCombi">Results from GetListOfCombinations</param>
        /// <param name="iNumInv">Number of inverters (1-3) configured</param>
        private void SetNumModTry(MyTypes.BestCombinations bestCombi, int iNumInv)
        {
	        // Any entry found ends the search and offers the count; otherwise the next count is
	        // tried, so the search repeats until a count gives a result or the user aborts it.
	        Setse(bestCombi, iNumInv);
	        if(se.Length>0)
	        {
	            modCalc1.actTryMod.Text=String.Format(StaticMethods.rm.GetString("LabelCombDetected",StaticMethods.culture),uiTryActModules);
	            modCalc1.UseSearch.Visible=true;
	            modCalc1.SearchComb.Visible=false;
	            modCalc1.NoConfigText.Visible=false;
	        }
	        else
	        {
	            TryNextCombination();
	        }
        }

        private void ResetCableCalcValues()
        {
            int i;
            // While Form1 opens a file (bOpenfile), the cable values it restored are kept.
            if (Form1.bOpenfile) return;
            // Defaults for every slot: the first and third cable lengths 1, the middle length 0,
            // the cable count −1 and empty cross-section texts; the parent's count of valid cable
            // calculations is reset too.
            for (i = 0; i < 3; i++)
            {
                bBoxUsed[i] = false;
                iOptionIndexUsed[i] = 0;
                uiCaLeMod[i] = 1;
                uiCaLeGak[i] = 0;
                uiCaLeWR[i] = 1;
                iNumGakCable[i] = -1;
                strCaSeMod[i] = "";
                strCaSeGak[i] = "";
                strCaSeWR[i] = "";
            }
            myParentform.ResetNumValidCableCalcs();
        }

        public void SetCableDimValues(int iNum, bool bInBoxUsed,int iInOptionIndexUsed,uint uiInCaLeMod,uint uiInCaLeGak,uint uiInCaLeWR,int iInNumGakCable,string strInCaSeMod,string strInCaSeGak,string strInCaSeWR,uint uiGakcableNum)
        {
	        // Stores one slot (0 to 2) of cable values; the last argument goes into uiNumWRCable.
	        bBoxUsed[iNum] = bInBoxUsed;
	        iOptionIndexUsed[iNum] = iInOptionIndexUsed;
	        uiCaLeMod[iNum] = uiInCaLeMod;
	        uiCaLeGak[iNum] = uiInCaLeGak;
	        uiCaLeWR[iNum] = uiInCaLeWR;
	        iNumGakCable[iNum] = iInNumGakCable;
	        strCaSeMod[iNum] = strInCaSeMod;
	        strCaSeGak[iNum] = strInCaSeGak;
	        strCaSeWR[iNum] = strInCaSeWR;
	        this.uiNumWRCable[iNum] = uiGakcableNum;
        }

        #region ButtonSimulator

        /// <summary>
        /// Shows a popum window with the parameter of a selected module.
        /// </summary>
        public void ShowModuleData()
        {
	        ShowModuleData smd=new ShowModuleData();
	        int i;
	        // Finds the row whose module and manufacturer match the single panel's selection;
	        // derived values come from StaticMethods.
	        for(i=0;i<dsConfigurator.Modul.Count;i++)
	        {
	            if(dsConfigurator.Modul[i].ModulId.CompareTo(singelInvPanel1.ModuleNameCombo.Text)==0&&dsConfigurator.Modul[i].HerstellerId.CompareTo(singelInvPanel1.ManufacturerCombo.Text)==0)
	            {
		            break;
	            }
	        }
	        // No module matches the selection, for example an empty module list.
	        if(i==dsConfigurator.Modul.Count)
	        {
	            return;
	        }
	        smd.SetData(dsConfigurator.Modul[i].HerstellerId, dsConfigurator.Modul[i].ModulId,
	            dsConfigurator.Modul[i].Degr.ToString(),
	            StaticMethods.CalcVcFromTc(dsConfigurator.Modul[i].TempKoeff,dsConfigurator.Modul[i].OpenCircuitVoltage).ToString(),
	            dsConfigurator.Modul[i].TempKoeff.ToString(),
	            StaticMethods.CalcMaxUFromDeg(dsConfigurator.Modul[i].Degr,dsConfigurator.Modul[i].OpenCircuitVoltage).ToString(),
	            dsConfigurator.Modul[i].OpenCircuitVoltage.ToString(),
	            dsConfigurator.Modul[i].ShortCircuitCurrent.ToString(),
	            dsConfigurator.Modul[i].Voltage_at_MPP.ToString(),
	            dsConfigurator.Modul[i].Current_at_MPP.ToString(),
	            dsConfigurator.Modul[i].Systemspannung.ToString(),
	            dsConfigurator.Modul[i].TempKoeffP.ToString(),
	            dsConfigurator.Modul[i].TL_compatible.ToString());
	        smd.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Start the calculation of possible configurations.
        /// </summary>
        private void CalcConfigurations_Click()
        {


	        // Also a toggle: when idle it clears the previous result and starts a calculation;
	        // during a run it hides the progress form and aborts.
	        if(bCalcWorkerThread==false)
	        {
	            singelInvPanel1.pNext.Enabled=false;
                singelInvPanel1.lNext.Enabled = false;
	            modCalc1.NoConfigText.Visible=false;	
                modCalc1.txtModCalcNotice.Visible = false;
	            modCalc1.SearchComb.Visible=false;
	            modCalc1.UseSearch.Visible=false;
	            modCalc1.actTryMod.Visible=false;
	            uiStatus=0;
	            myParentform.ResetOverview(bIsModCalc);

	            modCalc1.InvGroup1.Visible=false;
	            modCalc1.InvGroup2.Visible=false;
	            modCalc1.InvGroup3.Visible=false;
	            modCalc1.pictureBoxNext.Enabled=false;
                modCalc1.labelNext.Enabled=false;
	            ResetCableCalcValues();
                // A refused start (zero modules or no inverter checked) still runs AbortThreads to
                // clear the flags; a started run disables this control and shows the progress form
                // with this method as its abort action.
                if (GetListOfCombinations(modCalc1.comboNumInv.SelectedIndex + 1, true) == false)
		        {
		            AbortThreads();   
		        }
		        else
		        {
                    myCalcForm.myDelegate = new MyTypes.AbortThreadDelegate(CalcConfigurations_Click);
			        myCalcForm.Show();
			        this.Enabled=false;
		        }
	        }
	        else
	        {
		        myCalcForm.Visible=false;
	            myCalcForm.bar.Value=0;
			    this.Enabled=true;
			    AbortThreads();
	        }
        }

        /// <summary>
        ///  Handles click of Cat button.
        /// </summary>
        public void ClickCalc()
        {
	        // The multi panel's module name is kept as the name to select on a later refill.
	        strNewModule = modCalc1.ModuleNameCombo2.Text;
	        KabelBer.bVerschVorschshowed=false;
	        // The module field is normalized before the calculation, which parses it.
	        CheckNumModAndPower();
	        CalcConfigurations_Click();
	        myParentform.SetChanged();
        }
        /// <summary>
        /// Handles click to the next screen (reall next).
        /// </summary>
        public void ClickModCalcNext()
        {
            this.setactview(1);
        }
        /// <summary>
        /// If GA calcs is active, sets the module number.
        /// </summary>
        private void CheckNumModAndPower()
        {
	        // Empty input, or a module count that is no number (pasted text), is treated as 0. The
	        // other field is then derived from the active one, module count or power.
	        uint uiNumModules;
	        // TryParse rejects text such as "12a" or "-5", and both fields are then set to 0.
	        if(modCalc1.rbNumMod.Checked==true)
	        {
	            if(!uint.TryParse(modCalc1.NumModules.Text, out uiNumModules))
	            {
		            modCalc1.NumModules.Text="0";
		            modCalc1.GAPower.Text="0";
	            }
	            else
	            {
		            modCalc1.SetPowerFromNumMod();
	            }
	        }
	        else
	        {
	            if(modCalc1.GAPower.Text.CompareTo("")==0)
	            {
		            modCalc1.NumModules.Text="0";
		            modCalc1.GAPower.Text="0";
	            }
	            else
	            {
		            modCalc1.SetNumModFromPower(modCalc1.GAPower);
	            }
	        }
        }

        public void ShowProfForm()
        {
	        // Resets the cable slots and normalizes the module field; the professional dialog
	        // opens only when at least one inverter is checked.
	        ResetCableCalcValues();
	        CheckNumModAndPower();
	        uint uiNumInverter=GetNumInverter();
            if(uiNumInverter!=0)
            {
                StartProfForm();
            }
            else
            {
                MessageBox.Show(StaticMethods.rm.GetString("ErrorNoInvSel", StaticMethods.culture));
            }
        }

        private void StartProfForm()
        {
            int i,j;
	        int[] ids;
	        KabelBer.bVerschVorschshowed=false;
	        profform=new ProfessionalForm();
            // The ids of the checked inverters are collected in list order and passed to the
            // dialog with the current selections.
            j = (int)this.GetNumInverter();
            ids = new int[j];
            i = 0;
            j = 0;
            foreach (ListViewItem modcalcWr in modCalc1.GRInvListView.Items)
            {
                if (modcalcWr.Checked == true)
                {
                    ids[j] = StaticMethods.GetInvId(modcalcWr.Text, this.wrParam);
                    ++j;
                }
            }
            profform.SetData(this.values, ids, singelInvPanel1.ManufacturerCombo.Text, singelInvPanel1.ModuleNameCombo.Text, modCalc1.NumModules.Text, singelInvPanel1.CountryCombo.Text, singelInvPanel1.LocationCombo.Text, singelInvPanel1.MountCombo.Text, singelInvPanel1.MountCombo.SelectedIndex, singelInvPanel1.abwS.SelectedIndex, singelInvPanel1.azimut.SelectedIndex, this, this.wrParam);
	        profform.StartPosition = FormStartPosition.CenterParent;
	        // The dialog is modal; afterwards profform is null again, so timer ticks stop driving
	        // it.
	        profform.ShowDialog();
	        profform = null;
        }

        public void SingelInvNext()
        {
            // The single inverter fills one slot, and its name is taken from the combo before the
            // view changes.
            uiPublicNumValidInvs=1;
            strPublicInvNames[0]=singelInvPanel1.InverterCombo.Text;
            this.setactview(1);
        }
        public void SetSingleWR()
        {
            singelInvPanel1.BringToFront();
	        bIsModCalc = false;
        }
        public void SetModCalc()
        {
	        modCalc1.BringToFront();
	        bIsModCalc = true;
            // Switching to the multi panel moves a pending power-reduction choice to UsePcb and
            // clears it.
            if (UsePowerReduction)
            {
                this.UsePcb = true;
                UsePowerReduction = false;
            }
        }
        private void ButtonGetData_Click(Object sender, System.EventArgs e)
        {
            editparamdlg.GetData();
        }

        #region
        public void SetActiveGuideline()
		{
			// The guideline is recreated from the flags; later checks overwrite earlier ones, and
			// with no flag set the old guideline stays. BDEW gets a fixed 1f.
			if(UseNoGuideline)
	        {
		        ActiveGuideline = new NoGuideline(!AnlageDim.bIsTLcompatible,UsePowerReduction);
	        }
	        if(UseBdewGuideline)
	        {
		        ActiveGuideline = new BdewGuideline(!AnlageDim.bIsTLcompatible,1f);
	        }
			if(UseVdeArN4105Guideline)
            {
				ActiveGuideline = new VdeArN4105Guideline(!AnlageDim.bIsTLcompatible,UsePowerReduction);
            }
		    // After the guideline changes, the module lists are refilled and keep the multi
		    // panel's module through the one-shot request.
		    strNewModule = modCalc1.ModuleNameCombo2.Text;
		    singelInvPanel1.SetGuidelineName(ActiveGuideline.GetName());
	        modCalc1.SetGuidelineName(ActiveGuideline.GetName());
            bNewModuleSet = true;
		    ChangeM();
		}
        #endregion

        public void CancelVdeArN4105CosPhiPanel(float cosPhi)
        {
	        // Records the cos phi chosen when the panel was canceled; the next searches and
	        // SetConfigurationOutput use it.
	        this._cancelCosPhi = true;
	        this._canceledCosPhi = (decimal)cosPhi;
        }

        public void ResetLastCalculatedAcPower()
        {
	        // Zero makes the next VDE-AR-N 4105 result show the cos phi panel again and makes the
	        // searches use cos phi 1 until a power is recorded.
	        this._lastComputedAcPower = 0;
        }
    }
}
